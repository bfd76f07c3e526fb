namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// The attachment point used when changing equipment.
    /// </summary>
    public interface IComChangeAnimationAttachment : IComBase
    {
        int type { get; }

        int index { get; }
    }
}
