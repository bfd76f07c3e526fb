/*
 * Tests how animation events reach game scripts. The UnityPart maps engine-side interfaces to
 * their scripts. A quality level switches renderers and emitters. Events such as PlayAni,
 * PlayEffect and ShakeCamera drive clips, spawned effects and the main camera. Several tests build
 * a rig with Rig, where a Cast clip on the actor fires one event whose string argument names a
 * Transform by a dotted path from the actor, then run the scene and inspect the Body animation.
 * Argument strings are fields joined by '|': path, action, loop mode and fade for PlayAni, and
 * path and resource path for PlayEffect.
 */
using UnityEngine;
using Xunit;
using Dranenex.Anrufen.Engine;
using Dranenex.Anrufen.UnityPart;

public class AnimationEventTests : SceneTest
{
    /// <summary>
    /// Builds Actor, holding the proxy and a playing Cast clip whose single event calls strFunction
    /// with strArg, with the hierarchy Actor/Root/Body below it; Body holds Attack and Idle. The
    /// Body animation is returned, and "Root.Body" in an argument resolves to it. Rig(null, null)
    /// serves where only the hierarchy and proxy are needed.
    /// </summary>
    private static Animation Rig(string strFunction, string strArg)
    {
        GameObject iObj = new GameObject("Actor");
        iObj.AddComponent<WiAniEventProxy>();
        Animation iBody = Child(Child(iObj, "Root"), "Body").AddComponent<Animation>();
        iBody.AddClip(Clip("Attack", 1f), "Attack");
        iBody.AddClip(Clip("Idle", 1f), "Idle");
        Animation iAni = iObj.AddComponent<Animation>();
        iAni.AddClip(Clip("Cast", 1f, new AnimationEvent { functionName = strFunction, stringParameter = strArg }), "Cast");
        iAni.Play("Cast");
        return iBody;
    }

    /// <summary>
    /// Reads the private m_bPlaying flag of one clip's state, so a test checks that clip rather
    /// than the Animation as a whole.
    /// </summary>
    private static bool Playing(Animation iAni, string strClip)
    {
        return Field<bool>(iAni[strClip], "m_bPlaying");
    }

    [Fact]
    public void ComponentByInterface_GivesMappedScriptOrNull()
    {
        UnityPart iPart = new UnityPart();
        GameObject iEmpty = new GameObject("Empty");
        // Each interface must map to exactly the script TS. A lookup from the GameObject or from
        // its Transform returns the same instance. An object without the script gives null, and
        // GetComponents then gives null rather than an empty array.
        void Check<TI, TS>() where TI : class, IComBase
        {
            GameObject iObj = new GameObject(typeof(TS).Name);
            TI iAdded = iPart.AddComponent<TI>(iObj);
            Assert.IsType<TS>(iAdded);
            Assert.Same(iAdded, iPart.GetComponent<TI>(iObj));
            Assert.Same(iAdded, iPart.GetComponent<TI>(iObj.transform));
            Assert.Same(iAdded, Assert.Single(iPart.GetComponents<TI>(iObj)));
            Assert.Null(iPart.GetComponent<TI>(iEmpty));
            Assert.Null(iPart.GetComponent<TI>(iEmpty.transform));
            Assert.Null(iPart.GetComponents<TI>(iEmpty));
        }
        Check<IComAniEventProxy, WiAniEventProxy>();
        Check<IComAttachment, WiAttachment>();
        Check<IComChangeAnimationAttachment, WiChangeAnimationAttachment>();
        Check<ICompSceneBuildingStatus, WiSceneBuildingStatus>();
        Check<IComRpgSpriteTemplate, WiRpgSpriteTemplate>();
        Check<IComRpgSkillTemplate, WiRpgSkillTemplate>();
        Check<IComRpgDeadScript, WiRpgDeadScript>();
        Check<IComSpriteAttachmentAndRender, WiSpriteAttachmentAndRender>();
        Check<ICompUnityPartDestroyTime, destroyThisTimed_CS>();
        Check<IComAudioManager, WiAudioManager>();
        Check<IComRpgEvent, RpgEvent>();
        Check<IComUI3DModelBG, UI3DModelBG>();

        // The interfaces expose the scripts' fields under their own names: for example, nSpriteId
        // 7 reads back as SpriteId 7 and nIndex 9 as index 9.
        GameObject iTpl = new GameObject("Template");
        iTpl.AddComponent<WiRpgSpriteTemplate>().nSpriteId = 7;
        iTpl.AddComponent<WiRpgSkillTemplate>().nSkillSn = 8;
        iTpl.AddComponent<WiRpgDeadScript>().strAniName = "Die";
        iTpl.AddComponent<WiChangeAnimationAttachment>().nIndex = 9;
        Assert.Equal(7, iPart.GetComponent<IComRpgSpriteTemplate>(iTpl).SpriteId);
        Assert.Equal(8, iPart.GetComponent<IComRpgSkillTemplate>(iTpl).SkillSn);
        Assert.Equal("Die", iPart.GetComponent<IComRpgDeadScript>(iTpl).AniName);
        Assert.Equal(9, iPart.GetComponent<IComChangeAnimationAttachment>(iTpl).index);
    }

    [Fact]
    public void Quality_SwitchesEveryConfigsRenderersAndEmitters()
    {
        // Two configs, each with one renderer and one emitter; the loop shows that ELow disables
        // and EHigh enables both on every config.
        WiQualityConfig[] iConfigs = { Add<WiQualityConfig>("A"), Add<WiQualityConfig>("B") };
        foreach (WiQualityConfig iConfig in iConfigs)
        {
            iConfig.Renderers = new[] { iConfig.gameObject.AddComponent<Renderer>() };
            iConfig.ParticleEmitters = new[] { iConfig.gameObject.AddComponent<ParticleEmitter>() };
        }
        UnityPart iPart = new UnityPart();
        foreach (bool bHigh in new[] { false, true })
        {
            iPart.SetQualityConfigLevel(bHigh ? TQualityConfigLevel.EHigh : TQualityConfigLevel.ELow);
            foreach (WiQualityConfig iConfig in iConfigs)
            {
                Assert.Equal(bHigh, iConfig.Renderers[0].enabled);
                Assert.Equal(bHigh, iConfig.ParticleEmitters[0].enabled);
            }
        }

        // A config added while the level is low, and activated later, comes up with its renderer
        // disabled, so the level is kept past the call and applied to configs that appear
        // afterwards. The test ends by setting it back to high.
        iPart.SetQualityConfigLevel(TQualityConfigLevel.ELow);
        GameObject iLate = new GameObject("Late");
        iLate.SetActive(false);
        WiQualityConfig iLateConfig = iLate.AddComponent<WiQualityConfig>();
        iLateConfig.Renderers = new[] { iLate.AddComponent<Renderer>() };
        iLate.SetActive(true);
        Assert.False(iLateConfig.Renderers[0].enabled);
        iPart.SetQualityConfigLevel(TQualityConfigLevel.EHigh);
    }

    [Fact]
    public void EventArguments_WriteAndReadPathActionLoopFade()
    {
        Transform iBody = Rig(null, null).transform;
        IComAniEventProxy iProxy = iBody.parent.parent.GetComponent<WiAniEventProxy>();
        AnimationEvent iEvent = new AnimationEvent();
        // The target is written as its dotted path from the proxy's object (Actor to Root to Body
        // gives "Root.Body"), then action, loop mode and fade, with 0.3 printing as "0.3". Get
        // parses the same fields back and resolves the path to the very same Transform.
        iProxy.SetPlayAniArgument(iEvent, iBody, "Attack", "Loop", 0.3f);
        Assert.Equal("Root.Body|Attack|Loop|0.3", iEvent.stringParameter);
        Transform iTarget = null;
        string strAction = null, strLoop = null, strPath = null;
        float fFade = 0f;
        iProxy.GetPlayAniArgument(iEvent, ref iTarget, ref strAction, ref strLoop, ref fFade);
        Assert.Same(iBody, iTarget);
        Assert.Equal(("Attack", "Loop", 0.3f), (strAction, strLoop, fFade));

        // Effect arguments have two fields, the target path and the resource path; the reused
        // iEvent shows that Set replaces the whole string.
        iProxy.SetPlayEffectArgument(iEvent, iBody, "fx/Hit");
        Assert.Equal("Root.Body|fx/Hit", iEvent.stringParameter);
        iTarget = null;
        iProxy.GetPlayEffectArgument(iEvent, ref iTarget, ref strPath);
        Assert.Same(iBody, iTarget);
        Assert.Equal("fx/Hit", strPath);
    }

    [Fact]
    public void PlayAni_CrossFadesNamedClipOnChildWithWrapMode()
    {
        // Cast's event cross-fades Body to Attack over 0.3 s with loop mode "Loop". At 0.2 s
        // Attack plays, Idle, started first, does not, and the clip's wrap mode has been set from
        // the string.
        Animation iBody = Rig("PlayAni", "Root.Body|Attack|Loop|0.3");
        iBody.Play("Idle");
        Run(0.2f);
        Assert.True(Playing(iBody, "Attack"));
        Assert.False(Playing(iBody, "Idle"));
        Assert.Equal(WrapMode.Loop, iBody.GetClip("Attack").wrapMode);
    }

    [Fact]
    public void PlayEffect_SpawnsLoadedEffectAtTargetOriginAndSilencesIt()
    {
        StartGame();
        // The prefab is registered as "fx/Hit" at (5, 5, 5) with a sound child. Body lies at
        // Root's origin, so moving Root to (1, 2, 3) puts Body's origin there too.
        GameObject iPrefab = new GameObject("Hit");
        iPrefab.transform.position = new Vector3(5f, 5f, 5f);
        iPrefab.AddComponent<WiAudioManager>();
        GameObject iVoice = Child(iPrefab, "Voice");
        iVoice.AddComponent<AudioSource>().clip = AudioClip.Create("Bang", 44100, 1, 44100, false);
        Player.AddResource("fx/Hit", iPrefab);
        Animation iBody = Rig("PlayEffect", "Root.Body|fx/Hit");
        Animation iNone = Rig("PlayEffect", "Root.Body|fx/None");
        iBody.transform.parent.position = new Vector3(1f, 2f, 3f);
        // Sound is turned off through a static flag only for the run and restored in finally, so a
        // throw from Run cannot leave it off.
        WiTools.ENABLE_SOUND = false;
        try
        {
            Run(0.3f);
        }
        finally
        {
            WiTools.ENABLE_SOUND = true;
        }
        // A single clone, named "Hit(Clone)", becomes a child of Body and sits at Body's origin
        // rather than the prefab's (5, 5, 5), with its sound not playing. The "fx/None" event,
        // which has no resource, adds nothing.
        Transform iFx = Assert.Single(iBody.GetComponentsInChildren<WiAudioManager>()).transform;
        Assert.Equal("Hit(Clone)", iFx.name);
        Assert.Same(iBody.transform, iFx.parent);
        Near(new Vector3(1f, 2f, 3f), iFx.position);
        Assert.False(iFx.GetComponentInChildren<AudioSource>().isPlaying);
        Assert.Equal(0, iNone.transform.childCount);
    }

    [Fact]
    public void BuildingAndEvent_StatusShakeCameraAndEventParts()
    {
        // The camera is tagged MainCamera and owns camera02_anim; the ShakeCamera event from the
        // building's Open clip must start that clip.
        GameObject iCam = new GameObject("Cam");
        iCam.tag = "MainCamera";
        iCam.AddComponent<Camera>();
        Animation iCamAni = iCam.AddComponent<Animation>();
        iCamAni.AddClip(Clip("camera02_anim", 1f), "camera02_anim");
        GameObject iBuilding = new GameObject("Building");
        UnityPart iPart = new UnityPart();
        // Adding through the interface gives a WiSceneBuildingStatus. Its type is writable, and
        // its index reads the script's nId, 4 here.
        ICompSceneBuildingStatus iStatus = iPart.AddComponent<ICompSceneBuildingStatus>(iBuilding);
        ((WiSceneBuildingStatus)iStatus).nId = 4;
        iStatus.type = 1;
        Assert.Equal((1, 4), (iStatus.type, iStatus.index));
        Animation iAni = iBuilding.AddComponent<Animation>();
        iAni.AddClip(Clip("Open", 1f, new AnimationEvent { functionName = "ShakeCamera" }), "Open");
        iAni.Play("Open");
        Run(0.2f);
        Assert.True(Playing(iCamAni, "camera02_anim"));

        // RpgEvent's interface exposes three things: the Animation on its own object, the cameras
        // of its children (here only Shot's), and m_iPlayerAttachemnt.
        GameObject iEvent = new GameObject("Event");
        Animation iEventAni = iEvent.AddComponent<Animation>();
        Camera iShot = Child(iEvent, "Shot").AddComponent<Camera>();
        RpgEvent iRpg = iEvent.AddComponent<RpgEvent>();
        iRpg.m_iPlayerAttachemnt = Child(iEvent, "Seat").transform;
        IComRpgEvent iRpgEvent = iPart.GetComponent<IComRpgEvent>(iEvent);
        Assert.Same(iEventAni, iRpgEvent.cacheAnimation);
        Assert.Same(iShot, Assert.Single(iRpgEvent.cameras));
        Assert.Same(iRpg.m_iPlayerAttachemnt, iRpgEvent.playerAttachment);
    }

    [Fact]
    public void AniEventFaults_MissingFadeUnresolvedPathUnknownWrapMode()
    {
        // Three faulty arguments. A missing fade field still plays Attack. A path that finds no
        // child plays nothing. The unknown loop mode "Sometimes" sets wrapMode to Default,
        // although the clip was set to Loop first.
        Animation iNoFade = Rig("PlayAni", "Root.Body|Attack|Loop");
        Animation iLost = Rig("PlayAni", "Root.None|Attack|Loop|0");
        Animation iOdd = Rig("PlayAni", "Root.Body|Attack|Sometimes|0");
        iOdd.GetClip("Attack").wrapMode = WrapMode.Loop;
        Run(0.2f);
        Assert.True(Playing(iNoFade, "Attack"));
        Assert.False(iLost.isPlaying);
        Assert.True(Playing(iOdd, "Attack"));
        Assert.Equal(WrapMode.Default, iOdd.GetClip("Attack").wrapMode);

        // With only an unresolved path, the target becomes null, and action, loop and fade keep
        // their earlier values.
        AniEventBaseHandler iHandler = iLost.transform.parent.parent.GetComponent<WiAniEventProxy>();
        Transform iTarget = iLost.transform;
        string strAction = "a", strLoop = "l";
        float fFade = 5f;
        iHandler.GetPlayAniArgument(new AnimationEvent { stringParameter = "Root.None" }, ref iTarget, ref strAction, ref strLoop, ref fFade);
        Assert.Null(iTarget);
        Assert.Equal(("a", "l", 5f), (strAction, strLoop, fFade));
    }
}
