using UnityEngine;
using System;

public class WiQualityConfig : MonoBehaviour
{
    //--------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------
    //---------------------------------------
    //枚举类型
    //---------------------------------------

    /// <summary>
    /// 画质
    /// </summary>
    public enum TQuality
    {
        /// <summary>
        /// EHigh is 1 and ELow is 2; every value other than EHigh counts as low quality.
        /// </summary>
        EHigh = 1,          //高画质
        ELow,               //低画质
    }

    /// <summary>
    /// 清除模式
    /// </summary>
    public enum TReduceMode
    {
        /// <summary>
        /// This is the only mode; Mode is not read, and the close mode is always applied.
        /// </summary>
        EClose = 1,     //关闭模式， 低画质关闭renderers、particleemitter

    }

    //--------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------
    //---------------------------------------
    //公有成员
    //---------------------------------------

    /// <summary>
    /// 渲染对象
    /// </summary>
    public Renderer[] Renderers;

    /// <summary>
    /// 粒子发射器
    /// </summary>
    public ParticleEmitter[] ParticleEmitters;

    /// <summary>
    /// 减少模式
    /// </summary>
    public TReduceMode Mode = TReduceMode.EClose;

    //--------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------
    //---------------------------------------
    //静态成员, 事件
    //---------------------------------------

    /// <summary>
    /// 画质改变事件
    /// </summary>
    private static Action<TQuality> EvtOnQualityChange;

    /// <summary>
    /// The quality last set, for instances awakened after the change.
    /// </summary>
    private static TQuality m_eQuality = TQuality.EHigh;

    /// <summary>
    /// 设置画质
    /// </summary>
	/// <param name="eQuality">画质</param>
    public static void SetQuality(TQuality eQuality)
    {
        // A broadcast to every live WiQualityConfig; later instances take the stored quality on Awake.
        m_eQuality = eQuality;
        if (null != EvtOnQualityChange)
        {
            EvtOnQualityChange(eQuality);
        }
    }

    /// <summary>
    /// qulity改变
    /// </summary>
    /// <param name="eQuality"></param>
    private void SetQuality_CloseMode(TQuality eQuality)
    {
        // Renderers and emitters are enabled only at EHigh and switched off at any other quality.
        bool bRenderer = eQuality == TQuality.EHigh;

        if (null != this.Renderers)
        {
            for (int i = 0; i < this.Renderers.Length; ++i)
            {
                Renderer renderer = this.Renderers[i];
                // A null entry in the array would throw here and stop the remaining entries from
                // being updated.
                renderer.enabled = bRenderer;
            }
        }

        if (null != this.ParticleEmitters)
        {
            for (int i = 0; i < this.ParticleEmitters.Length; ++i)
            {
                ParticleEmitter particleEmitter = this.ParticleEmitters[i];
                particleEmitter.enabled = bRenderer;
            }
        }

    }

    /// <summary>
    /// 画质改变
    /// </summary>
	/// <param name="eQuality">画质</param>
    private  void OnQualityChange(TQuality eQuality)
    {
        this.SetQuality_CloseMode(eQuality);
    }

    //--------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------
    //---------------------------------------
    //类方法
    //---------------------------------------
    void Awake()
    {
        // Subscribes in Awake so that inactive objects that were awakened still receive changes;
        // the matching removal in OnDestroy keeps destroyed objects out of the static event.
        WiQualityConfig.EvtOnQualityChange += OnQualityChange;
        // At high quality the renderers keep the state they were made with.
        if (TQuality.EHigh != m_eQuality)
        {
            this.SetQuality_CloseMode(m_eQuality);
        }
    }

    void OnDestroy()
    {
        WiQualityConfig.EvtOnQualityChange -= OnQualityChange;
    }
}
