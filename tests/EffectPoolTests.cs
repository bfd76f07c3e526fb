/*
 * Tests WiFactory.EffectPool and the effect scripts that end, hide or restart an instance: timed
 * despawn, timed hiding, emitter shutdown, auto-destruct, timed destroy, a timed effect sequence,
 * pose-matched spawning, and the WiAudioPlayer sound pool. Prefabs are registered with
 * Player.AddResource under their own name, and clones are found by name with Player.Find.
 * Assert.Same and Assert.NotSame tell a reused pool instance from a new one. The last test runs
 * three scenarios, each after Player.Reset, showing that a despawn timer from an earlier use does
 * not act on a reused instance.
 */
using Dranenex.Anrufen.Engine;
using UnityEngine;
using Xunit;

public class EffectPoolTests : SceneTest
{
    /// <summary>
    /// Registers the object under its own name so that pool and effect scripts can load it, then
    /// returns it for chaining.
    /// </summary>
    private static GameObject Prefab(GameObject iObj)
    {
        Player.AddResource(iObj.name, iObj);
        return iObj;
    }

    /// <summary>
    /// A pooled effect named "Fx" whose destroyThisTimed_CS returns it after fTime seconds.
    /// </summary>
    private static GameObject TimedFx(float fTime)
    {
        GameObject iObj = new GameObject("Fx");
        iObj.AddComponent<destroyThisTimed_CS>().destroyTime = fTime;
        return Prefab(iObj);
    }

    [Fact]
    public void TimedDespawn_ReturnsToPoolAndRestartsOnReuse()
    {
        StartGame();
        GameObject iPrefab = new GameObject("Fx");
        iPrefab.AddComponent<destroyThisTimed_CS>().destroyTime = 1f;
        iPrefab.AddComponent<ParticleSystem>();
        GameObject iGlow = Child(iPrefab, "Glow");
        iGlow.AddComponent<SetVisible>().VisibleTime = 0.25f;
        iGlow.AddComponent<CheckParticle>().emitter = iGlow.AddComponent<ParticleEmitter>();
        // Parented under Holder so that despawn can be seen clearing the parent. iGlow is
        // re-pointed at the instance's own child, which is a different object from the prefab's.
        Transform iFx = WiFactory.EffectPool.Spawn(Prefab(iPrefab).transform);
        iFx.parent = new GameObject("Holder").transform;
        iGlow = iFx.GetChild(0).gameObject;
        // At 0.6 s Glow has passed its 0.25 s VisibleTime. The five particles emitted next must be
        // gone once the 1 s destroyTime despawns the instance, by 1.2 s.
        Run(0.6f);
        Assert.False(iGlow.activeSelf);
        iFx.particleSystem.Emit(5);
        Run(0.6f);
        Assert.False(iFx.gameObject.activeSelf);
        Assert.Null(iFx.parent);
        Assert.Equal(0, iFx.particleSystem.particleCount);
        // Spawning again returns this instance and restarts its parts: Glow shows and emits again,
        // and 0.5 s later it hides, its 0.25 s timer having restarted.
        Assert.Same(iFx, WiFactory.EffectPool.Spawn(iPrefab.transform));
        Assert.True(iGlow.activeSelf);
        Assert.True(iGlow.GetComponent<ParticleEmitter>().emit);
        Run(0.5f);
        Assert.False(iGlow.activeSelf);
        // An instance deactivated by hand, without a despawn, is handed out again too.
        iFx.gameObject.SetActive(false);
        Assert.Same(iFx, WiFactory.EffectPool.Spawn(iPrefab.transform));
    }

    [Fact]
    public void EffectSequence_SpawnsEachAfterItsWaitAtItsPositionAndScales()
    {
        StartGame();
        // Spark waits 0.3 s and Ring 0.5 s. Each appears at its point's position with uniform
        // localScale 2 and 3 respectively, while the prefab's own scale stays one.
        EffectTime iSeq = Add<EffectTime>("Seq");
        Transform iAt1 = Child(iSeq.gameObject, "At1").transform;
        Transform iAt2 = Child(iSeq.gameObject, "At2").transform;
        iAt1.position = new Vector3(1f, 0f, 0f);
        iAt2.position = new Vector3(0f, 0f, 2f);
        iSeq.effect = new GameObject[] { Prefab(new GameObject("Spark")), Prefab(new GameObject("Ring")) };
        iSeq.effectTime = new float[] { 0.3f, 0.5f };
        iSeq.effectPosition = new Transform[] { iAt1, iAt2 };
        iSeq.scale = new float[] { 2f, 3f };
        // Nothing exists at 0.3 s. By 0.5 s Spark exists but Ring does not; by 1 s Ring exists.
        Run(0.3f);
        Assert.Null(Player.Find("Spark(Clone)"));
        Run(0.2f);
        Near(iAt1.position, Player.Find("Spark(Clone)").transform.position);
        Near(Vector3.one * 2f, Player.Find("Spark(Clone)").transform.localScale);
        Near(Vector3.one, iSeq.effect[0].transform.localScale);
        Assert.Null(Player.Find("Ring(Clone)"));
        Run(0.5f);
        Near(iAt2.position, Player.Find("Ring(Clone)").transform.position);
        Near(Vector3.one * 3f, Player.Find("Ring(Clone)").transform.localScale);
    }

    [Fact]
    public void SpawnAtPose_InsSacredOnStartAnimationEventOnClipEvent()
    {
        StartGame();
        GameObject iHero = new GameObject("Hero");
        iHero.transform.position = new Vector3(2f, 0f, 3f);
        // A yaw of 90° turns forward (0, 0, 1) into (1, 0, 0), the way both clones must face from
        // the hero's position.
        iHero.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        iHero.AddComponent<Ins_Sacred>().sacred = Prefab(new GameObject("Halo"));
        iHero.AddComponent<Animation_Event>().effect = Prefab(new GameObject("Bolt"));
        Animation iAnim = iHero.AddComponent<Animation>();
        // Ins_Sacred spawns Halo at start, so it exists at 0.1 s. Animation_Event spawns Bolt from
        // the event at 0.25 s, so Bolt is absent at 0.1 s and present at 0.4 s.
        iAnim.AddClip(Clip("Cast", 1f, new AnimationEvent { functionName = "PlayEffect", time = 0.25f }), "Cast");
        iAnim.Play("Cast");
        Vector3 v3Face = iHero.transform.rotation * Vector3.forward;
        Run(0.1f);
        Transform iHalo = Player.Find("Halo(Clone)").transform;
        Near(iHero.transform.position, iHalo.position);
        Near(v3Face, iHalo.rotation * Vector3.forward);
        Assert.Null(Player.Find("Bolt(Clone)"));
        Run(0.3f);
        Transform iBolt = Player.Find("Bolt(Clone)").transform;
        Near(iHero.transform.position, iBolt.position);
        Near(v3Face, iBolt.rotation * Vector3.forward);
    }

    [Fact]
    public void HideAfter_SetVisibleHidesItsObjectAfterVisibleTime()
    {
        // VisibleTime 0.5: still shown at 0.4 s, hidden by 0.7 s.
        SetVisible iVisible = Add<SetVisible>("Glow");
        iVisible.VisibleTime = 0.5f;
        Run(0.4f);
        Assert.True(iVisible.gameObject.activeSelf);
        Run(0.3f);
        Assert.False(iVisible.gameObject.activeSelf);
    }

    [Fact]
    public void EmissionOff_CheckParticleStopsEmitterOnceNoParticleIsAlive()
    {
        // While particles live, emit stays on; once they are cleared, it is off within 0.1 s.
        CheckParticle iCheck = Add<CheckParticle>("Smoke");
        iCheck.emitter = iCheck.gameObject.AddComponent<ParticleEmitter>();
        iCheck.emitter.Emit(3);
        Run(0.2f);
        Assert.True(iCheck.emitter.emit);
        iCheck.emitter.ClearParticles();
        Run(0.1f);
        Assert.False(iCheck.emitter.emit);
    }

    [Fact]
    public void AutoDestruct_DestroysObjectOnceAllItsParticleSystemsDie()
    {
        // Stopping the root system alone leaves the object; stopping Sub as well destroys it.
        CFX_AutoDestructShuriken iAuto = Add<CFX_AutoDestructShuriken>("Shuriken");
        ParticleSystem iSub = Child(iAuto.gameObject, "Sub").AddComponent<ParticleSystem>();
        iAuto.particleSystem.Stop();
        Run(0.2f);
        Assert.NotNull(Player.Find("Shuriken"));
        iSub.Stop();
        Run(0.1f);
        Assert.Null(Player.Find("Shuriken"));
    }

    [Fact]
    public void DestroyAfter_DestroysObjectAfterDestroyTime()
    {
        // destroyTime 0.5: present at 0.4 s, gone by 0.7 s.
        Add<destroyThisTimed>("Flash").destroyTime = 0.5f;
        Run(0.4f);
        Assert.NotNull(Player.Find("Flash"));
        Run(0.3f);
        Assert.Null(Player.Find("Flash"));
    }

    [Fact]
    public void SoundPool_PlaysAtPositionAndReusesSourceOnceClipEnded()
    {
        // 22050 samples at 44100 Hz make a 0.5 s clip. At 0.3 s the first source still plays, so
        // the second call adds a second child. By 0.7 s the first has ended and is inactive, and
        // the third call reuses it at the new position. The second source, started at 0.3 s, still
        // has 0.1 s left.
        AudioClip iClip = AudioClip.Create("Hit", 22050, 1, 44100, false);
        Transform iAt = new GameObject("At").transform;
        iAt.position = new Vector3(1f, 2f, 3f);
        WiAudioPlayer.instance.PlaySound(iClip, iAt);
        AudioSource iSource = Player.Find("WiPlayingSound").GetComponent<AudioSource>();
        Near(iAt.position, iSource.transform.position);
        Run(0.3f);
        Assert.True(iSource.isPlaying);
        WiAudioPlayer.instance.PlaySound(iClip, iAt);
        Assert.Equal(2, WiAudioPlayer.instance.transform.childCount);
        Run(0.4f);
        Assert.False(iSource.gameObject.activeSelf);
        iAt.position = Vector3.zero;
        WiAudioPlayer.instance.PlaySound(iClip, iAt);
        Assert.True(iSource.isPlaying);
        Near(Vector3.zero, iSource.transform.position);
        Assert.Equal(2, WiAudioPlayer.instance.transform.childCount);
    }

    [Fact]
    public void DestroyThisTimedCS_DespawnAlreadyDoneIsNotDoneTwice()
    {
        // Scenario one. The instance despawns by 1.2 s and is reused; one more second brings it to
        // its new destroyTime, and it is handed out again. The parent survives the final 0.1 s, so
        // no second despawn strips it.
        StartGame();
        Transform iPrefab = TimedFx(1f).transform;
        Transform iHolder = new GameObject("Holder").transform;
        Transform iFx = WiFactory.EffectPool.Spawn(iPrefab);
        Run(1.2f);
        Assert.Same(iFx, WiFactory.EffectPool.Spawn(iPrefab));
        Run(1f);
        Assert.Same(iFx, WiFactory.EffectPool.Spawn(iPrefab));
        iFx.parent = iHolder;
        Run(0.1f);
        Assert.Same(iHolder, iFx.parent);

        // Scenario two. Reused at 1 s, the instance is still busy 0.3 s later, so the pool makes a
        // new one.
        Player.Reset();
        StartGame();
        iPrefab = TimedFx(1f).transform;
        iFx = WiFactory.EffectPool.Spawn(iPrefab);
        Run(1f);
        Assert.Same(iFx, WiFactory.EffectPool.Spawn(iPrefab));
        Run(0.3f);
        Assert.NotSame(iFx, WiFactory.EffectPool.Spawn(iPrefab));

        // Scenario three. Deactivated by hand at 0.3 s and reused at 0.5 s, the instance is still
        // busy at 1.2 s. That is past its first timer's 1 s end, so that timer did not despawn it.
        Player.Reset();
        StartGame();
        iPrefab = TimedFx(1f).transform;
        iFx = WiFactory.EffectPool.Spawn(iPrefab);
        Run(0.3f);
        iFx.gameObject.SetActive(false);
        Run(0.2f);
        Assert.Same(iFx, WiFactory.EffectPool.Spawn(iPrefab));
        Run(0.7f);
        Assert.NotSame(iFx, WiFactory.EffectPool.Spawn(iPrefab));
    }
}
