using UnityEngine;
using Dranenex.Anrufen.UnityPart;

/// <summary>
/// rpg大对象死亡相关的组件
/// </summary>
public class WiRpgDeadScript : MonoBehaviour, IComRpgDeadScript
{
    /// <summary>
    /// 关联id
    /// </summary>
    public int                  nAimSpriteId = 0;

    /// <summary>
    /// 操作类型
    /// </summary>
    public T_RPG_DEAD_OPRA   eOperType = T_RPG_DEAD_OPRA.E_SPRITE_SHOW;

    /// <summary>
    /// 操作动画
    /// </summary>
    public string               strAniName = string.Empty;

    /// <summary>
    /// 操作类型
    /// </summary>
    public int OperType
    {
        get
        {
            // Returns the enum as an int; the consumer compares it against the T_RPG_DEAD_OPRA
            // values.
            return (int)eOperType;
        }
    }

    /// <summary>
    /// rpg关联id
    /// </summary>
    public int AimSpriteId
    {
        get
        {
            // An id of 0 is the default when the field is left unset in the editor.
            return nAimSpriteId;
        }
    }

    /// <summary>
    /// 动画名字
    /// </summary>
    public string AniName
    {
        get
        {
            return this.strAniName;
        }
    }
}
