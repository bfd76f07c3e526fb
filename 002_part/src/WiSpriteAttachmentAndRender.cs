/*
 * Holds the attachment points and renderers of a sprite model, filled in on the component and read
 * through get-only properties and lookup methods. Each group of points is a separate Transform
 * list, and the getters hand out those lists directly. Limb data is kept as a list of
 * LimbMonsterInfo entries keyed by LimbIndex. It is reached only through GetAllLimbInfo and the
 * four Get_LimbMonsterInfo_ methods, which share one pattern: reject indices below 1, reject a
 * null or empty list, then return the chosen field of the first entry whose LimbIndex matches.
 */
using UnityEngine;
using System.Collections.Generic;
using Dranenex.Anrufen.Engine;
using Dranenex.Anrufen.UnityPart;

/// <summary>
/// 精灵mesh挂载点绑定和可见渲染器组件
/// </summary>
[AddComponentMenu("WiSprite/AttachmentAndRender")]
public class WiSpriteAttachmentAndRender : MonoBehaviour, IComSpriteAttachmentAndRender
{
    /// <summary>
    /// attachment type
    /// </summary>
    public enum T_ATTACHMENT_TYPE
    {
        /// <summary>
        /// Each named value here has a matching Transform list below, for example SPRITE_HEAD with
        /// Transform_Head_List and WEAPON_UPGRADE with Transform_WeaponUpgrade_List. This class
        /// itself never maps a value to its list.
        /// </summary>
        NO_TYPE                 = 0,
        SPRITE_HEAD             = 21,
        SPRITE_CHEST            = 22,
        SPRITE_LEFT_HAND        = 23,
        SPRITE_RIGHT_HAND       = 24,
        SPRITE_LEFT_LEG         = 25,
        SPRITE_RIGHT_LEG        = 26,
        SPRITE_FOOT             = 27,
        SPRITE_WEAPON_LEFT      = 28,
        SPRITE_WEAPON_RIGHT     = 29,
        SPRITE_BODY             = 30,
        SPRITE_SHOULDER         = 31,
        SPRITE_TYPE_END         = 40,
        WEAPON_UPGRADE          = 41,
    }

    /// <summary>
    /// 动画特效点类型
    /// </summary>
    public enum T_ANIMATION_ATTACHMENT_TYPE
    {
        /// <summary>
        /// Each named value likewise has its own list: Animation_Head, Animation_Weapon,
        /// Animation_Horse and Limb_Pos_Point.
        /// </summary>
        NO_TYPE                 = 0,
        ANIMATION_HEAD          = 1,
        ANIMATION_WEAPON        = 2,
        ANIMATION_HORSE         = 3,
        LIMB_POS_POINT          = 4,
    }

    /// <summary>
    /// 怪物骨骼肢体信息
    /// </summary>
    [System.Serializable]
    public class LimbMonsterInfo
    {
        /// <summary>
        /// 肢体部位索引（目前写死 1 左脚 2 右脚 3 左胳膊 4 右胳膊 5 身体）
        /// </summary>
        public int LimbIndex;

        /// <summary>
        /// 肢体mesh附着位置
        /// </summary>
        public Renderer LimbMesh;

        /// <summary>
        /// 肢体死亡特效附着位置
        /// </summary>
        public Transform DeadEffectPoint;

        /// <summary>
        /// 肢体受击特效和BUFF出现位置
        /// </summary>
        public Transform HitAndBuffEffectPoint;

        /// <summary>
        /// 肢体被锁定时出现的效果位置
        /// </summary>
        public Transform LockLimbPoint;
    }

    /// <summary>
    /// 特效头部附着点
    /// </summary>
    public List<Transform> Transform_Head_List;
    /// <summary>
    /// 特效胸部附着点
    /// </summary>
    public List<Transform> Transform_Chest_List;
    /// <summary>
    /// 特效左手附着点
    /// </summary>
    public List<Transform> Transform_LeftHand_List;
    /// <summary>
    /// 特效右手附着点
    /// </summary>
    public List<Transform> Transform_RightHand_List;
    /// <summary>
    /// 特效左脚附着点
    /// </summary>
    public List<Transform> Transform_LeftLeg_List;
    /// <summary>
    /// 特效右脚附着点
    /// </summary>
    public List<Transform> Transform_RightLeg_List;
    /// <summary>
    /// 脚部附着点
    /// </summary>
    public List<Transform> Transform_Foot_List;
    /// <summary>
    /// 左手武器
    /// </summary>
    public List<Transform> Transform_LeftWeapon_List;
    /// <summary>
    /// 右手武器
    /// </summary>
    public List<Transform> Transform_RightWeapon_List;
    /// <summary>
    /// 特效身体附着点
    /// </summary>
    public List<Transform> Transform_Body_List;
    /// <summary>
    /// 肩部附着点
    /// </summary>
    public List<Transform> Transform_Shoulder_List;
    /// <summary>
    /// 类型结束
    /// </summary>
    public List<Transform> Transform_TypeEnd_List;
    /// <summary>
    /// weapon upgrade
    /// </summary>
    public List<Transform> Transform_WeaponUpgrade_List;
    /// <summary>
    /// 渲染器列表
    /// </summary>
    public List<Renderer> Renderer_List;

    /// <summary>
    /// 帽子附着结点
    /// </summary>
    public List<Transform> Transform_Animation_Head_List;
    /// <summary>
    /// 武器动画附着
    /// </summary>
    public List<Transform> Transform_Animation_Weapon_List;
    /// <summary>
    /// 马的相关附着
    /// </summary>
    public List<Transform> Transform_Animation_Horse_List;
    /// <summary>
    /// 位置点
    /// </summary>
    public List<Transform> Transform_Limb_Pos_Point_List;
    /// <summary>
    /// 肢体列表（对应怪物骨骼和以武将模型形式缩小的类型）
    /// </summary>
    public List<LimbMonsterInfo> Transform_Limb_List;

    /// <summary>
    /// 获取所有的肢体信息
    /// </summary>
    /// <returns></returns>
    public List<int> GetAllLimbInfo()
    {
        // When there are no limbs, the method returns null rather than an empty list, so callers
        // must null-check the result.
        if (null == Transform_Limb_List || 0 == Transform_Limb_List.Count)
        {
            return null;
        }

        // The result has one entry per limb, in list order, and duplicates are kept. Limbs with
        // indices 1, 5, 1 yield [1, 5, 1].
        List<int> iRet = new List<int>();
        for (int i = 0; i < Transform_Limb_List.Count; i++)
        {
            iRet.Add(Transform_Limb_List[i].LimbIndex);
        }

        return iRet;
    }


    /// <summary>
    /// 获取肢体信息肢体mesh
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public Renderer Get_LimbMonsterInfo_Mesh(int nIndex)
    {
        // Zero and negative indices are rejected up front, so an entry whose LimbIndex is 0 can
        // never be found by this method.
        if (0 >= nIndex)
        {
            return null;
        }

        if (null == Transform_Limb_List || 0 == Transform_Limb_List.Count)
        {
            return null;
        }

        // The scan is linear and returns on the first match. If two entries both use index 3, the
        // second one is never reached.
        for (int i = 0; i < Transform_Limb_List.Count; i++)
        {
            if (nIndex == Transform_Limb_List[i].LimbIndex)
            {
                // The result is whatever was assigned to LimbMesh. An unassigned mesh returns
                // null, the same value as an index that was not found.
                return Transform_Limb_List[i].LimbMesh;
            }
        }

        return null;
    }

    /// <summary>
    /// 获取肢体信息死亡特效点
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public Transform Get_LimbMonsterInfo_DeadEffectPoint(int nIndex)
    {
        // Same guards as the mesh lookup: an index of 0 or below returns null before the list is
        // touched.
        if (0 >= nIndex)
        {
            return null;
        }

        if (null == Transform_Limb_List || 0 == Transform_Limb_List.Count)
        {
            return null;
        }

        for (int i = 0; i < Transform_Limb_List.Count; i++)
        {
            if (nIndex == Transform_Limb_List[i].LimbIndex)
            {
                // This returns the first matching entry's DeadEffectPoint, which may itself be
                // null if it was left unassigned.
                return Transform_Limb_List[i].DeadEffectPoint;
            }
        }

        return null;
    }

    /// <summary>
    /// 获取肢体信息BUFF效果和受击效果点
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public Transform Get_LimbMonsterInfo_HitAndBuffEffectPoint(int nIndex)
    {
        // The index guard comes first, so a call with 0 returns null even when the limb list is
        // filled.
        if (0 >= nIndex)
        {
            return null;
        }

        if (null == Transform_Limb_List || 0 == Transform_Limb_List.Count)
        {
            return null;
        }

        for (int i = 0; i < Transform_Limb_List.Count; i++)
        {
            if (nIndex == Transform_Limb_List[i].LimbIndex)
            {
                // Only the first entry with this LimbIndex is consulted. A later duplicate with a
                // different HitAndBuffEffectPoint is ignored.
                return Transform_Limb_List[i].HitAndBuffEffectPoint;
            }
        }

        return null;
    }

    /// <summary>
    /// 获取肢体信息锁定效果点
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public Transform Get_LimbMonsterInfo_LockLimbPoint(int nIndex)
    {
        // This lookup follows the same order of checks as the other three limb lookups: index,
        // then list, then scan.
        if (0 >= nIndex)
        {
            return null;
        }

        if (null == Transform_Limb_List || 0 == Transform_Limb_List.Count)
        {
            return null;
        }

        for (int i = 0; i < Transform_Limb_List.Count; i++)
        {
            if (nIndex == Transform_Limb_List[i].LimbIndex)
            {
                // The result is the LockLimbPoint of the first match. If nothing matches, the loop
                // ends and null is returned below.
                return Transform_Limb_List[i].LockLimbPoint;
            }
        }

        return null;
    }

    /// <summary>
    /// 特效头部附着点
    /// </summary>
    public List<Transform> Get_Transform_Head_List
    {
        // The getter returns the same List instance the field holds, so adding or removing items
        // through it changes this component's own list.
        get
        {
            return this.Transform_Head_List;
        }
    }

    /// <summary>
    /// 特效胸部附着点
    /// </summary>
    public List<Transform> Get_Transform_Chest_List
    {
        get
        {
            return this.Transform_Chest_List;
        }
    }

    /// <summary>
    /// 特效左手附着点
    /// </summary>
    public List<Transform> Get_Transform_LeftHand_List
    {
        get
        {
            return this.Transform_LeftHand_List;
        }
    }

    /// <summary>
    /// 特效右手附着点
    /// </summary>
    public List<Transform> Get_Transform_RightHand_List
    {
        get
        {
            return this.Transform_RightHand_List;
        }
    }

    /// <summary>
    /// 特效左脚附着点
    /// </summary>
    public List<Transform> Get_Transform_LeftLeg_List
    {
        get
        {
            return this.Transform_LeftLeg_List;
        }
    }

    /// <summary>
    /// 特效右脚附着点
    /// </summary>
    public List<Transform> Get_Transform_RightLeg_List
    {
        get
        {
            return this.Transform_RightLeg_List;
        }
    }

    /// <summary>
    /// 脚部附着点
    /// </summary>
    public List<Transform> Get_Transform_Foot_List
    {
        get
        {
            return this.Transform_Foot_List;
        }
    }

    /// <summary>
    /// 左手武器
    /// </summary>
    public List<Transform> Get_Transform_LeftWeapon_List
    {
        get
        {
            return this.Transform_LeftWeapon_List;
        }
    }

    /// <summary>
    /// 右手武器
    /// </summary>
    public List<Transform> Get_Transform_RightWeapon_List
    {
        get
        {
            return this.Transform_RightWeapon_List;
        }
    }

    /// <summary>
    /// 特效身体附着点
    /// </summary>
    public List<Transform> Get_Transform_Body_List
    {
        get
        {
            return this.Transform_Body_List;
        }
    }

    /// <summary>
    /// 肩部附着点
    /// </summary>
    public List<Transform> Get_Transform_Shoulder_List
    {
        get
        {
            return this.Transform_Shoulder_List;
        }
    }

    /// <summary>
    /// 类型结束
    /// </summary>
    public List<Transform> Get_Transform_TypeEnd_List
    {
        // This exposes the list paired with SPRITE_TYPE_END, exactly as it was filled in.
        get
        {
            return this.Transform_TypeEnd_List;
        }
    }

    /// <summary>
    /// weapon upgrade
    /// </summary>
    public List<Transform> Get_Transform_WeaponUpgrade_List
    {
        get
        {
            return this.Transform_WeaponUpgrade_List;
        }
    }

    /// <summary>
    /// 渲染器列表
    /// </summary>
    public List<Renderer> Get_Renderer_List
    {
        // Renderer_List is the one non-Transform list among the getters. As with the others,
        // callers receive the component's own list.
        get
        {
            return this.Renderer_List;
        }
    }

    /// <summary>
    /// 头盔
    /// </summary>
    public List<Transform> Get_Transform_Animation_Head_List
    {
        get
        {
            // This is the list paired with ANIMATION_HEAD in T_ANIMATION_ATTACHMENT_TYPE, not the
            // effect head list returned by Get_Transform_Head_List.
            return this.Transform_Animation_Head_List;
        }
    }

    /// <summary>
    /// 武器动作附着点
    /// </summary>
    public List<Transform> Get_Transform_Animation_Weapon_List
    {
        get
        {
            return this.Transform_Animation_Weapon_List;
        }
    }

    /// <summary>
    /// 马身上附着点
    /// </summary>
    public List<Transform> Get_Transform_Animation_Horse_List
    {
        get
        {
            return this.Transform_Animation_Horse_List;
        }
    }

    /// <summary>
    /// 位置点
    /// </summary>
    public List<Transform> Get_Transform_Limb_Pos_Point_List
    {
        get
        {
            // Transform_Limb_List has no list getter in this class, unlike the point lists above.
            return this.Transform_Limb_Pos_Point_List;
        }
    }
}
