// Stand-in for Unity 4's UnityEngine.ExecuteInEditMode, so that the game's scripts run without the engine; there is no editor.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
