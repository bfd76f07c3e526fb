using Dranenex.Anrufen.UnityPart;

/// <summary>
/// Receives the animation events of an object that is neither an rpg event nor a building.
/// </summary>
public class WiAniEventProxy : AniEventBaseHandler, IComAniEventProxy
{
}
