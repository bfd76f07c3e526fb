using UnityEngine;
using Dranenex.Anrufen.UnityPart;

/// <summary>
/// rpg技能模版
/// </summary>
public class WiRpgSkillTemplate : MonoBehaviour, IComRpgSkillTemplate
{
    /// <summary>
    /// 技能sn
    /// </summary>
    public int                  nSkillSn = 0;

    /// <summary>
    /// 是否是combo技能
    /// </summary>
    public bool                 bComboSkill = false;

    /// <summary>
    /// 技能效果值
    /// </summary>
    public int                  nEffectValue = 0;

    /// <summary>
    /// 对怪物打眩晕
    /// </summary>
    public bool                 bAimDizzy = false;

    /// <summary>
    /// 眩晕时间
    /// </summary>
    public float                fDizzyDuration = 0.0f;

    /// <summary>
    /// 暴击率
    /// </summary>
    public int                  nCriticalRate = 0;

    /// <summary>
    /// 技能是否是闪现
    /// </summary>
    public bool                 bTeleport = false;

    /// <summary>
    /// buff持续时间
    /// </summary>
    public int nBuffDurationMilliSeconds = 0;

    /// <summary>
    /// buff间隔时间
    /// </summary>
    public int nBuffEffectIntervalMilliSeconds = 0;

    /// <summary>
    /// buff每间隔效果值
    /// </summary>
    public int nBuffEffectValue = 0;

    /// <summary>
    /// buff范围
    /// </summary>
    public float fBuffRange = 0.0f;

    /// <summary>
    /// 变身时需要切换的动作（此处美术值需要用本地预计载入那localbundle模型，然后送进去）
    /// </summary>
    public string                strChangeAvatarPath = string.Empty;

    /// <summary>
    /// blood buff类型
    /// </summary>
    public RPG_BUFF_AIM_TYPE eBuffAimType = RPG_BUFF_AIM_TYPE.ENUM_AIM_TYPE_ENEMY;

    /// <summary>
    /// 在血量*%的时候可以使用的技能
    /// </summary>
    public int                  nCanUseSkillWhenHpPer = 100;

    /// <summary>
    /// 技能sn
    /// </summary>
    public int SkillSn
    {
        get
        {
            // Inspector-set data only; every property below returns its field unchanged, with no
            // validation.
            return nSkillSn;
        }
    }

    /// <summary>
    /// 是否是combo技能
    /// </summary>
    public bool BeComboSkill
    {
        get
        {
            return bComboSkill;
        }
    }

    /// <summary>
    /// 技能效果值
    /// </summary>
    public int EffectValue
    {
        get
        {
            return nEffectValue;
        }
    }

    /// <summary>
    /// 对怪物打眩晕
    /// </summary>
    public bool BeAimDizzy
    {
        get
        {
            return bAimDizzy;
        }
    }

    /// <summary>
    /// 眩晕时间
    /// </summary>
    public float DizzyDuration
    {
        get
        {
            // Float duration, while the buff timings use integer milliseconds.
            return fDizzyDuration;
        }
    }

    /// <summary>
    /// 技能暴击率
    /// </summary>
    public int CriticalRate
    {
        get
        {
            return nCriticalRate;
        }
    }

    /// <summary>
    /// 变身时需要切换的动作（此处美术值需要用本地预计载入那localbundle模型，然后送进去）
    /// </summary>
    public string ChangeAvatarpath
    {
        get
        {
            return strChangeAvatarPath;
        }
    }

    /// <summary>
    /// 技能是否是闪现
    /// </summary>
    public bool BeTeleport
    {
        get
        {
            return bTeleport;
        }
    }

    /// <summary>
    /// 在血量*%的时候可以使用的技能
    /// </summary>
    public int CanUseSkillWhenHpPer
    {
        get
        {
            // Defaults to 100, meaning the skill can be used at any HP level up to full; the value
            // is read as a percentage.
            return nCanUseSkillWhenHpPer;
        }
    }

    /// <summary>
    /// BUFF攻击类型
    /// </summary>
    public int BuffAimType
    {
        get
        {
            // Returned as an int cast of RPG_BUFF_AIM_TYPE; the default is ENUM_AIM_TYPE_ENEMY.
            return (int)this.eBuffAimType;
        }
    }

    /// <summary>
    /// buff持续时间
    /// </summary>
    public int BuffDurationMilliSeconds
    {
        get
        {
            // In milliseconds, as is the interval; e.g. 3000 and 500 give six ticks of
            // BuffEffectValue, if the consumer ticks per interval.
            return this.nBuffDurationMilliSeconds;
        }
    }

    /// <summary>
    /// buff间隔时间
    /// </summary>
    public int BuffEffectIntervalMilliSeconds
    {
        get
        {
            // An interval of 0 is left unguarded here; a consumer that divides by it must handle
            // that case itself.
            return this.nBuffEffectIntervalMilliSeconds;
        }
    }

    /// <summary>
    /// buff每间隔效果值
    /// </summary>
    public int BuffEffectValue
    {
        get
        {
            return this.nBuffEffectValue;
        }
    }

    /// <summary>
    /// buff范围
    /// </summary>
    public float BuffRange
    {
        get
        {
            return this.fBuffRange;
        }
    }
}
