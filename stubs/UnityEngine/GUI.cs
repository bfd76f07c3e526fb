// Stand-in for Unity 4's UnityEngine.GUI, so that the game's scripts run without the engine.
namespace UnityEngine
{
    /// <summary>
    /// Nothing is drawn: the text that OnGUI draws is kept for Player.guiText.
    /// </summary>
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        public static void Label(Rect position, string text)
        {
            Player.DrawText(text);
        }

        /// <summary>
        /// True when the mouse was released inside the button in this frame. GUI rows count down
        /// from the top of the screen, the mouse's from the bottom.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            Player.DrawText(text);
            Vector3 v3Mouse = Input.mousePosition;
            return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(v3Mouse.x, Screen.height - v3Mouse.y));
        }
    }
}
