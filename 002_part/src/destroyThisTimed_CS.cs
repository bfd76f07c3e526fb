/*
 * Returns a pooled effect object to WiFactory.EffectPool after destroyTime and resets it between
 * uses. Start and OnSpawned each hand the object to the pool's Despawn with destroyTime. OnSpawned
 * also restarts emitters and helper components on the object and, through CheckChild, on every
 * descendant. OnDespawned detaches the object and clears its cached particles. m_bActive is set by
 * Start and OnSpawned and cleared by OnDespawned. It lets OnDisable despawn a live effect right
 * away, with the particle reset deferred one frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Dranenex.Anrufen.Engine;
using Dranenex.Anrufen.UnityPart;

public class destroyThisTimed_CS : MonoBehaviour, ICompUnityPartDestroyTime
{
    /// <summary>
    /// 特效
    /// </summary>
    private ParticleSystem[] particleSystems = null;

    /// <summary>
    /// Legacy emitters are cached alongside particle systems so that OnDespawned can clear both
    /// kinds.
    /// </summary>
    private ParticleEmitter[] particleEmitters = null;
	
	/// <summary>
	/// 持续时间
	/// </summary>
	public float 	destroyTime = 5.0f;

    /// <summary>
    /// 是否处于激活中
    /// </summary>
    private bool    m_bActive = false;

    public void SetDestoryTime( float nTime )
    {
        // The new value only affects the next Despawn call made in Start or OnSpawned.
        this.destroyTime = nTime;
    }

    public float GetDestoryTime()
    {
        return this.destroyTime;
    }
	
    // Use this for initialization
    public void Start()
    {
        // Without a pool, nothing in this class schedules removal of the object.
        if (null != WiFactory.EffectPool)
        {
            WiFactory.EffectPool.Despawn(base.gameObject.transform, destroyTime);
        }
        // These are cached once, in Start. GetComponentsInChildren skips inactive children by
        // default, so particles under children that are inactive at that moment are not cleared
        // later.
        particleSystems = base.GetComponentsInChildren<ParticleSystem>();
        particleEmitters = base.GetComponentsInChildren<ParticleEmitter>();

        this.m_bActive = true;
    }
	
	// Update is called once per frame
    public void Update()
    {
	
    }

    public void OnDespawned()
    {
        // Detaching means the pooled object no longer stays under its previous owner.
        this.transform.parent = null;

        if (null != particleSystems)
        {
            for (int i = 0; i < particleSystems.Length; ++i)
            {
                var particle = particleSystems[i];

                particle.Clear();
            }
        }

        if (null != particleEmitters)
        {
            for (int i = 0; i < particleEmitters.Length; ++i)
            {
                var particle = particleEmitters[i];

                particle.ClearParticles();
            }
        }

        // Clearing the flag stops a later OnDisable from despawning an object that is already back
        // in the pool.
        this.m_bActive = false;

    }

    public void OnSpawned()
    {
        if (null != WiFactory.EffectPool)
        {
            // The timed despawn is re-armed on each spawn because Start runs only once for a
            // reused object.
            WiFactory.EffectPool.Despawn(base.transform, destroyTime);
        }

        CheckParticle checkParticle = gameObject.GetComponent<CheckParticle>();
        if (null != checkParticle)
        {
            checkParticle.emitter.emit = true;
        }

        EffectTime effectTime = gameObject.GetComponent<EffectTime>();
        if (null != effectTime)
        {
            effectTime.Start();
        }

        Ins_Sacred skill = gameObject.GetComponent<Ins_Sacred>();
        if (null != skill)
        {
            skill.Start();
        }
        if (transform.childCount > 0)
        {
            CheckChild(transform);
        }

        this.m_bActive = true;
    }

    /// <summary>
    /// This walks the tree depth-first, reactivating each descendant and restarting its SetVisible,
    /// CheckParticle emitter and EffectTime before moving on to that child's own children.
    /// </summary>
    public void CheckChild(Transform trans)
    {
        if (trans.childCount > 0)
        {
            for (int i = 0; i < trans.childCount; i++)
            {
                trans.GetChild(i).gameObject.SetActive(true);
                SetVisible visible = trans.GetChild(i).gameObject.GetComponent<SetVisible>();
                if (null != visible)
                {
                    visible.Start();
                }

                CheckParticle checkParticle = trans.GetChild(i).gameObject.GetComponent<CheckParticle>();
                if (null != checkParticle)
                {
                    checkParticle.emitter.emit = true;
                }

                EffectTime effectTime = trans.GetChild(i).gameObject.GetComponent<EffectTime>();
                if (null != effectTime)
                {
                    effectTime.Start();
                }

                CheckChild(trans.GetChild(i));
            }
        }
    }

    /// <summary>
    /// 屏蔽掉的节点
    /// </summary>
    public void OnDisable()
    {
        // Only an effect currently marked active is sent back to the pool when it is disabled.
        if (m_bActive && null != WiFactory.EffectPool)
        {
            WiFactory.EffectPool.Despawn(gameObject.transform);
            // The coroutine runs OnDespawned one frame later instead of calling it during
            // OnDisable.
            CoroutineManager.Start(CallOnUnspawnNextFrame());
        }
    }

    /// <summary>
    /// CallOnUnspawnNextFrame
    /// </summary>
    /// <returns></returns>
    private System.Collections.IEnumerator CallOnUnspawnNextFrame()
    {
        yield return null;
        OnDespawned();
    }
}
