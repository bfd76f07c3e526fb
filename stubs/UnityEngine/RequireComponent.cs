// Stand-in for Unity 4's UnityEngine.RequireComponent, so that the game's scripts run without the engine.
using System;

namespace UnityEngine
{
    /// <summary>
    /// AddComponent adds the named type first when the object lacks it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type m_iType;

        public RequireComponent(Type requiredComponent)
        {
            m_iType = requiredComponent;
        }
    }
}
