using UnityEngine;

namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// What logic code calls to reach engine components by their interfaces.
    /// </summary>
    public interface UnityPartInterface
    {
        T GetComponent<T>(GameObject main) where T : IComBase;

        T[] GetComponents<T>(GameObject main) where T : IComBase;

        T GetComponent<T>(Component main) where T : IComBase;

        T AddComponent<T>(GameObject obj) where T : IComBase;

        bool IsPlayingCameraRoamAnimation { get; }

        void SetQualityConfigLevel(TQualityConfigLevel eQuality);
    }
}
