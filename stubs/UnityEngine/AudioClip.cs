// Stand-in for Unity 4's UnityEngine.AudioClip, so that the game's scripts run without the engine; it is silent.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        /// <summary>
        /// A clip of lengthSamples / frequency seconds.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip iClip = new AudioClip();
            iClip.name = name;
            iClip.length = (float)lengthSamples / frequency;
            return iClip;
        }
    }
}
