// Stand-in for Unity 4's UnityEngine.HideInInspector, so that the game's scripts run without the engine; there is no editor.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
