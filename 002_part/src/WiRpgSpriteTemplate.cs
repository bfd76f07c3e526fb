using UnityEngine;
using Dranenex.Anrufen.UnityPart;

/// <summary>
/// rpg模版类型， 包括怪物和buff类型
/// </summary>
public class WiRpgSpriteTemplate : MonoBehaviour, IComRpgSpriteTemplate
{
    /// <summary>
    /// 是否可见
    /// </summary>
    public bool                 bVisible         = true;

    /// <summary>
    /// 精灵id
    /// </summary>
    public int                  nSpriteId       = 0;

    /// <summary>
    /// 动画路径
    /// </summary>
    public string               strAniPath      = string.Empty;

    /// <summary>
    /// 类型
    /// </summary>
    public T_RPG_SPRITE_TYPE eType = T_RPG_SPRITE_TYPE.E_MONSTER;

    /// <summary>
    /// 血量上限
    /// </summary>
    public int                  nMaxHp          = 0;

    /// <summary>
    /// 内力上限
    /// </summary>
    public int                  nMaxMp          = 0;

    /// <summary>
    /// 速度
    /// </summary>
    public float                fSpeed          = 0.0f;

    /// <summary>
    /// 漫游范围
    /// </summary>
    public float                fRoamRange      = 0.0f;

    /// <summary>
    /// 头像路径
    /// </summary>
    public string               strIcon         = string.Empty;

    /// <summary>
    /// 名字
    /// </summary>
    public string               strName         = string.Empty;
    
    /// <summary>
    /// 等级
    /// </summary>
    public int                  nLevel          = 1;

    /// <summary>
    /// 跳跃目标点位置
    /// </summary>
    public Vector3              vJumpAim        = new Vector3(0, 0, 0);
	
	/// <summary>
	/// 主怪物编号
	/// </summary>
	public int                  nMasterMonsterId = 0;

    /// <summary>
    /// 地图载具
    /// </summary>
    public string strHorsePath = string.Empty;
    /// <summary>
    /// 是否可见
    /// </summary>
    public bool Visible
    {
        get
        {
            // Pure inspector template; every property returns its serialized field unchanged, and
            // the empty-string and zero defaults stand for unset values.
            return bVisible;
        }
    }

    /// <summary>
    /// 精灵id
    /// </summary>
    public int SpriteId
    {
        get
        {
            return this.nSpriteId;
        }
    }

    /// <summary>
    /// 动画路径(这里存放对于走路动作的相对路径 如：res/pet/monster/***)
    /// </summary>
    public string AniPath
    {
        get
        {
            // A path relative to the resource root; empty when the field is unset.
            return this.strAniPath;
        }
    }

    /// <summary>
    /// 精灵类型
    /// </summary>
    public int RpgType
    {
        get
        {
            // The enum is returned as an int; the default is E_MONSTER.
            return (int)this.eType;
        }
    }

    /// <summary>
    /// 血量上限
    /// </summary>
    public int MaxHp
    {
        get
        {
            return this.nMaxHp;
        }
    }

    /// <summary>
    /// 内力上限
    /// </summary>
    public int MaxMp
    {
        get
        {
            return this.nMaxMp;
        }
    }

    /// <summary>
    /// 速度
    /// </summary>
    public float Speed
    {
        get
        {
            return this.fSpeed;
        }
    }

    /// <summary>
    /// 漫游范围
    /// </summary>
    public float RoamRange
    {
        get
        {
            return this.fRoamRange;
        }
    }

    /// <summary>
    /// 头像路径
    /// </summary>
    public string IconPath
    {
        get
        {
            return this.strIcon;
        }
    }

    /// <summary>
    /// 名字
    /// </summary>
    public string Name
    {
        get
        {
            return this.strName;
        }
    }

    /// <summary>
    /// 等级
    /// </summary>
    public int Level
    {
        get
        {
            // Defaults to 1, not 0, unlike the other numeric fields.
            return this.nLevel;
        }
    }

    /// <summary>
    /// 跳跃目标点位置
    /// </summary>
    public Vector3 JumpAim
    {
        get
        {
            // Vector3 is a value type, so callers get a copy and cannot change the template
            // through it.
            return this.vJumpAim;
        }
    }

	/// <summary>
	/// 宿主怪物编号
	/// </summary>
	public int MasterMonsterId
	{
		get
		{
			// 0 is the unset default.
			return this.nMasterMonsterId ;
		}
	}

    /// <summary>
    /// 关联的马的资源
    /// </summary>
    public string HorsePath
    {
        get
        {
            // Empty means no horse resource is set.
            return this.strHorsePath;
        }
    }
}
