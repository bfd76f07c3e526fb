// Stand-in for Unity 4's UnityEngine.AudioSource, so that the game's scripts run without the engine; nothing is heard.
using System;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        [NonSerialized]
        private bool m_bPlaying;

        [NonSerialized]
        private double m_dStartTime;

        public AudioClip clip;
        public bool loop;
        public bool playOnAwake = true;

        public void Play()
        {
            m_bPlaying = clip != null;
            m_dStartTime = Player.s_dTime;
        }

        public void Stop()
        {
            m_bPlaying = false;
        }

        /// <summary>
        /// From Play until the clip's length has passed, unless it loops.
        /// </summary>
        public bool isPlaying
        {
            get { return m_bPlaying && clip != null && (loop || Player.s_dTime < m_dStartTime + clip.length); }
        }

        private void OnEnable()
        {
            if (playOnAwake)
            {
                Play();
            }
        }

        private void OnDisable()
        {
            m_bPlaying = false;
        }
    }
}
