// Stand-in for Unity 4's UnityEngine.Component, so that the game's scripts run without the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Ties a component to the GameObject it sits on, so its name, transform, lookups and shortcut
    /// properties such as renderer all go through that object. GetComponentsInChildren walks the
    /// transform tree depth first and skips inactive objects together with their children.
    /// </summary>
    public class Component : Object
    {
        [NonSerialized]
        internal GameObject m_iGameObject;

        [NonSerialized]
        internal bool m_bAwoken;

        [NonSerialized]
        internal bool m_bStarted;

        public GameObject gameObject
        {
            get { return m_iGameObject; }
        }

        public Transform transform
        {
            get { return m_iGameObject.transform; }
        }

        public override string name
        {
            get { return m_iGameObject.name; }
            set { m_iGameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return m_iGameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return m_iGameObject.GetComponent(type);
        }

        /// <summary>
        /// The first T on this object or an active object below it.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            T[] iFound = GetComponentsInChildren<T>();
            return iFound.Length > 0 ? iFound[0] : null;
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> ltFound = new List<T>();
            Collect(transform, ltFound);
            return ltFound.ToArray();
        }

        private static void Collect<T>(Transform iTransform, List<T> ltFound) where T : Component
        {
            if (!iTransform.gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (Component iComponent in iTransform.gameObject.m_ltComponents)
            {
                if (iComponent is T)
                {
                    ltFound.Add((T)iComponent);
                }
            }
            foreach (Transform iChild in iTransform.m_ltChildren)
            {
                Collect(iChild, ltFound);
            }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public Animation animation
        {
            get { return GetComponent<Animation>(); }
        }

        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public ParticleSystem particleSystem
        {
            get { return GetComponent<ParticleSystem>(); }
        }

        public ParticleEmitter particleEmitter
        {
            get { return GetComponent<ParticleEmitter>(); }
        }
    }
}
