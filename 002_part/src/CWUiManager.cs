using UnityEngine;

namespace Dranenex.Anrufen.Engine
{
    public static class CWUiManager
    {
        /// <summary>
        /// The screen size that the UI lays out for.
        /// </summary>
        public static int nScreenWidth = 0;
        public static int nScreenHeight = 0;

        /// <summary>
        /// The UI takes the current screen size as the size it lays out for.
        /// </summary>
        public static void OnScreenChange()
        {
            nScreenWidth = Screen.width;
            nScreenHeight = Screen.height;
        }
    }
}
