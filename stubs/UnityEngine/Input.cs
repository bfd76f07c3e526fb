// Stand-in for Unity 4's UnityEngine.Input, so that the game's scripts run without the engine.
namespace UnityEngine
{
    /// <summary>
    /// The device's mouse as Player sets it; button 0 is the only button.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition
        {
            get { return Player.mousePosition; }
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && Player.mouseButton;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return GetMouseButton(button) && !Player.s_bMouseButtonLast;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && !Player.mouseButton && Player.s_bMouseButtonLast;
        }
    }
}
