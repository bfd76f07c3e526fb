using UnityEngine;
using Dranenex.Anrufen.UnityPart;

/// <summary>
/// The sounds of an effect.
/// </summary>
public class WiAudioManager : MonoBehaviour, IComAudioManager
{
    /// <summary>
    /// Stops every AudioSource of the effect, its children's included.
    /// </summary>
    public void StopAll()
    {
        AudioSource[] iSources = GetComponentsInChildren<AudioSource>();
        for (int i = 0; i < iSources.Length; i++)
        {
            iSources[i].Stop();
        }
    }
}
