/*
 * Exposes a skill template's values to logic code as getter-only properties. Because it derives
 * from IComBase, logic code reaches the implementing component through UnityPartInterface instead
 * of a concrete Unity type.
 */
namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// The rpg skill template.
    /// </summary>
    public interface IComRpgSkillTemplate : IComBase
    {
        int SkillSn { get; }

        bool BeComboSkill { get; }

        int EffectValue { get; }

        bool BeAimDizzy { get; }

        float DizzyDuration { get; }

        int CriticalRate { get; }

        string ChangeAvatarpath { get; }

        bool BeTeleport { get; }

        int CanUseSkillWhenHpPer { get; }

        int BuffAimType { get; }

        int BuffDurationMilliSeconds { get; }

        int BuffEffectIntervalMilliSeconds { get; }

        int BuffEffectValue { get; }

        float BuffRange { get; }
    }
}
