/*
 * Tests how the start-scene Main component boots the game. Each test sets Main's public fields
 * while its object is still inactive, activates it through StartGame and steps the player loop
 * frame by frame. It then checks the global settings and services that boot sets up, the logo
 * delay, the unsupported-device prompt, and the per-frame and input forwarding to the running
 * game. Most checks read the log, static settings, or Main's private game object through
 * reflection.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Dranenex.Anrufen.Config;
using Dranenex.Anrufen.Engine;
using Dranenex.Anrufen.Game;

public class MainTests : SceneTest
{
    /// <summary>
    /// Reads Main's private game field by reflection; it stays null until the logo delay ends or
    /// while the unsupported-device prompt is shown.
    /// </summary>
    private static GameApp App(Main iMain)
    {
        return Field<GameApp>(iMain, "m_aGameApp");
    }

    [Fact]
    public void BootConfig_CopiesSettingsAndStartsServicesAsFlagged()
    {
        // Set before boot so the test can show this preset value survives boot unchanged.
        PublicConst.TALKINGDATA_APPID = "own-id";
        Main iMain = null;
        string strLog = Log(() => iMain = StartGame(m =>
        {
            m.PACKAGE_TYPE = PublicConst.E_PACKAGE_TYPE.ENUM_PACKAGE_TYPE_TEST;
            m.SOURCE_DOWNLOAD_URL_BASE_TEST = "http://test.example/";
            m.BUNDLE_VERSION = "1.2.3";
            m.TESTIN_MODE_ENABLE = true;
            m.PAY_PACKAGE_CHANNEL_ID = "ch7";
            m.ADJUST_APP_TOKEN = "token";
            m.ENABLE_ADJUST = false;
        }));

        Assert.Contains("SystemInfo.deviceModel: Stand-in Device", strLog);
        Assert.Equal("http://test.example/", PublicConst.SOURCE_DOWNLOAD_URL_BASE);
        Assert.Equal("http://test.example/", PublicConst.SOURCE_DOWNLOAD_URL_BASE_BACKUP);
        Assert.Equal("own-id", PublicConst.TALKINGDATA_APPID);
        Assert.Equal("token", PublicConst.ADJUST_APP_TOKEN);
        // Each dotted version part takes two decimal digits, packed from the right: 1.2.3 gives
        // 1*10000 + 2*100 + 3 = 10203.
        Assert.Equal(10203, GameApp.CLIENT_VERSION);
        // The empty app key shows that no Testin key was set, while the channel comes from
        // PAY_PACKAGE_CHANNEL_ID.
        Assert.Contains("Testin crash reporting started, app key '', channel 'ch7'", strLog);
        Assert.Contains("TalkingData session started", strLog);
        Assert.DoesNotContain("Adjust started", strLog);
        Assert.Equal(GameApp.GetInstallPath("ArtResource/"), PackageLoader.Instance.SourcePath);
        Assert.Equal(GameApp.GetPrevLoadResourcePath() + "NGUIResource/", PackageLoader.UIInstance.SourcePath);
        Assert.Equal(GameApp.GetInstallPath("NGUIResource/"), PackageLoader.UIInstance.installResourcePath);
        Assert.Equal(NGuiConst.STR_NGUI_ATLAS_PATH, GuiManage.AtlasPath);
        Assert.Equal(NGuiConst.STR_NGUI_TEXTURE_PATH, GuiManage.TexturePath);
        Assert.Same(iMain.gameObject, UICamera.fallThrough);
        // Without the special graphics vendor, no clear-screen camera is made.
        Assert.Null(Player.Find("ClearScreenCamera"));
    }

    [Fact]
    public void BootConfig_NormalPackageKeepsItsBasesAndVersionPartsPackFromTheRight()
    {
        StartGame(m =>
        {
            m.SOURCE_DOWNLOAD_URL_BASE = "http://main.example/";
            m.SOURCE_DOWNLOAD_URL_BASE_BACKUP = "http://backup.example/";
            // A non-numeric part counts as zero, so 1.x.3 gives 10000 + 0 + 3 = 10003.
            m.BUNDLE_VERSION = "1.x.3";
        });
        Assert.Equal("http://main.example/", PublicConst.SOURCE_DOWNLOAD_URL_BASE);
        Assert.Equal("http://backup.example/", PublicConst.SOURCE_DOWNLOAD_URL_BASE_BACKUP);
        Assert.Equal(10003, GameApp.CLIENT_VERSION);

        StartGame(m => m.BUNDLE_VERSION = "2.5");
        // With only two parts, 2.5 gives 2*100 + 5 = 205, so the last part always takes the lowest
        // two digits.
        Assert.Equal(205, GameApp.CLIENT_VERSION);
        StartGame();
        // Without a BUNDLE_VERSION, the client version is 0.
        Assert.Equal(0, GameApp.CLIENT_VERSION);
    }

    [Fact]
    public void UnsupportedDevice_ShowsOnlyThePromptWhoseButtonQuits()
    {
        Player.deviceModel = "GT-S5830";
        // The model is matched without regard to case, and the null entry is skipped rather than
        // failing the match.
        Main iMain = StartGame(m => m.UNSUPPORT_DEVICE = new string[] { null, "gt-s5830" });

        Camera iCamera = iMain.GetComponent<Camera>();
        Assert.Equal(CameraClearFlags.SolidColor, iCamera.clearFlags);
        // Red, green and blue summing to zero means a black background behind the prompt.
        Assert.Equal(0, iCamera.backgroundColor.r + iCamera.backgroundColor.g + iCamera.backgroundColor.b);
        Assert.Contains("退出", Player.guiText);
        Assert.Null(App(iMain));
        Assert.True(WiFactory.EffectPool == null);

        // The position is meant to fall on the prompt's quit button.
        Player.mousePosition = new Vector3(640, 225, 0);
        Player.mouseButton = true;
        Player.Step(FRAME);
        // Pressing alone does not quit; the quit comes on the frame the button is released.
        Assert.False(Player.isQuit);
        Player.mouseButton = false;
        Player.Step(FRAME);
        Assert.True(Player.isQuit);
    }

    [Fact]
    public void UnsupportedDevice_ListOfNullsSupportsEveryDevice()
    {
        Main iMain = StartGame(m => m.UNSUPPORT_DEVICE = new string[] { null });
        Assert.NotNull(App(iMain));
    }

    [Fact]
    public void LogoAndStart_LogoStaysTwoSecondsThenTheGameStarts()
    {
        Player.AddResource("Logo", new Texture2D(400, 200));
        Main iMain = StartGame(m => m.LOGO_RESOURCE_PATH = "Logo");
        // StartGame has already stepped 0.2 s, so about 1.7 s have passed here and the logo is
        // still up.
        Run(1.5f);

        Camera iCamera = Player.Find("GUICamera").GetComponent<Camera>();
        Assert.Equal(100, iCamera.depth);
        Assert.NotNull(iCamera.GetComponent<GUILayer>());
        Assert.Null(App(iMain));

        // At about 2.2 s the two-second logo time has passed, so the game starts and the logo
        // camera and texture are removed.
        Run(0.5f);
        Assert.NotNull(App(iMain));
        Assert.IsType<UnityPart>(Field<object>(App(iMain), "m_iUnityPart"));
        Assert.Null(Player.Find("GUICamera"));
        Assert.Null(Player.Find("GUITexture"));
    }

    [Fact]
    public void LogoAndStart_WithoutLogoTheGameStartsAfterATenthOfASecond()
    {
        GameObject iObj = new GameObject("Main");
        Main iMain = iObj.AddComponent<Main>();
        // Two 0.05 s steps make up the tenth of a second; the game must not exist after the first
        // step.
        Player.Step(0.05f);
        Assert.Null(App(iMain));
        Player.Step(0.05f);
        Assert.NotNull(App(iMain));
    }

    [Fact]
    public void Logo_CentredShrinksToTheScreenAndFullScreenStretches()
    {
        // These cases assume a 1280x720 screen: a logo that fits keeps its size and is centred on
        // its half-extents.
        Assert.Equal(new Rect(-200, -100, 400, 200), LogoInset(400, 200, Main.TLogoMode.ECenter, Color.black));
        // 2560x720 is too wide, so it is scaled by 0.5 to 1280x360, keeping its aspect ratio.
        Assert.Equal(new Rect(-640, -180, 1280, 360), LogoInset(2560, 720, Main.TLogoMode.ECenter, Color.black));
        // 400x1440 is too tall, so it is scaled by 0.5 to 200x720. The colour does not change the
        // inset.
        Assert.Equal(new Rect(-100, -360, 200, 720), LogoInset(400, 1440, Main.TLogoMode.ECenter, new Color(1, 0, 1)));
        // Full-screen mode ignores the texture size and fills the whole screen.
        Assert.Equal(new Rect(-640, -360, 1280, 720), LogoInset(100, 100, Main.TLogoMode.EFullScreen, Color.black));
    }

    private static Rect LogoInset(int nWidth, int nHeight, Main.TLogoMode eMode, Color iColor)
    {
        // Player.Reset is called because this helper runs several times in one test, and each logo
        // needs a fresh scene.
        Player.Reset();
        Player.AddResource("Logo", new Texture2D(nWidth, nHeight));
        StartGame(m =>
        {
            m.LOGO_RESOURCE_PATH = "Logo";
            m.LOGO_MODE = eMode;
            m.LOGO_COLOR = iColor;
        });
        return Player.Find("GUITexture").GetComponent<GUITexture>().pixelInset;
    }

    [Fact]
    public void FrameForwarding_EachFrameServesLoadsAndEvery300thChecksMemory()
    {
        FieldInfo iPathField = typeof(WiTools).GetField("m_strMemInfoPath", BindingFlags.NonPublic | BindingFlags.Static);
        string strOldPath = (string)iPathField.GetValue(null);
        string strMemInfo = Path.GetTempFileName();
        // 51200 kB of MemAvailable divided by 1024 gives the 50 MB in the warning below.
        File.WriteAllText(strMemInfo, "MemTotal: 1024000 kB\nMemAvailable: 51200 kB\n");
        iPathField.SetValue(null, strMemInfo);
        try
        {
            GameObject iPrefab = new GameObject("Fx");
            Player.AddResource("fx", iPrefab);
            StartGame();
            Object iLoaded = null;
            // The load is served on the next frame, so one step is enough for the callback to get
            // the prefab.
            RpgAniLogic.aa().RegistResource("fx", (p, a, o) => iLoaded = a, null, null);
            Player.Step(FRAME);
            Assert.Same(iPrefab, iLoaded);

            Transform iFx = WiFactory.EffectPool.Spawn(iPrefab.transform);
            WiFactory.EffectPool.Despawn(iFx);
            // The loop stops at frame 299, so the next step reaches frame 300 and runs the memory
            // check.
            while (Time.frameCount < 299)
            {
                Player.Step(FRAME);
            }
            Assert.True(iFx != null);
            Assert.Contains("Android memory warning, Left memory: 50", Log(() => Player.Step(FRAME)));
            // The despawned pooled effect is destroyed only on the frame after the low-memory
            // warning.
            Player.Step(FRAME);
            Assert.True(iFx == null);

            // Without MemAvailable, the free memory is MemFree + Buffers + Cached = 51200 kB,
            // again 50 MB. SwapCached is not counted, or the figure would differ.
            File.WriteAllText(strMemInfo, "MemFree: 20480 kB\nBuffers: 10240 kB\nCached: 20480 kB\nSwapCached: 9999 kB\n");
            while (Time.frameCount < 599)
            {
                Player.Step(FRAME);
            }
            Assert.Contains("Android memory warning, Left memory: 50", Log(() => Player.Step(FRAME)));
        }
        finally
        {
            iPathField.SetValue(null, strOldPath);
            File.Delete(strMemInfo);
        }
    }

    [Fact]
    public void FrameForwarding_LevelFocusQuitAndDestroyReachTheGame()
    {
        Main iMain = StartGame(m => m.ENABLE_TALKING_DATA = true);
        int nUnloads = Player.assetUnloads;
        Player.LoadLevel(1);
        // Each level load triggers exactly one unload of unused assets.
        Assert.Equal(nUnloads + 1, Player.assetUnloads);

        Assert.Contains("TalkingData session ended", Log(() => Player.Focus(false)));
        Player.screenWidth = 800;
        Player.screenHeight = 480;
        Assert.Contains("TalkingData session started", Log(() => Player.Focus(true)));
        // The new screen size is not taken when focus comes back; it is read on the next frame
        // instead.
        Assert.NotEqual(800, CWUiManager.nScreenWidth);
        Player.Step(FRAME);
        Assert.Equal(800, CWUiManager.nScreenWidth);
        Assert.Equal(480, CWUiManager.nScreenHeight);
        PublicConst.ENABLE_TALKING_DATA = false;
        // With the flag off, focus changes log no session messages at all.
        Assert.DoesNotContain("TalkingData", Log(() => Player.Focus(true)));
        PublicConst.ENABLE_TALKING_DATA = true;

        Assert.Contains("TalkingData session ended", Log(Application.Quit));

        Object.Destroy(iMain.gameObject);
        Player.Step(FRAME);
        // Destroying Main's object tears down the effect pool once the frame has run.
        Assert.True(WiFactory.EffectPool == null);
    }

    [Fact]
    public void Input_FallThroughPressDragReleaseReachTheHandler()
    {
        Main iMain = StartGame();
        // A UICamera must exist for presses that fall through to Main's object to reach the game's
        // input handler.
        GameObject iCameraObj = new GameObject("UICamera");
        iCameraObj.AddComponent<UICamera>();
        InputHandler iInput = App(iMain).GetInputHandler();

        Player.mousePosition = new Vector3(100, 100, 0);
        Player.mouseButton = true;
        Player.Step(FRAME);
        Assert.True(iInput.IsPressed);
        Player.mousePosition = new Vector3(110, 105, 0);
        Player.Step(FRAME);
        // The drag delta is measured per frame from the previous position, not from where the
        // press started: (110,105) - (100,100) = (10,5), then (5,0).
        Assert.Equal(new Vector2(10, 5), iInput.DragDelta);
        Player.mousePosition = new Vector3(115, 105, 0);
        Player.Step(FRAME);
        Assert.Equal(new Vector2(5, 0), iInput.DragDelta);
        Player.mouseButton = false;
        Player.Step(FRAME);
        Assert.False(iInput.IsPressed);
        Assert.Equal(new Vector2(115, 105), iInput.Position);
    }

    [Fact]
    public void Hisilicon_ClearScreenCameraOutlivesLevelLoads()
    {
        Player.graphicsDeviceVendor = "Hisilicon Technologies";
        StartGame();
        Player.LoadLevel(1);
        Camera iCamera = Player.Find("ClearScreenCamera").GetComponent<Camera>();
        // Depth -1 with an empty culling mask makes a camera that only clears the screen behind
        // the others; it must survive LoadLevel.
        Assert.Equal(-1, iCamera.depth);
        Assert.Equal(0, iCamera.cullingMask);
    }
}
