/*
 * An animation-event handler that also implements IComRpgEvent. It exposes this object's
 * Animation, cached on first read, every Camera found in its hierarchy, and the player attachment
 * transform set in the inspector.
 */
using UnityEngine;
using Dranenex.Anrufen.UnityPart;

[ExecuteInEditMode]
public class RpgEvent : AniEventBaseHandler, IComRpgEvent
{
    #region field
    public Transform m_iPlayerAttachemnt;
    Animation m_cacheAnimation;
    #endregion

    void Start()
    {

    }

    #region IComRpgActionHelp Members

    public Animation cacheAnimation
    {
        get
        {
            if (null == m_cacheAnimation)
            {
                m_cacheAnimation = animation;
            }
            return m_cacheAnimation;
        }
    }

    public Camera[] cameras
    {
        get { return cacheTransform.GetComponentsInChildren<Camera>(); }
    }

    public Transform playerAttachment
    {
        get { return m_iPlayerAttachemnt; }
    }

    #endregion
}
