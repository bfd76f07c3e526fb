using UnityEngine;

namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// An rpg event's animation, cameras and player attachment.
    /// </summary>
    public interface IComRpgEvent : IComBase
    {
        Animation cacheAnimation { get; }

        Camera[] cameras { get; }

        Transform playerAttachment { get; }
    }
}
