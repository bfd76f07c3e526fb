namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// An attachment point.
    /// </summary>
    public interface IComAttachment : IComBase
    {
    }
}
