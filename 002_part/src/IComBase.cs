namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// The base of every component interface that logic code finds or adds through UnityPart.
    /// </summary>
    public interface IComBase
    {
    }
}
