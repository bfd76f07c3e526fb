/*
 * Lets callers ask for components by interface type while Unity only knows concrete component
 * classes. Each public method turns the requested interface into a concrete class with
 * GetComponentTypeByInterface, runs Unity's own component call with that class, then passes each
 * result through ConvertComToInterface to return it as the interface. The two private methods must
 * list the same interfaces with the same classes, or the lookup and the cast stop matching. An
 * interface listed in neither gives a null type to Unity's call.
 */
using UnityEngine;

using Dranenex.Anrufen.UnityPart;

public class UnityPart : UnityPartInterface
{
    /// <summary>
    /// Static, so all instances share it; nothing in this class writes it, and
    /// IsPlayingCameraRoamAnimation only reads it.
    /// </summary>
    public static bool PLAYING_CAMERA_ROAM_ANIMATION = false;

    public T GetComponent<T>(GameObject main) where T : IComBase
    {
        System.Type comType = GetComponentTypeByInterface(typeof(T));
        Component ret = main.GetComponent(comType);
        if (ret != null)
        {
            // The cast to T holds because ConvertComToInterface returns an instance of the same
            // class that was used for the lookup.
            return (T)ConvertComToInterface(typeof(T), ret);
        }
        // When the object has no such component, this returns default(T), which is null for the
        // interface types used here.
        return default(T);
    }

    public T[] GetComponents<T>(GameObject main) where T : IComBase
    {
        System.Type comType = GetComponentTypeByInterface(typeof(T));
        Component[] ret = main.GetComponents(comType);
        // When nothing matches, the method returns null rather than an empty array, so callers
        // must check for null before looping.
        if (ret != null && ret.Length > 0)
        {
            T[] finalRet = new T[ret.Length];
            for (int i = 0; i < ret.Length; i++)
            {
                finalRet[i] = (T)ConvertComToInterface(typeof(T), ret[i]);
            }

            return finalRet;
        }

        return null;
    }

    /// <summary>
    /// Same as the GameObject overload, but searches the object that the given component belongs
    /// to.
    /// </summary>
    public T GetComponent<T>(Component main) where T : IComBase
    {
        System.Type comType = GetComponentTypeByInterface(typeof(T));
        Component ret = main.GetComponent(comType);
        if (ret != null)
        {
            return (T)ConvertComToInterface(typeof(T), ret);
        }
        return default(T);
    }

    public T AddComponent<T>(GameObject obj) where T : IComBase
    {
        System.Type comType = GetComponentTypeByInterface(typeof(T));
        Component ret = obj.AddComponent(comType);
        if (ret != null)
        {
            return (T)ConvertComToInterface(typeof(T), ret);
        }
        return default(T);
    }

    /// <summary>
    /// 镜头飞跃播放特效
    /// </summary>
    public bool IsPlayingCameraRoamAnimation
    {
        get { return PLAYING_CAMERA_ROAM_ANIMATION;  }
    }

    public void SetQualityConfigLevel(TQualityConfigLevel eQuality)
    {
        // The enum is cast through int, so the two enums must share numeric values: for example, a
        // level of 2 becomes whichever TQuality member also has the value 2.
        int level = (int)eQuality;
        WiQualityConfig.SetQuality((WiQualityConfig.TQuality)level);
    }

    /// <summary>
    /// Maps each supported interface to exactly one component class, using an explicit chain of
    /// type comparisons.
    /// </summary>
    private System.Type GetComponentTypeByInterface(System.Type interfaceType)
    {
        if (interfaceType == typeof(IComAniEventProxy))
        {
            return typeof(WiAniEventProxy);
        }
        else if (interfaceType == typeof(IComAttachment))
        {
            return typeof(WiAttachment);
        }
        else if (interfaceType == typeof(IComChangeAnimationAttachment))
        {
            return typeof(WiChangeAnimationAttachment);
        }
        else if (interfaceType == typeof(ICompSceneBuildingStatus))
        {
            return typeof(WiSceneBuildingStatus);
        }
        else if (interfaceType == typeof(IComRpgSpriteTemplate))
        {
            return typeof(WiRpgSpriteTemplate);
        }
        else if (interfaceType == typeof(IComRpgSkillTemplate))
        {
            return typeof(WiRpgSkillTemplate);
        }
        else if (interfaceType == typeof(IComRpgDeadScript))
        {
            return typeof(WiRpgDeadScript);
        }
        else if (interfaceType == typeof(IComSpriteAttachmentAndRender))
        {
            return typeof(WiSpriteAttachmentAndRender);
        }
        else if (interfaceType == typeof(ICompUnityPartDestroyTime))
        {
            return typeof(destroyThisTimed_CS);
        }
        else if (interfaceType == typeof(IComAudioManager))
        {
			return typeof(WiAudioManager);		
        }
		else if (interfaceType == typeof(IComRpgEvent))
        {
			return typeof(RpgEvent);
		}
        else if (interfaceType == typeof(IComUI3DModelBG))
        {
			return typeof(UI3DModelBG);		
        }
        // Any interface not listed above gives null.
        return null;
    }

    private IComBase ConvertComToInterface(System.Type interfaceType, Component comp)
    {
        // Each branch casts to the class that GetComponentTypeByInterface picked for the same
        // interface, and the result then widens to IComBase; a component of any other class would
        // throw InvalidCastException.
        if (interfaceType == typeof(IComAniEventProxy))
        {
            return (WiAniEventProxy)comp;
        }
        else if (interfaceType == typeof(IComAttachment))
        {
            return (WiAttachment)comp;
        }
        else if (interfaceType == typeof(IComChangeAnimationAttachment))
        {
            return (WiChangeAnimationAttachment)comp;
        }
        else if (interfaceType == typeof(ICompSceneBuildingStatus))
        {
            return (WiSceneBuildingStatus)comp;
        }
        else if (interfaceType == typeof(IComRpgSpriteTemplate))
        {
            return (WiRpgSpriteTemplate)comp;
        }
        else if (interfaceType == typeof(IComRpgSkillTemplate))
        {
            return (WiRpgSkillTemplate)comp;
        }
        else if (interfaceType == typeof(IComRpgDeadScript))
        {
            return (WiRpgDeadScript)comp;
        }
        else if (interfaceType == typeof(IComSpriteAttachmentAndRender))
        {
            return (WiSpriteAttachmentAndRender)comp;
        }
        else if (interfaceType == typeof(ICompUnityPartDestroyTime))
        {
            return (destroyThisTimed_CS)comp;
        }
        else if (interfaceType == typeof(IComAudioManager))
        {
			return (WiAudioManager)comp;		
        }
		else if (interfaceType == typeof(IComRpgEvent))
        {
			return (RpgEvent)comp;
		}
        else if (interfaceType == typeof(IComUI3DModelBG))
        {
			return (UI3DModelBG)comp;		
        }

        // Reached only for interfaces with no mapping.
        return null;
    }
}
