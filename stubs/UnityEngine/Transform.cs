// Stand-in for Unity 4's UnityEngine.Transform, so that the game's scripts run without the engine.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Position, rotation and scale, each relative to the parent.
    /// </summary>
    public class Transform : Component
    {
        private Transform m_iParent;
        internal readonly List<Transform> m_ltChildren = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        /// <summary>
        /// Setting it keeps the world position, rotation and scale.
        /// </summary>
        public Transform parent
        {
            get { return m_iParent; }
            set
            {
                bool bWasActive = gameObject.activeInHierarchy;
                Vector3 v3Position = position;
                Quaternion qRotation = rotation;
                Vector3 v3Scale = WorldScale();
                if ((object)m_iParent != null)
                {
                    m_iParent.m_ltChildren.Remove(this);
                }
                m_iParent = value;
                if ((object)value != null)
                {
                    value.m_ltChildren.Add(this);
                }
                position = v3Position;
                rotation = qRotation;
                Vector3 v3ParentScale = (object)value == null ? Vector3.one : value.WorldScale();
                localScale = Unscale(v3Scale, v3ParentScale);
                Player.OnActiveChanged(gameObject, bWasActive);
            }
        }

        public int childCount
        {
            get { return m_ltChildren.Count; }
        }

        /// <summary>
        /// An out-of-range index throws the list's ArgumentOutOfRangeException here, where Unity
        /// throws its own child-out-of-bounds exception.
        /// </summary>
        public Transform GetChild(int index)
        {
            return m_ltChildren[index];
        }

        public Vector3 position
        {
            get { return (object)m_iParent == null ? localPosition : m_iParent.TransformPoint(localPosition); }
            set { localPosition = (object)m_iParent == null ? value : m_iParent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return (object)m_iParent == null ? localRotation : m_iParent.rotation * localRotation; }
            set { localRotation = (object)m_iParent == null ? value : Quaternion.Inverse(m_iParent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        /// <summary>
        /// Turns about the object's own axes.
        /// </summary>
        public void Rotate(Vector3 eulerAngles)
        {
            localRotation = localRotation * Quaternion.Euler(eulerAngles);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle));
        }

        /// <summary>
        /// Moves along the object's own axes.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }

        /// <summary>
        /// Turns the forward axis toward the target, keeping up as near the world's up as it can.
        /// </summary>
        public void LookAt(Transform target)
        {
            Vector3 v3Direction = target.position - position;
            if (v3Direction != Vector3.zero)
            {
                rotation = Quaternion.LookRotation(v3Direction, Vector3.up);
            }
        }

        internal Vector3 TransformPoint(Vector3 v3Point)
        {
            Vector3 v3Parent = localRotation * Vector3.Scale(localScale, v3Point) + localPosition;
            return (object)m_iParent == null ? v3Parent : m_iParent.TransformPoint(v3Parent);
        }

        internal Vector3 InverseTransformPoint(Vector3 v3Point)
        {
            Vector3 v3Parent = (object)m_iParent == null ? v3Point : m_iParent.InverseTransformPoint(v3Point);
            Vector3 v3Scaled = Quaternion.Inverse(localRotation) * (v3Parent - localPosition);
            return Unscale(v3Scaled, localScale);
        }

        /// <summary>
        /// World scale here is the per-axis product of local scales and ignores rotation. It can
        /// therefore differ from Unity's lossyScale when a rotated object has a non-uniformly
        /// scaled parent, and the parent setter rebuilds localScale from it.
        /// </summary>
        private Vector3 WorldScale()
        {
            return (object)m_iParent == null ? localScale : Vector3.Scale(m_iParent.WorldScale(), localScale);
        }

        private static Vector3 Unscale(Vector3 v3Value, Vector3 v3Scale)
        {
            return new Vector3(Unscale(v3Value.x, v3Scale.x), Unscale(v3Value.y, v3Scale.y), Unscale(v3Value.z, v3Scale.z));
        }

        private static float Unscale(float fValue, float fScale)
        {
            return fScale == 0 ? 0 : fValue / fScale;
        }
    }
}
