namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// The background of a 3D model shown in the UI.
    /// </summary>
    public interface IComUI3DModelBG : IComBase
    {
    }
}
