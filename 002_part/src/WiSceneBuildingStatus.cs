using UnityEngine;
using Dranenex.Anrufen.UnityPart;

/// <summary>
/// 建筑的状态组件
/// </summary>
public class WiSceneBuildingStatus : AniEventBaseHandler, ICompSceneBuildingStatus
{
    /// <summary>
    /// 状态类型
    /// </summary>
    public enum T_SCENE_BUILDING_STATUS_TYPE
    {
        /// <summary>
        /// Values 0 and 1 are stored as ints through type, so the numbers must stay stable.
        /// </summary>
        E_CLOSE             = 0,            //关闭状态，隐藏所有关联渲染器
        E_OPEN              = 1,            //开启状态，显示所有管理渲染器
    }

    /// <summary>
    /// index
    /// </summary>
    public int                          nId = 0;

    /// <summary>
    /// 类型
    /// </summary>
    public T_SCENE_BUILDING_STATUS_TYPE eType = T_SCENE_BUILDING_STATUS_TYPE.E_CLOSE;

	/// <summary>
	/// 类型
	/// </summary>
	public int type
	{
		get
		{
			return (int)eType;
		}
		set
		{
			// Any int is cast without a range check, so values other than 0 and 1 give an unnamed
			// enum value.
			eType = (T_SCENE_BUILDING_STATUS_TYPE)value ;
		}
	}

	/// <summary>
	/// index
	/// </summary>
	public int index
	{
		get 
		{
			return nId ;	
		}
	}

    /// <summary>
    /// 摇一下相机
    /// </summary>
    public void ShakeCamera()
    {
        // Does nothing when there is no main camera or it has no Animation component.
        if ( Camera.main != null && Camera.main.animation != null )
        {
            // The clip name must exist on the main camera's Animation, or there is no shake.
            Camera.main.animation.Play( "camera02_anim" );
        }
    }
}
