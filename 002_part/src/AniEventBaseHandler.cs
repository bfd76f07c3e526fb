/*
 * Stores animation-event arguments as '|'-separated text in AnimationEvent.stringParameter, then
 * reads them back and acts on them during playback. The Set...Argument methods write a child's
 * dot-separated path, relative to this object, plus further fields; the Get...Argument methods
 * split that text and resolve the path through GetTransformByPath. PlayAni cross-fades a named
 * clip on an Animation found under the resolved child. PlayEffect loads an effect resource, spawns
 * it from the effect pool and parents it to the child. Every path is built and resolved relative
 * to cacheTransform.
 */
using System;
using UnityEngine;
using Dranenex.Anrufen.Game;
using Dranenex.Anrufen.UnityPart;

[ExecuteInEditMode]
public class AniEventBaseHandler : MonoBehaviour
{
    /// <summary>
    /// Filled lazily by cacheTransform; it is the root that every stored path is measured from.
    /// </summary>
    Transform m_cacheTransform;

    #region behavior function

    /// <summary>
    /// Acts only when the path resolves and both the motion and wrap-mode fields are non-empty. The
    /// fade time stays 0 when the fourth field is absent.
    /// </summary>
    public void PlayAni(AnimationEvent e)
    {
        Transform target = null;
        float fFadeTime = 0.0f;
        string strMotion = null;
        string strWrapMode = null;
        GetPlayAniArgument(e, ref target, ref strMotion, ref strWrapMode, ref fFadeTime);
        if ((!string.IsNullOrEmpty(strMotion))
            && (!string.IsNullOrEmpty(strWrapMode))
            && (null != target))
        {
            PlayAnimationOnChild(target, strMotion, strWrapMode, fFadeTime);
        }
    }

    /// <summary>
    /// If the parameter has no '|', the same text serves as both the child path and the effect
    /// path.
    /// </summary>
    public void PlayEffect(AnimationEvent e)
    {
        Transform target = null;
        string strEffectPath = e.stringParameter;
        GetPlayEffectArgument(e, ref target, ref strEffectPath);
        if ((!string.IsNullOrEmpty(strEffectPath)) && (null != target))
        {
            // Parents the spawned effect under the target and zeroes its local rotation and
            // position, so it sits exactly on the child. A null result, from a failed or
            // non-GameObject load, is ignored.
            InstaniateEffect(strEffectPath, delegate(Transform effectObj) {
                if (null != effectObj)
                {
                    effectObj.parent = target;
                    effectObj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                    effectObj.localPosition = Vector3.zero;
                }
            });
        }
    }
    #endregion

    #region internal function
    #region argument function
    // animation clip event argument
    public void SetPlayAniArgument(AnimationEvent iEvent, Transform target, string strAction, string strLoop, float fFadeTime)
    {
        // Example: child Body under Root under this object, with "Attack", "Loop" and 0.3, gives
        // "Root.Body|Attack|Loop|0.3". A null target makes the first field empty.
        string strArg = GetPathOfTransform(target) +
            "|" + strAction +
            "|" + strLoop +
            "|" + fFadeTime.ToString();

        iEvent.stringParameter = strArg;
    }

    /// <summary>
    /// Returns with every ref argument untouched when the parameter is null or empty. Fills only as
    /// many fields as the split yields, so the callers' starting values act as defaults. An
    /// unresolved path sets target to null.
    /// </summary>
    public void GetPlayAniArgument(AnimationEvent iEvent, ref Transform target, ref string strAction, ref string strLoop, ref float fFadeTime)
    {
        if (string.IsNullOrEmpty(iEvent.stringParameter))
        {
            return;
        }

        string[] strs = iEvent.stringParameter.Split('|');

        if (strs.Length > 0)
        {
            target = GetTransformByPath(strs[0]);
        }
        if (strs.Length > 1)
        {
            strAction = strs[1];
        }
        if (strs.Length > 2)
        {
            strLoop = strs[2];
        }
        if (strs.Length > 3)
        {
            // A non-numeric fourth field makes float.Parse throw, which ends the handler before
            // anything plays.
            fFadeTime = float.Parse(strs[3]);
        }
    }

    // play effect event argument
    public void SetPlayEffectArgument(AnimationEvent iEvent, Transform target, string strEffectPath)
    {
        // Example: "Root.Body|Effects/Hit". The reader takes only the second field, so any text
        // after a further '|' in the effect path is lost.
        string strArg = GetPathOfTransform(target) + "|" + strEffectPath;

        iEvent.stringParameter = strArg;
    }

    public void GetPlayEffectArgument(AnimationEvent iEvent, ref Transform target, ref string strEffectPath)
    {
        if (string.IsNullOrEmpty(iEvent.stringParameter))
        {
            return;
        }

        string[] strs = iEvent.stringParameter.Split('|');

        if (strs.Length > 0)
        {
            target = GetTransformByPath(strs[0]);
        }
        if (strs.Length > 1)
        {
            strEffectPath = strs[1];
        }
    }

    #endregion

    #region InstaniateEffect

    // Load the effect resource and spawn it from the effect pool, then hand it to the callback
    void InstaniateEffect(string strEffectPath, Action<Transform> cb)
    {
        // The callback passes null on when nothing loaded or the asset is not a GameObject.
        // Otherwise it hands on a pooled copy.
        RpgAniLogic.aa().RegistResource(strEffectPath, delegate(string path, UnityEngine.Object asset, object callbackObj) {
            if (null == asset || asset.GetType() != typeof(GameObject))
            {
                cb(null);
                return;
            }

            GameObject resource = asset as GameObject;
            // Spawns a copy from the shared effect pool instead of instantiating the prefab
            // directly.
            Transform cloneObjTransform = global::Dranenex.Anrufen.Engine.WiFactory.EffectPool.Spawn(resource.transform);

            // With sound globally disabled, any WiAudioManager on the spawned effect is stopped,
            // so the effect plays silently.
            if( !Dranenex.Anrufen.Engine.WiTools.ENABLE_SOUND )
            {
               WiAudioManager soundMgr = cloneObjTransform.GetComponent<WiAudioManager>();
               if( null != soundMgr )
               {
                   soundMgr.StopAll();
               }
            }

            cb(cloneObjTransform);
        }, null, null);
    }
    #endregion

    #region ariguments function
    // find transform by it's path string
    Transform GetTransformByPath(string strPath)
    {
        // Walks one level per '.'-separated segment from cacheTransform, taking the first child
        // whose name matches. Duplicate sibling names therefore resolve to the lowest index, and a
        // name containing '.' can never match. Returns null on an empty path or on any missing
        // segment.
        if (string.IsNullOrEmpty(strPath))
        {
            return null;
        }
        string[] strNames = strPath.Split('.');

        Transform targetTrans = cacheTransform;

        for (int iLoopCount = 0; iLoopCount < strNames.Length; iLoopCount++)
        {
            string strName = strNames[iLoopCount];

            bool bFound = false;
            for (int i = 0; i < targetTrans.childCount; i++)
            {
                if (targetTrans.GetChild(i).name == strName)
                {
                    targetTrans = targetTrans.GetChild(i);
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                return null;
            }
        }

        return targetTrans;
    }

    // calculate the transforms path name
    string GetPathOfTransform(Transform iTransform)
    {
        // Prepends parent names until reaching a direct child of cacheTransform; Body under Root
        // under this object gives "Root.Body". Returns null for a null input, and an empty string
        // if the scene root is reached without meeting this object.
        if (null == iTransform)
        {
            return null;
        }
        string strPath = iTransform.name;
        while (iTransform.parent != cacheTransform)
        {
            iTransform = iTransform.parent;
            if (null == iTransform)
            {
                return string.Empty;
            }
            strPath = iTransform.name + "." + strPath;
        }
        return strPath;
    }
    #endregion

    #region animation clip interface

    void PlayAnimationOnChild(Transform iChildTransform, string strAniName, string strWarpMode, float fFadeLength)
    {
        if (null == iChildTransform)
        {
            return;
        }

        // Searches the child and its descendants for an Animation. A missing component or clip
        // ends the call silently.
        Animation childAni = iChildTransform.GetComponentInChildren<Animation>();
        if (null == childAni)
        {
            return;
        }
        AnimationClip clip = childAni.GetClip(strAniName);
        if (null == clip)
        {
            return;
        }

        // Wrap-mode text is matched case-sensitively; anything other than the five names falls
        // back to WrapMode.Default.
        if (strWarpMode == "Clamp")
        {
            clip.wrapMode = WrapMode.Clamp;
        }
        else if (strWarpMode == "ClampForever")
        {
            clip.wrapMode = WrapMode.ClampForever;
        }
        else if (strWarpMode == "Loop")
        {
            clip.wrapMode = WrapMode.Loop;
        }
        else if (strWarpMode == "Once")
        {
            clip.wrapMode = WrapMode.Once;
        }
        else if (strWarpMode == "PingPong")
        {
            clip.wrapMode = WrapMode.PingPong;
        }
        else
        {
            clip.wrapMode = WrapMode.Default;
        }

        // Blends to the clip over fFadeLength seconds.
        childAni.CrossFade(strAniName, fFadeLength);
    }

    #endregion
    #endregion

    /// <summary>
    /// Caches transform on first read; RpgEvent uses it as well.
    /// </summary>
    protected Transform cacheTransform
    {
        get
        {
            if (null == m_cacheTransform)
            {
                m_cacheTransform = transform;
            }
            return m_cacheTransform;
        }
    }
}
