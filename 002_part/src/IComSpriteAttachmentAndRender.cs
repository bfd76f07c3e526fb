/*
 * Gives logic code a sprite's points, limbs and renderers: four getters that take an int index,
 * and list properties for groups of transforms and renderers.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// A sprite's attachment points, limbs and visible renderers.
    /// </summary>
    public interface IComSpriteAttachmentAndRender : IComBase
    {
        /// <summary>
        /// Returns ints in a List, while the indexed getters below each take a single int.
        /// </summary>
        List<int> GetAllLimbInfo();

        /// <summary>
        /// The interface sets no range for nIndex, so which values are valid depends on the
        /// implementing component.
        /// </summary>
        Renderer Get_LimbMonsterInfo_Mesh(int nIndex);

        Transform Get_LimbMonsterInfo_DeadEffectPoint(int nIndex);

        Transform Get_LimbMonsterInfo_HitAndBuffEffectPoint(int nIndex);

        Transform Get_LimbMonsterInfo_LockLimbPoint(int nIndex);

        /// <summary>
        /// The list properties have no setters, so logic code can read each list but cannot replace
        /// it through this interface.
        /// </summary>
        List<Transform> Get_Transform_Head_List { get; }

        List<Transform> Get_Transform_Chest_List { get; }

        List<Transform> Get_Transform_LeftHand_List { get; }

        List<Transform> Get_Transform_RightHand_List { get; }

        List<Transform> Get_Transform_LeftLeg_List { get; }

        List<Transform> Get_Transform_RightLeg_List { get; }

        List<Transform> Get_Transform_Foot_List { get; }

        List<Transform> Get_Transform_LeftWeapon_List { get; }

        List<Transform> Get_Transform_RightWeapon_List { get; }

        List<Transform> Get_Transform_Body_List { get; }

        List<Transform> Get_Transform_Shoulder_List { get; }

        List<Transform> Get_Transform_TypeEnd_List { get; }

        List<Transform> Get_Transform_WeaponUpgrade_List { get; }

        /// <summary>
        /// Get_Renderer_List is the only list property that holds Renderer; every other one holds
        /// Transform.
        /// </summary>
        List<Renderer> Get_Renderer_List { get; }

        List<Transform> Get_Transform_Animation_Head_List { get; }

        List<Transform> Get_Transform_Animation_Weapon_List { get; }

        List<Transform> Get_Transform_Animation_Horse_List { get; }

        List<Transform> Get_Transform_Limb_Pos_Point_List { get; }
    }
}
