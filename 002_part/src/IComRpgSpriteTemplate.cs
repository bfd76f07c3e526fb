/*
 * Exposes a sprite template's values as getter-only properties. UnityEngine is imported only for
 * JumpAim's Vector3, and logic code finds the component through UnityPartInterface because the
 * interface derives from IComBase.
 */
using UnityEngine;

namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// The rpg sprite template, monsters and buffs included.
    /// </summary>
    public interface IComRpgSpriteTemplate : IComBase
    {
        bool Visible { get; }

        int SpriteId { get; }

        string AniPath { get; }

        int RpgType { get; }

        int MaxHp { get; }

        int MaxMp { get; }

        float Speed { get; }

        float RoamRange { get; }

        string IconPath { get; }

        string Name { get; }

        int Level { get; }

        Vector3 JumpAim { get; }

        int MasterMonsterId { get; }

        string HorsePath { get; }
    }
}
