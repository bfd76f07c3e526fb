/*
 * Pools short one-shot sound sources under a single global player object. PlaySound takes a source
 * from the idle list, or builds a new child GameObject with an AudioSource, starts the clip at the
 * given position and records it as playing. Every frame, Update moves sources whose clip has
 * stopped back to the idle list. Released sources have their clip removed and their GameObject
 * deactivated until they are reused. The player is created on first access to instance and
 * survives scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 单一声音播放
/// </summary>
public class WiAudioPlayerSound : MonoBehaviour
{
    /// <summary>
    /// transform cache
    /// </summary>
    private Transform m_cacheTransform = null;

    /// <summary>
    /// 声音播放器cache
    /// </summary>
    private AudioSource m_cacheAudioSource = null;

	/// <summary>
	/// 得到cache transform
	/// </summary>
	public Transform cacheTransform
	{
		// The Transform is looked up once, on the first read, and the cached reference is reused
		// after that.
		get
		{
			if ( this.m_cacheTransform == null )
			{
				this.m_cacheTransform = this.transform;
			}
			
			return this.m_cacheTransform ;
		}
	}

	/// <summary>
	/// 得到声音播放器cache
	/// </summary>
	public AudioSource cacheAudioSource
	{
		get
		{
			if ( this.m_cacheAudioSource == null )
			{
				// The legacy audio shortcut returns the AudioSource on this same GameObject.
				// GetAudioSource adds that AudioSource before this property is first read.
				this.m_cacheAudioSource = this.audio ;
			}
			
			return this.m_cacheAudioSource ;
		}
	}

    /// <summary>
    /// 播放声音
    /// </summary>
	/// <param name="iSound">声音</param>
    public void Play( AudioClip iSound )
    {
        // Setting the clip before Play replaces whatever clip the pooled source last held.
        this.cacheAudioSource.clip = iSound;
        this.cacheAudioSource.Play();
    }

    /// <summary>
    /// 是否播放完毕
    /// </summary>
	/// <returns><c>true</c> 完毕</returns>
    public bool IsFinish()
    {
        // This is also true for a source that was never started or was stopped, so Update treats
        // those sources as finished too.
        return (!this.cacheAudioSource.isPlaying);
    }

    /// <summary>
    /// 卸载声音
    /// </summary>
    public void Clear()
    {
        this.cacheAudioSource.clip = null;
    }
}

/// <summary>
/// 声音播放器
/// </summary>
public class WiAudioPlayer : MonoBehaviour
{
	/// <summary>
	/// 播放中音频
	/// </summary>
    private List<WiAudioPlayerSound> m_ltPlayingSound = new List<WiAudioPlayerSound>();

	/// <summary>
	/// 空闲中音频
	/// </summary>
    private List<WiAudioPlayerSound> m_ltIdleSound = new List<WiAudioPlayerSound>();

	/// <summary>
	/// 临时删除list
	/// </summary>
    private List<WiAudioPlayerSound> m_ltTmpDel = new List<WiAudioPlayerSound>();

	/// <summary>
	/// 全局唯一对象
	/// </summary>
    private static WiAudioPlayer m_iInstance = null ;

	/// <summary>
	/// 播放声音
	/// </summary>
	/// <param name="iSound">声音资源</param>
	/// <param name="trans">transform</param>
    public void PlaySound( AudioClip iSound, Transform trans )
    {
        WiAudioPlayerSound iPlayingSound = this.GetAudioSource();
        iPlayingSound.Play( iSound );
        // The position is copied only once, so the sound does not follow trans if it moves
        // afterwards.
        iPlayingSound.cacheTransform.position = trans.position;
        this.m_ltPlayingSound.Add(iPlayingSound);

    }

    /// <summary>
    /// 每帧调用
    /// </summary>
    void Update()
    {
        // Finished sources are first collected into m_ltTmpDel and removed in a second loop.
        // Removing them inside this indexed loop would shift the list and skip the entry after
        // each removal.
        for ( int i = 0; i < this.m_ltPlayingSound.Count; i++ )
        {
            WiAudioPlayerSound iSound = this.m_ltPlayingSound[i];
            if (iSound.IsFinish())
            {
                this.m_ltTmpDel.Add(iSound);
            }
        }
        //如果声音播放完毕，则删除此音源
        for (int i = 0; i < this.m_ltTmpDel.Count; i++ )
        {
            WiAudioPlayerSound iSound = this.m_ltTmpDel[i];
            this.m_ltPlayingSound.Remove(iSound);
            this.ReleaseAudioSource(iSound);
        }
        // m_ltTmpDel is emptied so that next frame's collection starts fresh.
        this.m_ltTmpDel.Clear();
    }

    /// <summary>
    /// 得到一个可用音源
    /// </summary>
	/// <returns></returns>
    private WiAudioPlayerSound GetAudioSource()
    {
        WiAudioPlayerSound iSound = null;
        if (this.m_ltIdleSound.Count > 0)
        {
            // Taking index 0 while ReleaseAudioSource appends to the end means the source that has
            // been idle longest is reused first.
            iSound = this.m_ltIdleSound[0];
            this.m_ltIdleSound.RemoveAt(0);
        }
        else
        {
            GameObject iAS = new GameObject("WiPlayingSound");
            // The AudioSource is added before WiAudioPlayerSound, so cacheAudioSource can already
            // find it at the next lines.
            iAS.AddComponent<AudioSource>();
            iSound = iAS.AddComponent<WiAudioPlayerSound>();
            iSound.cacheAudioSource.loop = false;
            iSound.cacheAudioSource.playOnAwake = false;

            // Parenting under the player keeps pooled sources alive along with the
            // DontDestroyOnLoad root.
            iSound.cacheTransform.parent = this.transform;
        }
        // This is needed because released sources were deactivated in ReleaseAudioSource.
        iSound.gameObject.SetActive(true);
        return iSound;
    }

    /// <summary>
    /// 释放一个声音资源
    /// </summary>
	/// <param name="iSound">声音对象</param>
    private void ReleaseAudioSource(WiAudioPlayerSound iSound)
    {
        if (iSound == null)
        {
            return;
        }
        // Removing the clip before the source goes idle drops the reference to the last played
        // AudioClip.
        iSound.Clear();
        iSound.gameObject.SetActive(false);
        this.m_ltIdleSound.Add(iSound);
    }

    /// <summary>
    /// 得到全局唯一声音播放器
    /// </summary>
    public static WiAudioPlayer instance
    {
        get{
            if (WiAudioPlayer.m_iInstance == null)
            {
                // The player is created lazily on first access. DontDestroyOnLoad keeps it, and
                // the pooled sources parented under it, across scene changes.
                GameObject iGO = new GameObject("WiAudioPlayer");
                DontDestroyOnLoad(iGO);
                m_iInstance = iGO.AddComponent<WiAudioPlayer>();
            }
            return WiAudioPlayer.m_iInstance;
        }
    }
}
