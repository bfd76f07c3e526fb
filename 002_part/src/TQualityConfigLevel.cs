namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// Picture quality, numbered as WiQualityConfig.TQuality.
    /// </summary>
    public enum TQualityConfigLevel
    {
        EHigh = 1,
        ELow = 2,
    }
}
