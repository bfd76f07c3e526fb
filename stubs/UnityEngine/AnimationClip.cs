// Stand-in for Unity 4's UnityEngine.AnimationClip, so that the game's scripts run without the engine; it holds no curves.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        internal readonly List<AnimationEvent> m_ltEvents = new List<AnimationEvent>();

        public float length;
        public WrapMode wrapMode;

        public void AddEvent(AnimationEvent evt)
        {
            m_ltEvents.Add(evt);
        }
    }
}
