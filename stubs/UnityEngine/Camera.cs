// Stand-in for Unity 4's UnityEngine.Camera, so that the game's scripts run without the engine; nothing is drawn.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float depth;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor;
        public bool orthographic;

        /// <summary>
        /// The camera covers the whole screen.
        /// </summary>
        public int pixelWidth
        {
            get { return Screen.width; }
        }

        public int pixelHeight
        {
            get { return Screen.height; }
        }

        /// <summary>
        /// The first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (Camera iCamera in allCameras)
                {
                    if (iCamera.gameObject.tag == "MainCamera")
                    {
                        return iCamera;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Every enabled camera of an active object.
        /// </summary>
        public static Camera[] allCameras
        {
            get { return Player.FindActive<Camera>().FindAll(c => c.enabled).ToArray(); }
        }
    }
}
