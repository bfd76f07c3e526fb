namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// The status of a scene building.
    /// </summary>
    public interface ICompSceneBuildingStatus : IComBase
    {
        int type { get; set; }

        int index { get; }

        void ShakeCamera();
    }
}
