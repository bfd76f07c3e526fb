// Stand-in for Unity 4's UnityEngine.GameObject, so that the game's scripts run without the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds an object's components, and the constructor puts its Transform first, which the
    /// transform property reads, then registers the new object with Player. An object counts as
    /// active only when its own flag is set, it is neither an asset nor destroyed, and every parent
    /// is active; SetActive passes the earlier state to Player. AddComponent adds the
    /// [RequireComponent] types first. SendMessage and BroadcastMessage reach only active objects
    /// and call Player.Send once for each component.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_ltComponents = new List<Component>();
        internal bool m_bActiveSelf = true;
        internal bool m_bKeepOnLoad;
        internal bool m_bAsset;

        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            Transform iTransform = new Transform();
            iTransform.m_iGameObject = this;
            m_ltComponents.Add(iTransform);
            Player.Register(this);
        }

        public Transform transform
        {
            get { return (Transform)m_ltComponents[0]; }
        }

        public bool activeSelf
        {
            get { return m_bActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_bActiveSelf || m_bAsset || m_bDestroyed)
                {
                    return false;
                }
                Transform iParent = transform.parent;
                return (object)iParent == null || iParent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (value == m_bActiveSelf)
            {
                return;
            }
            bool bWasActive = activeInHierarchy;
            m_bActiveSelf = value;
            Player.OnActiveChanged(this, bWasActive);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adds the types that a [RequireComponent] names first; the new script wakes at once when
        /// the object is active.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent iRequire in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(iRequire.m_iType) == null)
                {
                    AddComponent(iRequire.m_iType);
                }
            }
            Component iComponent = Attach(componentType);
            if (activeInHierarchy)
            {
                Player.Awaken(iComponent);
            }
            return iComponent;
        }

        internal Component Attach(Type componentType)
        {
            Component iComponent = (Component)Activator.CreateInstance(componentType, true);
            iComponent.m_iGameObject = this;
            m_ltComponents.Add(iComponent);
            return iComponent;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            Component[] iComponents = GetComponents(type);
            return iComponents.Length > 0 ? iComponents[0] : null;
        }

        public Component[] GetComponents(Type type)
        {
            if (type == null)
            {
                return new Component[0];
            }
            return m_ltComponents.FindAll(c => type.IsInstanceOfType(c)).ToArray();
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public Animation animation
        {
            get { return GetComponent<Animation>(); }
        }

        /// <summary>
        /// Calls the named method on every script of this object, when the object is active.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component iComponent in m_ltComponents.ToArray())
            {
                Player.Send(iComponent, methodName, value);
            }
        }

        /// <summary>
        /// SendMessage to this object and every active object below it.
        /// </summary>
        public void BroadcastMessage(string methodName, object value = null)
        {
            SendMessage(methodName, value);
            foreach (Transform iChild in transform.m_ltChildren.ToArray())
            {
                iChild.gameObject.BroadcastMessage(methodName, value);
            }
        }
    }
}
