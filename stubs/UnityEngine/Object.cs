// Stand-in for Unity 4's UnityEngine.Object, so that the game's scripts run without the engine.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The base of everything in a scene. A destroyed object equals null, as in Unity.
    /// </summary>
    public class Object
    {
        [NonSerialized]
        private string m_strName = string.Empty;

        [NonSerialized]
        internal bool m_bDestroyed;

        public virtual string name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>
        /// Destroys the object at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0.0f);
        }

        public static void Destroy(Object obj, float t)
        {
            Player.ScheduleDestroy(obj, t);
        }

        /// <summary>
        /// Copies the object's tree with its components' fields; the copy keeps the original's
        /// world pose.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            Transform iTransform = Player.GameObjectOf(original).transform;
            return Player.Clone(original, iTransform.position, iTransform.rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Player.Clone(original, position, rotation);
        }

        /// <summary>
        /// Keeps the object's tree when a level loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            Player.GameObjectOf(target).m_bKeepOnLoad = true;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool bXNull = (object)x == null || x.m_bDestroyed;
            bool bYNull = (object)y == null || y.m_bDestroyed;
            if (bXNull || bYNull)
            {
                return bXNull && bYNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }

        public override bool Equals(object other)
        {
            return this == (other as Object);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
