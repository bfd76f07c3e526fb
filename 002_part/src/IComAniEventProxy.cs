/*
 * Pairs each Set method that takes an AnimationEvent with a Get that hands the same fields back
 * through ref parameters; PlayAni and PlayEffect take the event itself.
 */
using UnityEngine;

namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// Receives animation events.
    /// </summary>
    public interface IComAniEventProxy : IComBase
    {
        void PlayAni(AnimationEvent e);

        void PlayEffect(AnimationEvent e);

        void SetPlayAniArgument(AnimationEvent iEvent, Transform target, string strAction, string strLoop, float fFadeTime);

        /// <summary>
        /// Ref parameters are read and written, so callers must assign every argument before the
        /// call.
        /// </summary>
        void GetPlayAniArgument(AnimationEvent iEvent, ref Transform target, ref string strAction, ref string strLoop, ref float fFadeTime);

        void SetPlayEffectArgument(AnimationEvent iEvent, Transform target, string strEffectPath);

        void GetPlayEffectArgument(AnimationEvent iEvent, ref Transform target, ref string strEffectPath);
    }
}
