// Stand-in for Unity 4's UnityEngine.AddComponentMenu, so that the game's scripts run without the engine; there is no editor.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
