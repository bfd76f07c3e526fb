// Stand-in for Unity 4's UnityEngine.AnimationState, so that the game's scripts run without the engine.
using System;

namespace UnityEngine
{
    /// <summary>
    /// One clip of an Animation under its name, with its speed and play time.
    /// </summary>
    [Serializable]
    public class AnimationState
    {
        internal AnimationClip m_iClip;
        internal string m_strName;

        [NonSerialized]
        internal float m_fTime;

        [NonSerialized]
        internal bool m_bPlaying;

        public float speed = 1;

        internal AnimationState(AnimationClip iClip, string strName)
        {
            m_iClip = iClip;
            m_strName = strName;
        }
    }
}
