using UnityEngine;
using Dranenex.Anrufen.UnityPart;

/// <summary>
/// 换装用的挂点脚本
/// </summary>
public class WiChangeAnimationAttachment : MonoBehaviour, IComChangeAnimationAttachment
{
    /// <summary>
    /// 换装快速类型
    /// </summary>
    public enum T_ATTACHMENT_TYPE
    {
        /// <summary>
        /// These values are exposed as ints through type, so the numbers must stay in step with
        /// whatever reads them.
        /// </summary>
        NO_TYPE                 = 0,
        ANIMATION_HEAD          = 1,
        ANIMATION_WEAPON        = 2,
        ANIMATION_HORSE         = 3,
    }

    /// <summary>
    /// index
    /// </summary>
    public int                      nIndex = 0;

    /// <summary>
    /// 类型
    /// </summary>
    public T_ATTACHMENT_TYPE eType = T_ATTACHMENT_TYPE.ANIMATION_WEAPON;

	/// <summary>
	/// 类型s
	/// </summary>
	public int type
	{
		get
		{
			// Exposes the enum as its underlying int; see the values in T_ATTACHMENT_TYPE.
			return (int)eType;
		}
	}

	/// <summary>
	/// index
	/// </summary>
	public  int index
	{
		get 
		{
			return nIndex;	
		}
	}
}
