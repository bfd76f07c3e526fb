// Stand-in for Unity 4's UnityEngine.Animation, so that the game's scripts run without the engine; no pose is sampled.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Plays its clips in time and sends their events to the scripts of its object.
    /// </summary>
    public class Animation : Behaviour
    {
        private List<AnimationState> m_ltStates = new List<AnimationState>();

        public void AddClip(AnimationClip clip, string newName)
        {
            m_ltStates.Add(new AnimationState(clip, newName));
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState iState = this[name];
            return iState == null ? null : iState.m_iClip;
        }

        public AnimationState this[string name]
        {
            get { return m_ltStates.Find(s => s.m_strName == name); }
        }

        public bool isPlaying
        {
            get { return m_ltStates.Exists(s => s.m_bPlaying); }
        }

        /// <summary>
        /// Stops the others; a stopped clip starts from its beginning, a playing one goes on.
        /// </summary>
        public bool Play(string animation)
        {
            AnimationState iState = this[animation];
            if (iState == null)
            {
                return false;
            }
            if (!iState.m_bPlaying)
            {
                iState.m_fTime = 0;
            }
            foreach (AnimationState iOther in m_ltStates)
            {
                iOther.m_bPlaying = iOther == iState;
            }
            return true;
        }

        /// <summary>
        /// As nothing is drawn, there is no blend to see: the clip starts at once.
        /// </summary>
        public void CrossFade(string animation, float fadeLength)
        {
            Play(animation);
        }

        /// <summary>
        /// A clip ends after length / speed seconds, but loops or ping-pongs without end; the
        /// events whose time it passes are sent.
        /// </summary>
        private void Update()
        {
            foreach (AnimationState iState in m_ltStates.ToArray())
            {
                if (!iState.m_bPlaying)
                {
                    continue;
                }
                AnimationClip iClip = iState.m_iClip;
                float fFrom = iState.m_fTime;
                float fTo = fFrom + Time.deltaTime * iState.speed;
                bool bEndless = iClip.wrapMode == WrapMode.Loop || iClip.wrapMode == WrapMode.PingPong;
                if (fTo < iClip.length)
                {
                    SendEvents(iClip, fFrom, fTo, false);
                }
                else if (!bEndless)
                {
                    SendEvents(iClip, fFrom, iClip.length, true);
                    iState.m_bPlaying = false;
                }
                else
                {
                    SendEvents(iClip, fFrom, iClip.length, false);
                    fTo = iClip.length > 0 ? fTo % iClip.length : 0;
                    SendEvents(iClip, 0, fTo, false);
                }
                iState.m_fTime = fTo;
            }
        }

        private void SendEvents(AnimationClip iClip, float fFrom, float fTo, bool bWithEnd)
        {
            foreach (AnimationEvent iEvent in iClip.m_ltEvents.ToArray())
            {
                if (iEvent.time >= fFrom && (iEvent.time < fTo || (bWithEnd && iEvent.time <= fTo)))
                {
                    gameObject.SendMessage(iEvent.functionName, iEvent);
                }
            }
        }
    }
}
