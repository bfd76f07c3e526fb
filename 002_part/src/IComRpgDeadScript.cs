namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// What happens when a large rpg object dies.
    /// </summary>
    public interface IComRpgDeadScript : IComBase
    {
        int OperType { get; }

        int AimSpriteId { get; }

        string AniName { get; }
    }
}
