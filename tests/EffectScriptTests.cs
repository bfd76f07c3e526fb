/*
 * Drives single effect scripts by frames and seconds and checks what they leave behind. The checks
 * cover sprite-sheet cells, UV offsets, turns and moves, facing cameras, trail alpha, emission
 * ramps, buff spins, clip speed, clip events that spawn or destroy objects, and the limb lookup of
 * WiSpriteAttachmentAndRender. Scripts that need a material get a Renderer through Fx. Clips come
 * from Animated and Ev. Rotations are compared through Facing, which checks only where the forward
 * axis points.
 */
using System;
using System.Collections.Generic;
using Dranenex.Anrufen.Engine;
using UnityEngine;
using Xunit;
using LimbInfo = WiSpriteAttachmentAndRender.LimbMonsterInfo;
using Style = SpriteFrameAnimationBase.Style;

public class EffectScriptTests : SceneTest
{
    /// <summary>
    /// Adds a Renderer first, so the script has a material to change.
    /// </summary>
    private static T Fx<T>(string strName) where T : Component
    {
        return Add<Renderer>(strName).gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Only the forward direction is compared, so a roll about it goes unchecked.
    /// </summary>
    private static void Facing(Vector3 v3Forward, Transform iTransform)
    {
        Near(v3Forward, iTransform.rotation * Vector3.forward);
    }

    /// <summary>
    /// Adds the clip under its own name without playing it; the object is named after the clip too.
    /// </summary>
    private static Animation Animated(string strClip, float fLength, params AnimationEvent[] iEvents)
    {
        Animation iAnimation = Add<Animation>(strClip);
        iAnimation.AddClip(Clip(strClip, fLength, iEvents), strClip);
        return iAnimation;
    }

    private static AnimationEvent Ev(string strFunction, float fTime, int nParameter = 0, string strParameter = null)
    {
        return new AnimationEvent { functionName = strFunction, time = fTime, intParameter = nParameter, stringParameter = strParameter };
    }

    /// <summary>
    /// A 2 by 2 sheet, so cells 0 to 3, with _ainmDeltaTime 0.05 between cells.
    /// </summary>
    private static ChangeSpriteUVAnim Sheet(Style eStyle)
    {
        ChangeSpriteUVAnim iAnim = Fx<ChangeSpriteUVAnim>("Sheet");
        iAnim.countX = 2;
        iAnim.countY = 2;
        iAnim._style = eStyle;
        iAnim._ainmDeltaTime = 0.05f;
        return iAnim;
    }

    // "-": no cell drawn; x wraps as the texture repeats.
    private static string Frames(ChangeSpriteUVAnim iAnim, int nFrames)
    {
        Material iMaterial = iAnim.renderer.material;
        string strCells = "";
        // Each character is one Player.Step(FRAME). The offset is set to (-1, 1) first, so a value
        // still negative afterwards means nothing was written. Otherwise the cell is x % 1 * 2 - y
        // * 4: for example, (0.5, -0.5) gives 1 + 2 = 3.
        for (int i = 0; i < nFrames; i++)
        {
            iMaterial.mainTextureOffset = new Vector2(-1, 1);
            Player.Step(FRAME);
            Vector2 v2 = iMaterial.mainTextureOffset;
            strCells += v2.x < 0 ? "-" : Math.Round(v2.x % 1 * 2 - v2.y * 4).ToString();
        }
        return strCells;
    }

    [Fact]
    public void SpriteFrames_ShowCellsInOrderAndStopAndPlay()
    {
        // Loop goes 0, 1, 2, 3, then 0 again. Stop leaves the offset unwritten, and Play starts
        // over at cell 0.
        ChangeSpriteUVAnim iAnim = Sheet(Style.Loop);
        Assert.Equal("01230", Frames(iAnim, 5));
        iAnim.Stop();
        Assert.Equal("--", Frames(iAnim, 2));
        iAnim.Play();
        Assert.Equal("0", Frames(iAnim, 1));
    }

    [Fact]
    public void SpriteFrames_OnceStopsPastEndAndPingPongDrawsTheCellItTurnsTo()
    {
        // Once draws each cell once and then nothing. PingPong turns at cell 3 and draws 2 next,
        // not 3 again.
        Assert.Equal("0123--", Frames(Sheet(Style.Once), 6));
        Assert.Equal("012321", Frames(Sheet(Style.PingPong), 6));
        // Play after one step restarts a ping-pong at cell 0, going forward.
        ChangeSpriteUVAnim iPingPong = Sheet(Style.PingPong);
        Player.Step(FRAME);
        iPingPong.Play();
        Assert.Equal("0123210123", Frames(iPingPong, 10));
    }

    [Fact]
    public void ScrollUv_ScrollsMainTextureWithTimeAndTurns()
    {
        // After one second, AnimationScrollTexture, with no field set, is at (0, -0.25). OffserUV
        // with scrollSpeedX 1 is at (1, 0), and StartOffserUV starting from 0.5 is at (1.4, 0).
        // OffserUV's RotateY 10 has turned it to a yaw of 100°.
        AnimationScrollTexture iScroll = Fx<AnimationScrollTexture>("Scroll");
        OffserUV iOffset = Fx<OffserUV>("Offset");
        iOffset.scrollSpeedX = 1;
        iOffset.RotateY = 10;
        StartOffserUV iStart = Fx<StartOffserUV>("Start");
        iStart.scrollSpeedX = 1;
        iStart.startShiftingX = 0.5f;
        Run(1f);
        Near(new Vector2(0, -0.25f), iScroll.renderer.material.mainTextureOffset);
        Near(new Vector2(1, 0), iOffset.renderer.material.mainTextureOffset);
        Near(new Vector2(1.4f, 0), iStart.renderer.material.mainTextureOffset);
        Facing(Quaternion.Euler(0, 100, 0) * Vector3.forward, iOffset.transform);
    }

    [Fact]
    public void RotateMove_TurnAndMovePerSecondInSelfSpace()
    {
        // Euler(0, 0, 90) maps local up to (-1, 0, 0), where moveThis ends after one second. A yaw
        // of 90 maps forward to (1, 0, 0), along which MyTransform covers 2 units. SM_rotateThis
        // turns its forward to (0, -1, 0).
        SM_rotateThis iRotate = Add<SM_rotateThis>("Rotate");
        moveThis iMove = Add<moveThis>("Move");
        iMove.transform.rotation = Quaternion.Euler(0, 0, 90);
        MyTransform iForward = Add<MyTransform>("Forward");
        iForward.transform.rotation = Quaternion.Euler(0, 90, 0);
        Run(1f);
        Facing(new Vector3(0, -1, 0), iRotate.transform);
        Near(new Vector3(-1, 0, 0), iMove.transform.position);
        Near(new Vector3(2, 0, 0), iForward.transform.position);
    }

    [Fact]
    public void LookAt_FacesTargetAndCameraOfItsLayer()
    {
        // The camera at z = -5 renders only layer 8. Board is on layer 8, so it must face that
        // camera, not Other, which renders layer 0. Both objects sit at the origin, so facing the
        // camera means forward (0, 0, -1).
        Camera iCamera = Add<Camera>("Camera");
        iCamera.cullingMask = 1 << 8;
        iCamera.transform.position = new Vector3(0, 0, -5);
        CameraLookAtTarget iLook = Add<CameraLookAtTarget>("Look");
        iLook.lookatTarget = iCamera.transform;
        Add<Camera>("Other").cullingMask = 1;
        LookAt_Camera iBoard = Add<LookAt_Camera>("Board");
        iBoard.gameObject.layer = 8;
        Player.Step(FRAME);
        Facing(-Vector3.forward, iLook.transform);
        Facing(-Vector3.forward, iBoard.transform);
    }

    [Fact]
    public void TrailFade_FadesInHoldsAndFadesOut()
    {
        SM_trailFade iFade = Add<SM_trailFade>("Trail");
        iFade.thisTrail = iFade.gameObject.AddComponent<TrailRenderer>();
        iFade.fadeInTime = 0.25f;
        iFade.stayTime = 0.3f;
        iFade.fadeOutTime = 0.5f;
        // Alpha rises 0.4 per step while fading in and falls 0.2 per step while fading out,
        // matching the ratio of fadeInTime 0.25 to fadeOutTime 0.5. It holds at 1 in between and
        // stays at 0 at the end.
        foreach (float fAlpha in new[] { 0.4f, 0.8f, 1, 1, 1, 0.8f, 0.6f, 0.4f, 0.2f, 0, 0 })
        {
            Player.Step(FRAME);
            Assert.Equal(fAlpha, iFade.thisTrail.material.GetColor("_TintColor").a, 3);
        }
    }

    [Fact]
    public void RampDown_EmitsAfterDelayRampsToZeroAndResetsOnSpawn()
    {
        StartGame();
        GameObject iPrefab = new GameObject("Ramp");
        iPrefab.SetActive(false);
        iPrefab.AddComponent<ParticleEmitter>().maxEmission = 20;
        iPrefab.AddComponent<rampDownParticle>().delayTime = 0.25f;
        // The second pass spawns after a Despawn and must show the same sequence: nothing before
        // the 0.25 s delay, the full 20 just after it, then 0. So the ramp resets on spawn.
        for (int i = 0; i < 2; i++)
        {
            Transform iFx = WiFactory.EffectPool.Spawn(iPrefab.transform);
            ParticleEmitter iEmitter = iFx.GetComponent<ParticleEmitter>();
            // Reads 0 while emit is off, so a stopped emitter and a ramped-down one both count as
            // 0.
            Func<float> fnRate = () => iEmitter.emit ? iEmitter.maxEmission : 0;
            Run(0.2f);
            Assert.Equal(0, fnRate());
            Player.Step(FRAME);
            Assert.Equal(20, fnRate(), 3);
            Run(1.5f);
            Assert.Equal(0, fnRate());
            WiFactory.EffectPool.Despawn(iFx);
        }
    }

    [Fact]
    public void BuffDebuff_PlayClipThenSpin()
    {
        // Both clips last 0.45 s, so at 0.3 s they play and nothing has turned. After they end and
        // the rotation is reset, each object turns 50° about y in one second. BuffEffect also sets
        // the _TintColor alpha from myColor, 0.5 here.
        Animation iBuff = Animated("BuffEffect", 0.45f);
        BuffEffect iBuffFx = iBuff.gameObject.AddComponent<BuffEffect>();
        iBuffFx.taget = iBuffFx.colorTaget = iBuff.gameObject;
        iBuff.gameObject.AddComponent<Renderer>();
        iBuffFx.myColor = new Color(1, 0, 0, 0.5f);
        Animation iDebuff = Animated("Debuff", 0.45f);
        DebuffEffect iDebuffFx = iDebuff.gameObject.AddComponent<DebuffEffect>();
        iDebuffFx.taget = iDebuff.gameObject;
        iDebuffFx.anim = iDebuff.GetClip("Debuff");
        Run(0.3f);
        Assert.Equal(0.5f, iBuff.renderer.material.GetColor("_TintColor").a);
        Animation[] iTargets = { iBuff, iDebuff };
        Array.ForEach(iTargets, t => { Assert.True(t.isPlaying); Facing(Vector3.forward, t.transform); });
        Run(0.3f);
        Array.ForEach(iTargets, t => t.transform.rotation = Quaternion.identity);
        Run(1f);
        Array.ForEach(iTargets, t => Facing(Quaternion.Euler(0, 50, 0) * Vector3.forward, t.transform));
    }

    [Fact]
    public void AnimSpeed_SetsSpeedOfFirstClip()
    {
        Animation iAnimation = Animated("Run", 1);
        iAnimation.AddClip(Clip("Idle", 1), "Idle");
        // Only the first name in CharaAnim gets animationSpeed: Run becomes 2 while Idle stays 1.
        AnimationSpeed iSpeed = iAnimation.gameObject.AddComponent<AnimationSpeed>();
        iSpeed.CharaAnim = new[] { "Run", "Idle" };
        iSpeed.animationSpeed = 2;
        Player.Step(FRAME);
        Assert.Equal(2, iAnimation["Run"].speed);
        Assert.Equal(1, iAnimation["Idle"].speed);
    }

    [Fact]
    public void PlayAnimEvent_ActivatesTargetAndPlaysClip()
    {
        Animation iTarget = Animated("Open", 1);
        iTarget.gameObject.SetActive(false);
        // The event at 0.05 s passes "Open". The target starts inactive, so it must have been
        // activated before playing.
        Animation iCaster = Animated("Cast", 1, Ev("PlayAnim", 0.05f, 0, "Open"));
        iCaster.gameObject.AddComponent<PlayAnimEvent>().target = iTarget.gameObject;
        iCaster.Play("Cast");
        Run(0.2f);
        Assert.True(iTarget.gameObject.activeSelf && iTarget.isPlaying);
    }

    [Fact]
    public void EffectEvents_SpawnAtPoseAndPointsAndDestroy()
    {
        // Meteorolite at 0.05 s, ElectricityFunction with 1, 2 and 3, and MyDestroy at 0.45 s all
        // fall within the 0.5 s run.
        Animation iAnimation = Animated("Fall", 1, Ev("Meteorolite", 0.05f), Ev("ElectricityFunction", 0.15f, 1),
            Ev("ElectricityFunction", 0.25f, 2), Ev("ElectricityFunction", 0.35f, 3), Ev("MyDestroy", 0.45f));
        iAnimation.gameObject.AddComponent<ParticleSystem>();
        Effect_AnimationEvent iEvents = iAnimation.gameObject.AddComponent<Effect_AnimationEvent>();
        iEvents.transform.position = new Vector3(0, 4, 0);
        iEvents.transform.rotation = Quaternion.Euler(0, 45, 0);
        Player.AddResource("Boom", iEvents.explode = new GameObject("Boom"));
        Player.AddResource("Spark", iEvents.electricity_effect = new GameObject("Spark"));
        Transform[] iPoints = { iEvents.electricity1 = new GameObject("P1").transform,
            iEvents.electricity2 = new GameObject("P2").transform, iEvents.electricity3 = new GameObject("P3").transform };
        // Points P1 to P3 sit at x = 1, 2 and 3.
        for (int i = 0; i < 3; i++)
        {
            iPoints[i].position = Vector3.right * (i + 1);
        }
        iEvents.myDes1 = new GameObject();
        iAnimation.Play("Fall");
        Run(0.5f);
        // The run must leave the emission rate at 0, Boom at the object's pose, and one Spark
        // clone on each point.
        Assert.Equal(0, iEvents.particleSystem.emissionRate);
        Transform iBoom = Player.Find("Boom(Clone)").transform;
        Near(iEvents.transform.position, iBoom.position);
        Facing(iEvents.transform.rotation * Vector3.forward, iBoom);
        foreach (Transform iPoint in iPoints)
        {
            // Each match is renamed so that the next Find returns another clone; the loop expects
            // the clones in event order.
            GameObject iSpark = Player.Find("Spark(Clone)");
            Near(iPoint.position, iSpark.transform.position);
            iSpark.name = "Seen";
        }
        // Compared with == rather than Assert.Null, because under UnityEngine.Object's == a
        // destroyed object equals null.
        Assert.True(iEvents.myDes1 == null);
    }

    private static LimbInfo Limb(int nIndex)
    {
        // Each limb gets its own Renderer and fresh points, so lookups can be told apart by
        // reference.
        return new LimbInfo { LimbIndex = nIndex, LimbMesh = Add<Renderer>("Limb"), DeadEffectPoint = new GameObject().transform,
            HitAndBuffEffectPoint = new GameObject().transform, LockLimbPoint = new GameObject().transform };
    }

    [Fact]
    public void Limbs_FirstMatchWinsAndBadIndexOrNoLimbsGiveNull()
    {
        WiSpriteAttachmentAndRender iLimbs = Add<WiSpriteAttachmentAndRender>("Limbs");
        Func<int, Component[]> fnLookUp = n => new Component[] { iLimbs.Get_LimbMonsterInfo_Mesh(n), iLimbs.Get_LimbMonsterInfo_DeadEffectPoint(n),
            iLimbs.Get_LimbMonsterInfo_HitAndBuffEffectPoint(n), iLimbs.Get_LimbMonsterInfo_LockLimbPoint(n) };
        // With no list set, GetAllLimbInfo and every lookup give null.
        Assert.Null(iLimbs.GetAllLimbInfo());
        Assert.All(fnLookUp(1), Assert.Null);
        LimbInfo iFirst = Limb(3);
        // Index 3 appears twice, so lookups for 3 must return the first entry's parts.
        // GetAllLimbInfo lists the indices in list order.
        iLimbs.Transform_Limb_List = new List<LimbInfo> { iFirst, Limb(0), Limb(3), Limb(-1) };
        Assert.Equal(new[] { 3, 0, 3, -1 }, iLimbs.GetAllLimbInfo());
        Assert.Equal(new Component[] { iFirst.LimbMesh, iFirst.DeadEffectPoint, iFirst.HitAndBuffEffectPoint, iFirst.LockLimbPoint }, fnLookUp(3));
        // 0 and -1 are in the list yet give null, as does 2, which is not in it.
        foreach (int n in new[] { 0, -1, 2 })
        {
            Assert.All(fnLookUp(n), Assert.Null);
        }
    }
}
