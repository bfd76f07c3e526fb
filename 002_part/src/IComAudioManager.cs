namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// The sounds of an effect.
    /// </summary>
    public interface IComAudioManager : IComBase
    {
        void StopAll();
    }
}
