/*
 * The startup MonoBehaviour of the game. Awake logs device details, stops on listed device models,
 * copies the Inspector-set fields into the static PublicConst settings, starts analytics and crash
 * reporting, and sets loader paths. It then runs a coroutine that shows an optional logo before
 * creating the GameApp. From then on, Unity lifecycle callbacks (update, focus, pause, quit, level
 * load, destroy) and NGUI pointer events are forwarded to that GameApp, and every 300 frames free
 * memory is compared with a limit to raise a memory warning. InitConfig must run before anything
 * reads PublicConst, and each forwarding method checks m_aGameApp for null because it stays null
 * until the logo coroutine ends, or for good on an unsupported device.
 */
using System;
using System.IO;
using System.Collections;
using UnityEngine;
using Dranenex.Anrufen.Config;
using Dranenex.Anrufen.Engine;
using Dranenex.Anrufen.Game;
using Dranenex.Anrufen.UnityPart;


/// <summary>
/// Holds every Inspector setting for a build; InitConfig copies them into PublicConst once in
/// Awake, so changing a field after Awake has no effect on the rest of the game.
/// </summary>
public class Main : MonoBehaviour
{
    /// <summary>
    /// When set to the test package type, InitConfig replaces both the main and the backup download
    /// URL with SOURCE_DOWNLOAD_URL_BASE_TEST.
    /// </summary>
    public PublicConst.E_PACKAGE_TYPE PACKAGE_TYPE; 
    public bool TESTIN_MODE_ENABLE;
    public bool CHANNEL_TEST_ENABLE;

    /// <summary>
    /// Server address and port reach the game only through PublicConst.STR_SERVER_ADDR and
    /// PublicConst.STR_SERVER_PORT, set in InitConfig.
    /// </summary>
    public String STR_SERVER_ADDR = "203.0.113.10"; 
    public int STR_SERVER_PORT = 2012;
    public int EDITION = 200;
    public int DESIGN_CONFIG_FILE_SN = 140001;
    public String SOURCE_DOWNLOAD_URL_BASE_TEST = "http://update.example:81/u3dTest/";
    public string SOURCE_DOWNLOAD_URL_BASE = "http://update.example:81/u3dTest/";
    public string SOURCE_DOWNLOAD_URL_BASE_BACKUP = "http://update.example:81/u3dTest/";
    /// <summary>
    /// Passed as is to PublicConst.KEY, including a null array when nothing is assigned in the
    /// Inspector.
    /// </summary>
    public string[] DES_KEY;
    public bool WIDEBUG_ENABLE = true;
    public int TARGET_FRAME = 500;
    public PublicConst.E_UPGRADE_TYPE UPGRADE_TYPE = PublicConst.E_UPGRADE_TYPE.ENUM_UPGRADE_TYPE_EXACT;
    public string BUNDLE_VERSION = string.Empty;
    public string ACCOUNT_SERVICE = string.Empty;
    public string ACCOUNT_APPID = string.Empty;
    public string ACCOUNT_APPSECRET = string.Empty;
    public string ACCOUNT_SOURCEAREA = string.Empty;
    public string DRANENEX_PAYMENT_SERVICE = string.Empty;
    public string TALKINGDATA_APPID = string.Empty;
    public string ADJUST_APP_TOKEN = string.Empty;
    /// <summary>
    /// These event tokens, like the other optional strings below, are copied only when non-empty,
    /// so clearing one in the Inspector leaves PublicConst's own value in place.
    /// </summary>
    public string ADJUST_EVT_ENTER_GAME =  "YOUR_ENTER_GAME_EVENT_TOKEN";        //进入游戏事件
    public string ADJUST_EVT_REGISTER   =  "YOUR_REGISTER_EVENT_TOKEN";        //注册完成事件
    public string ADJUST_EVT_FINISH_FIRST_GUIDE = "YOUR_FIRST_GUIDE_EVENT_TOKEN"; //新手任务完成事件
    public string ADJUST_EVT_PAY        =  "YOUR_PAY_EVENT_TOKEN";        //充值完成事件     
    /// <summary>
    /// Copied unchanged to PublicConst.SP_TYPE; the -1 default is kept unless the Inspector sets
    /// another value.
    /// </summary>
    public int SP_TYPE = -1;
    public string channelContactInformation = string.Empty;
    public PublicConst.E_SHOW_MOREBTN_TYPE MORE_INFO_BTN_IS_SHOW = PublicConst.E_SHOW_MOREBTN_TYPE.ENUM_MORE_NO ;
    public string MORE_INFO_URL = string.Empty;
    /// <summary>
    /// Device models compared case-insensitively with SystemInfo.deviceModel by IsDeviceSupport;
    /// null or empty means every device is accepted.
    /// </summary>
    public string[] UNSUPPORT_DEVICE;

        // pay 字段
    public string PAY_CHANNEL_ID;
    public string PAY_PACKAGE_CHANNEL_ID;
    public string PAY_CURRENCY;
    public string PAY_PLATFORM;
    public string PAY_LANGUAGE;
    /// <summary>
    /// Chooses how InitGameWithLogo sizes the logo texture: centered and fitted, or stretched to
    /// the whole camera.
    /// </summary>
    public TLogoMode LOGO_MODE;
    public bool LOG_MESSAGE;
    public bool ENABLE_ADJUST = true;
    public bool ENABLE_TALKING_DATA = true;
    public bool IS_FULL_PACKAGE = true;
    /// <summary>
    /// Copied only when non-empty, like the account and analytics strings.
    /// </summary>
    public string GOOGLEPLAY_PUBLICKEY = string.Empty; 

    /// <summary>
    /// Last pointer position seen by ProcessInput, used to compute drag deltas; it starts at
    /// (-1,-1), so a drag that arrives before any press measures its delta from that point.
    /// </summary>
    private Vector2 m_v2InputLastMousePos = new Vector2(-1, -1);
    public  PublicConst.PLATFORM_TYPE platform_type = PublicConst.PLATFORM_TYPE.ENUM_PLATFORM_ANDROID;

    // logo相关定义
    public string LOGO_RESOURCE_PATH = string.Empty;
    /// <summary>
    /// Background color of the logo camera; the exact value (1,0,1) also switches the centered logo
    /// to fit by height instead of width.
    /// </summary>
    public Color LOGO_COLOR = Color.black; 
    public PublicConst.T_OPEN_DEBUG OPEN_DEBUG_SKILL = PublicConst.T_OPEN_DEBUG.TRUE;

    // 多语言相关
    public bool SUPPORT_MULTILANG;
    /// <summary>
    /// Copied to PublicConst together with SUPPORT_MULTILANG and SET_LANGUAGE_CODE; nothing here
    /// checks that the set language is in this list.
    /// </summary>
    public PublicConst.E_LANGUAGE_KINDS[] SUPPORT_LANG_KINDS;
    public PublicConst.E_LANGUAGE_KINDS SET_LANGUAGE_CODE;
    public int OPEN_SMALL_GAME_LOADSIZE;

    /// <summary>
    /// Created in InitGame after the logo delay; null before then, and for good on an unsupported
    /// device, which is why every callback tests it.
    /// </summary>
    private GameApp m_aGameApp = null;
    private UnityPart m_iUnityPart = null;

    /// <summary>
    /// Plain holder whose fields carry TemplateProperty key names (server_addr, server_port,
    /// download_url_base), with empty or zero defaults.
    /// </summary>
    public class SFileConfig
    {
        [Dranenex.Anrufen.Interface.TemplateProperty("server_addr")]
        public string strServerAddr = string.Empty;

        [Dranenex.Anrufen.Interface.TemplateProperty("server_port")]
        public int nServerPort = 0;

        [Dranenex.Anrufen.Interface.TemplateProperty("download_url_base")]
        public string strDownloadUrlBase = string.Empty; 
    }


    /// <summary>
    /// The order matters: the device check returns before InitConfig, and InitConfig must run
    /// before the analytics and crash-report start-up below, because they read the flags it writes
    /// into PublicConst.
    /// </summary>
    void Awake()
    {

        // Device and graphics details are split over two log calls, each a single multi-line
        // string.
        string iDeviceInfo = "SystemInfo.deviceModel: " + SystemInfo.deviceModel
                            + " \nSystemInfo.deviceName: " + SystemInfo.deviceName
                            + " \nSystemInfo.deviceType: " + SystemInfo.deviceType
                            + " \nSystemInfo.deviceUniqueIdentifier: " + SystemInfo.deviceUniqueIdentifier
                            + " \nSystemInfo.systemMemorySize;: " + SystemInfo.systemMemorySize
                            + " \nSystemInfo.graphicsDeviceID: " + SystemInfo.graphicsDeviceID
                            + " \nSystemInfo.graphicsDeviceName: " + SystemInfo.graphicsDeviceName
                            + " \nSystemInfo.graphicsDeviceVendor: " + SystemInfo.graphicsDeviceVendor
                            + " \nSystemInfo.graphicsDeviceVendorID: " + SystemInfo.graphicsDeviceVendorID              
                            + " \nSystemInfo.graphicsDeviceVersion: " + SystemInfo.graphicsDeviceVersion
                            + " \nSystemInfo.graphicsMemorySize: " + SystemInfo.graphicsMemorySize
                            + " \nSystemInfo.graphicsPixelFillrate: " + SystemInfo.graphicsPixelFillrate
                            + " \nSystemInfo.graphicsShaderLevel: " + SystemInfo.graphicsShaderLevel
                            + " \nSystemInfo.maxTextureSize: " + SystemInfo.maxTextureSize
                            + " \nSystemInfo.npotSupport: " + SystemInfo.npotSupport;
        Debug.Log(iDeviceInfo);

        string iDeviceInfo2 = " \nSystemInfo.operatingSystem: " + SystemInfo.operatingSystem
                            + " \nSystemInfo.processorCount: " + SystemInfo.processorCount
                            + " \nSystemInfo.processorType: " + SystemInfo.processorType
                            + " \nSystemInfo.supportedRenderTargetCount: " + SystemInfo.supportedRenderTargetCount
                            + " \nSystemInfo.supports3DTextures: " + SystemInfo.supports3DTextures
                            + " \nSystemInfo.supportsAccelerometer: " + SystemInfo.supportsAccelerometer
                            + " \nSystemInfo.supportsComputeShaders: " + SystemInfo.supportsComputeShaders
                            + " \nSystemInfo.supportsGyroscope: " + SystemInfo.supportsGyroscope
                            + " \nSystemInfo.supportsImageEffects: " + SystemInfo.supportsImageEffects
                            + " \nSystemInfo.supportsInstancing: " + SystemInfo.supportsInstancing 
                            + " \nSystemInfo.supportsLocationService: " + SystemInfo.supportsLocationService
                            + " \nSystemInfo.supportsRenderTextures: " + SystemInfo.supportsRenderTextures
                            + " \nSystemInfo.supportsShadows: " + SystemInfo.supportsShadows
                            + " \nSystemInfo.supportsStencil: " + SystemInfo.supportsStencil
                            + " \nSystemInfo.supportsVertexPrograms: " + SystemInfo.supportsVertexPrograms
                            + " \nSystemInfo.supportsVibration: " + SystemInfo.supportsVibration;
        Debug.Log(iDeviceInfo2);


        // The free memory reported here uses the same WiTools measure that
        // CheckLeftMemory_ForAndroidUpdate compares with GetLeftMemoryLimit.
        Debug.Log("Left memory at start: " + WiTools.GetLeftMemory());


        // On a listed model, only a camera cleared to black and the prompt component are added;
        // returning here skips config, DontDestroyOnLoad and GameApp creation, so all later
        // callbacks do nothing.
        if (IsDeviceSupport() == false)
        {
            Camera guiCamera =  gameObject.AddComponent<Camera>();
            guiCamera.clearFlags = CameraClearFlags.SolidColor;
            guiCamera.backgroundColor = Color.black;
            gameObject.AddComponent<UnsupportDeivcePrompt>();
            return;
        }


        InitConfig();

        
        //初始化testin Crash体系
        if (PublicConst.ENABLE_TESTIN_EXCEPTION == true)
        {
            // The key and channel id come from PublicConst, so this call relies on InitConfig
            // having already run.
            TestinCrashHelper.Init (PublicConst.TestinAppKey, PublicConst.PAY_PACKAGE_CHANNEL_ID);
        }
        
        
        if(PublicConst.ENABLE_TALKING_DATA)
        {
            WITalkingData.OnStart();
        }
        if(PublicConst.ENABLE_ADJUST)
        {
            AdjustMgr.GetInstance().OnStart();
        }

        // Runs after InitConfig but does not depend on it; it only inspects the graphics vendor
        // string.
        CheckPlatform();

        // Keeps this object across scene loads, because it owns the GameApp and receives NGUI
        // fall-through input.
        DontDestroyOnLoad(gameObject);
        // Clears Unity's download cache at every start; OnApplicationQuit clears it again.
        Caching.CleanCache();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        //设置LOD质量级别
        QualitySettings.lodBias = 4;

        // Art bundles are both sourced and installed from the install path, while UI bundles are
        // sourced from the previous-load resource path and installed from the install path.
        PackageLoader.Instance.SourcePath = GameApp.GetInstallPath(PublicConst.DIR_RES_ARTRESOURCE + "/");
        PackageLoader.UIInstance.SourcePath = GameApp.GetPrevLoadResourcePath() + PublicConst.DIR_RES_NGUI_RESOURCE + "/";
        
        PackageLoader.Instance.installResourcePath = GameApp.GetInstallPath(PublicConst.DIR_RES_ARTRESOURCE + "/");
        PackageLoader.UIInstance.installResourcePath = GameApp.GetInstallPath(PublicConst.DIR_RES_NGUI_RESOURCE + "/");
        GuiManage.SetAtlasPath(NGuiConst.STR_NGUI_ATLAS_PATH);
        GuiManage.SetTexturePath(NGuiConst.STR_NGUI_TEXTURE_PATH);
        // NGUI sends events that hit no UI collider to this object, which is how OnClick, OnPress
        // and OnDrag below receive touches on the game scene.
        UICamera.fallThrough = gameObject; // 点击事件UI都会触发脚本

        // GameApp creation is postponed to the coroutine, so nothing in Update reaches the game
        // until at least 0.1 seconds have passed (2.1 with a logo path).
        StartCoroutine(InitGameWithLogo());
    }

    void OnDestroy()
    {
        if (null != m_aGameApp)
        {
            m_aGameApp.Destroy();
        }
    }

    void OnApplicationFocus(bool bFocus)
    {
        if(bFocus == true)
        {
            // On regaining focus, CWUiManager.OnScreenChange is scheduled through TimeCallBack
            // with a zero delay rather than called directly, and the analytics session is
            // restarted.
            TimeCallBack.Begin(this, 0.0f, null, CWUiManager.OnScreenChange, 0);
            if(PublicConst.ENABLE_TALKING_DATA)
            {
                WITalkingData.OnStart();
            }
        }
        else
        {
            if(PublicConst.ENABLE_TALKING_DATA)
            {
                WITalkingData.OnEnd();
            }
        }
    }

    void OnApplicationQuit()
    {
        if(PublicConst.ENABLE_TALKING_DATA)
        {
            WITalkingData.OnEnd();
        }

        Caching.CleanCache();
    }


    /// <summary>
    /// Drives the game with Unity's frame delta, then runs the periodic memory check even before
    /// the GameApp exists; the warning it raises is ignored while m_aGameApp is null.
    /// </summary>
    void Update()
    {
        if (null != m_aGameApp)
        {
            m_aGameApp.Update(Time.deltaTime);
        }

        CheckLeftMemory_ForAndroidUpdate();


    }
	
    /// <summary>
    /// The string argument is not read; CheckLeftMemory_ForAndroidUpdate calls this with null.
    /// </summary>
    void OnMemoryWarning(string strArugment)
    {
        if (null != m_aGameApp)
        {
            m_aGameApp.OnMemoryWarning();
        }
    }

    // FixedUpdate函数在每一帧执行次数并不一样。因为它遵循物理时间而不是帧率。
    // For example, if the frame rate is low, 
    // the physics time step might need to be stepped twice sometimes per frame 
    // just to keep things in sync.
    // FixedUpdate会在每一次物理时间步骤前调用, 而且所有物理计算之后都会调用FixedUpdate,
    // 在此方法中操作刚体等物理对象. 参照: http://docs.unity3d.com/ScriptReference/MonoBehaviour.FixedUpdate.html
    void FixedUpdate()
    {
    }


    void OnApplicationPause()
    {
        if (null != m_aGameApp)
        {
            m_aGameApp.OnApplicationPause();
        }
    }

    void OnLevelWasLoaded(int nLevel)
    {
        if (null != m_aGameApp)
        {
            m_aGameApp.OnLevelWasLoaded(nLevel);
        }
    }

    /// <summary>
    /// Shows the logo only when LOGO_RESOURCE_PATH is non-empty: a top-depth orthographic camera
    /// with a GUILayer draws a GUITexture for 2 seconds, then after a further 0.1 second wait the
    /// game is created and the temporary objects are destroyed.
    /// </summary>
    IEnumerator InitGameWithLogo()
    {
        GameObject iCameraObj = null;
        GameObject iGuiObj    = null;
        if (LOGO_RESOURCE_PATH.Length > 0)
        {
            iCameraObj = new GameObject("GUICamera");
            iGuiObj    = new GameObject("GUITexture");
            Camera iCamera = iCameraObj.AddComponent<Camera>();
            // Depth 100 draws this camera above any other camera in the scene during the logo.
            iCamera.depth = 100;
            iCameraObj.AddComponent<GUILayer>();
            GUITexture iGUITexture = iGuiObj.AddComponent<GUITexture>();

            iCamera.backgroundColor = LOGO_COLOR;
            iCamera.orthographic    = true;
            
            Texture2D iLogoTexture = (Texture2D)Resources.Load(LOGO_RESOURCE_PATH);
            // A missing texture still leaves the camera showing LOGO_COLOR for the full 2 seconds.
            if (iLogoTexture != null)
            {
                switch(LOGO_MODE)
                {
                    case TLogoMode.ECenter:
                    {
                        // A GUITexture at viewport (0.5,0.5) with zero scale is sized only by
                        // pixelInset, so the inset below both centers the logo and sets its pixel
                        // size.
                        iGuiObj.transform.position   = new Vector3(0.5f, 0.5f, 0);
                        iGuiObj.transform.localScale = Vector3.zero;

                        iGUITexture.texture = iLogoTexture;

                        float iRatio = 1;
                        // The magenta background selects height fitting; any other color fits by
                        // width. Example: a 720 pixel wide camera and a 1024 wide texture give
                        // 720/1024 = 0.703.
                        if (LOGO_COLOR.r == 1 && 
                            LOGO_COLOR.g == 0 && 
                            LOGO_COLOR.b == 1 )
                        {
                            iRatio = (float)iCamera.pixelHeight / iLogoTexture.height;
                        }
                        else
                        {
                            iRatio = (float)iCamera.pixelWidth / iLogoTexture.width;
                        }
                        // Capping at 1 means the logo can shrink to fit but is never scaled up
                        // past its own size.
                        if(iRatio > 1)
                        {
                            iRatio = 1;
                        }

                        // The inset starts at minus half the scaled size, so the logo stays
                        // centered on the screen middle; for a 1024x512 logo at ratio 0.703 that
                        // is (-360, -180, 720, 360).
                        iGUITexture.pixelInset = new Rect(-iLogoTexture.width * 0.5f * iRatio, -(iLogoTexture.height * 0.5f) * iRatio, iLogoTexture.width * iRatio, iLogoTexture.height * iRatio);
                        break;
                    }
                    case TLogoMode.EFullScreen:
                    {
                        iGuiObj.transform.position   = new Vector3(0.5f, 0.5f, 0);
                        iGuiObj.transform.localScale = Vector3.zero;

                        iGUITexture.texture = iLogoTexture;

                        // Stretches the texture to the camera's pixel size, without keeping its
                        // aspect ratio.
                        iGUITexture.pixelInset = new Rect(-iCamera.pixelWidth * 0.5f, -(iCamera.pixelHeight * 0.5f), iCamera.pixelWidth, iCamera.pixelHeight);
                        break;
                    }
                }
            }
            
            yield return new WaitForSeconds(2.0f);    
        }
        yield return new WaitForSeconds(0.1f);
        // The game is created before the logo objects are destroyed, so the logo stays on screen
        // while GameApp.Create runs.
        InitGame();

        if (iCameraObj != null)
        {
            Destroy(iCameraObj);
        }

        if (iGuiObj != null)
        {
            Destroy(iGuiObj);
        }

        // Lets Unity free the logo texture loaded with Resources.Load, since no object refers to
        // it any longer.
        Resources.UnloadUnusedAssets();							//释放临时载入的资源
    }

    /// <summary>
    /// On desktop players and editors, the game keeps running when its window loses focus; then the
    /// UnityPart bridge is created and handed to GameApp.Create.
    /// </summary>
    void InitGame()
    {
        // PC上防止失去焦点快满进行设置
        if (Application.platform == RuntimePlatform.WindowsPlayer ||
           Application.platform == RuntimePlatform.WindowsEditor ||
            Application.platform == RuntimePlatform.OSXEditor ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Application.runInBackground = true;
        }

        m_iUnityPart = new UnityPart();
        m_aGameApp = new GameApp();
        if (null != m_aGameApp)
        {
            m_aGameApp.Create(m_iUnityPart);
        }
    }

    /// <summary>
    /// Returns false only when a non-null entry equals the device model after lowering both
    /// strings; a partial match, such as a longer model name, still counts as supported.
    /// </summary>
    private bool IsDeviceSupport()
    {
        if (UNSUPPORT_DEVICE == null || UNSUPPORT_DEVICE.Length == 0)
        {
            return true;
        }
        for (int i = 0; i < UNSUPPORT_DEVICE.Length; i++)
        {
            if (UNSUPPORT_DEVICE[i] == null)
            {
                continue;
            }
            if (SystemInfo.deviceModel.ToLower() == UNSUPPORT_DEVICE[i].ToLower())
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Copies every Inspector field into PublicConst, then calls PublicConst.Init last, so Init
    /// sees the final values; the test-package URL override must come after the normal URL copy so
    /// that it wins.
    /// </summary>
    private void InitConfig()
    {
        PublicConst.STR_SERVER_ADDR = STR_SERVER_ADDR;
        PublicConst.STR_SERVER_PORT = STR_SERVER_PORT;
        PublicConst.EDITION = EDITION;
        PublicConst.DESIGN_CONFIG_FILE_SN = DESIGN_CONFIG_FILE_SN;
        PublicConst.SOURCE_DOWNLOAD_URL_BASE = SOURCE_DOWNLOAD_URL_BASE;
        PublicConst.SOURCE_DOWNLOAD_URL_BASE_BACKUP = SOURCE_DOWNLOAD_URL_BASE_BACKUP;
        if (PACKAGE_TYPE == PublicConst.E_PACKAGE_TYPE.ENUM_PACKAGE_TYPE_TEST)
        {
            PublicConst.SOURCE_DOWNLOAD_URL_BASE = SOURCE_DOWNLOAD_URL_BASE_TEST;
            PublicConst.SOURCE_DOWNLOAD_URL_BASE_BACKUP = SOURCE_DOWNLOAD_URL_BASE_TEST;
        }
        PublicConst.WIDEBUG_ENABLE = WIDEBUG_ENABLE;
        PublicConst.TARGET_FRAME = TARGET_FRAME;
        PublicConst.PACKAGE_TYPE = PACKAGE_TYPE;
        PublicConst.CHANNEL_TEST_MODE = CHANNEL_TEST_ENABLE;
        PublicConst.TESTIN_MODE = TESTIN_MODE_ENABLE;
        PublicConst.UPGRADE_TYPE = UPGRADE_TYPE;
        PublicConst.BUNDLE_VERSION = BUNDLE_VERSION;
        // Needs PublicConst.BUNDLE_VERSION set on the line above, because that is the string it
        // parses.
        ParseBundleVersion();

        PublicConst.ENABLE_ADJUST = ENABLE_ADJUST;
        PublicConst.ENABLE_TALKING_DATA = ENABLE_TALKING_DATA;

        PublicConst.IS_FULL_PACKAGE = IS_FULL_PACKAGE;

        if (string.IsNullOrEmpty(TALKINGDATA_APPID) == false) { PublicConst.TALKINGDATA_APPID = TALKINGDATA_APPID; }
        if (string.IsNullOrEmpty(ADJUST_APP_TOKEN) == false) { PublicConst.ADJUST_APP_TOKEN = ADJUST_APP_TOKEN; }
        if (string.IsNullOrEmpty(ADJUST_EVT_ENTER_GAME) == false) { PublicConst.ADJUST_EVT_ENTER_GAME = ADJUST_EVT_ENTER_GAME; }
        if (string.IsNullOrEmpty(ADJUST_EVT_FINISH_FIRST_GUIDE) == false) { PublicConst.ADJUST_EVT_FINISH_FIRST_GUIDE = ADJUST_EVT_FINISH_FIRST_GUIDE; }
        if (string.IsNullOrEmpty(ADJUST_EVT_REGISTER) == false) { PublicConst.ADJUST_EVT_REGISTER = ADJUST_EVT_REGISTER; }
        if (string.IsNullOrEmpty(ADJUST_EVT_PAY) == false) { PublicConst.ADJUST_EVT_PAY = ADJUST_EVT_PAY; }
        if (string.IsNullOrEmpty(ACCOUNT_SERVICE) == false) { PublicConst.ACCOUNT_SERVICE = ACCOUNT_SERVICE; }
        if (string.IsNullOrEmpty(ACCOUNT_APPID) == false) { PublicConst.ACCOUNT_APPID = ACCOUNT_APPID; }
        if (string.IsNullOrEmpty(ACCOUNT_SOURCEAREA) == false) { PublicConst.ACCOUNT_SOURCEAREA = ACCOUNT_SOURCEAREA; }
        if (string.IsNullOrEmpty(ACCOUNT_APPSECRET) == false) { PublicConst.ACCOUNT_APPSECRET = ACCOUNT_APPSECRET; }
        if (string.IsNullOrEmpty(DRANENEX_PAYMENT_SERVICE) == false) { PublicConst.DRANENEX_PAYMENT_SERVICE = DRANENEX_PAYMENT_SERVICE; }


        PublicConst.KEY = DES_KEY;
        PublicConst.platform_type = platform_type;          
        PublicConst.SP_TYPE = SP_TYPE;


        PublicConst.CHANNEL_CONTACT_INFORMATION = channelContactInformation;

        PublicConst.MORE_BTN_SHOW_TYPE = MORE_INFO_BTN_IS_SHOW;
        PublicConst.MORE_INFO_URL = MORE_INFO_URL;

        PublicConst.IS_DEBUG_SKILL = OPEN_DEBUG_SKILL;

        PublicConst.LOG_MESSAGE = LOG_MESSAGE;

        PublicConst.PAY_CHANNEL_ID = PAY_CHANNEL_ID; 
        PublicConst.PAY_PACKAGE_CHANNEL_ID = PAY_PACKAGE_CHANNEL_ID;
        PublicConst.PAY_CURRENCY = PAY_CURRENCY; 
        PublicConst.PAY_PLATFORM = PAY_PLATFORM; 
        PublicConst.PAY_LANGUAGE = PAY_LANGUAGE;

        if(string.IsNullOrEmpty(GOOGLEPLAY_PUBLICKEY) == false)
        {
            PublicConst.GOOGLEPLAY_PUBLICKEY = GOOGLEPLAY_PUBLICKEY;
        }

        PublicConst.SUPPORT_MULTILANG  = SUPPORT_MULTILANG;
        PublicConst.SUPPORT_LANG_KINDS = SUPPORT_LANG_KINDS;
        PublicConst.SET_LANGUAGE_CODE  = SET_LANGUAGE_CODE;

        PublicConst.OPEN_SMALL_GAME_LOADSIZE = OPEN_SMALL_GAME_LOADSIZE;

        PublicConst.Init();
    }


    /// <summary>
    /// Builds GameApp.CLIENT_VERSION by reading the dotted parts from last to first, each worth 100
    /// times the one after it: "1.2.3" gives 3 + 2*100 + 1*10000 = 10203.
    /// </summary>
    private void ParseBundleVersion()
    {
        string[] param = PublicConst.BUNDLE_VERSION.Split('.');
        int ret = 0;
        if(param != null && param.Length > 0)
        {
            int multiplier = 1;
            int temp = 0;
            // A part that fails to parse adds nothing but still advances the multiplier, so
            // "1.x.3" gives 10003; an empty string splits into one empty part and yields 0.
            for(int i = param.Length - 1; i >=0; i--)
            {
                if(int.TryParse(param[i], out temp))
                {
                    ret += temp * multiplier;
                }
                // Each part takes two decimal digits, so a part above 99 spills into the next one:
                // "1.100" gives 200, the same as "2.0".
                multiplier *= 100;
            }
            GameApp.CLIENT_VERSION = ret;
        }
    }


    //==================================处理输入事件 ===================

    void OnClick()
    {
        // A click is reported to the game as a pointer release at the current touch position.
        ProcessInput(UnityEngine.EventType.MouseUp);
    }

    void OnPress(bool isPressed)
    {
        // Maps NGUI's press state onto mouse down or up, so press and release reach the input
        // handler through one path.
        ProcessInput(isPressed == true ? UnityEngine.EventType.MouseDown : UnityEngine.EventType.MouseUp);
    }

    void OnDrag(Vector2 delta)
    {
        ProcessInput(UnityEngine.EventType.MouseDrag);
    }

    /// <summary>
    /// Reads the position from NGUI's current touch and does nothing until the GameApp and its
    /// input handler exist. Down records the position, drag sends the offset from the last recorded
    /// position and then updates it, and up leaves the record unchanged.
    /// </summary>
    private void ProcessInput(UnityEngine.EventType eType)
    {
        if (null == m_aGameApp || null == m_aGameApp.GetInputHandler())
        {
            return;
        }
        Vector2 cpInput = UICamera.currentTouch.pos;
        switch (eType)
        {
            case UnityEngine.EventType.MouseDown:
                {
                    m_v2InputLastMousePos = cpInput;
                    m_aGameApp.GetInputHandler().OnMouseDown(cpInput);
                    break;
                }
            case UnityEngine.EventType.MouseDrag:
                {
                    // Example: a press at (100,200) followed by a drag to (110,195) sends a delta
                    // of (10,-5), after which (110,195) becomes the base for the next drag.
                    m_aGameApp.GetInputHandler().OnMouseDrag(cpInput, cpInput - m_v2InputLastMousePos);
                    m_v2InputLastMousePos = cpInput;
                    break;
                }
            case UnityEngine.EventType.MouseUp:
                {
                    m_aGameApp.GetInputHandler().OnMouseUp(cpInput);
                    break;
                }
        }
    }


    /// <summary>
    /// Only when the graphics vendor string contains the listed vendor name, adds a camera at depth
    /// -1 that renders no layers (cullingMask 0) and only clears the screen, kept across scene
    /// loads.
    /// </summary>
    private void CheckPlatform()
    {
        if(SystemInfo.graphicsDeviceVendor.Contains("Hisilicon"))
        {
            GameObject tempCameraObj = new GameObject("ClearScreenCamera");
            Camera tempCamera = tempCameraObj.AddComponent<Camera>();
            tempCamera.depth = -1;
            tempCamera.backgroundColor = Color.black;
            tempCamera.clearFlags = CameraClearFlags.Skybox;
            tempCamera.cullingMask = 0;

            GameObject.DontDestroyOnLoad(tempCameraObj);
        }

    }



    private void CheckLeftMemory_ForAndroidUpdate()
    {
        // Runs once every 300 frames, since each memory query is only needed now and then.
        if (Time.frameCount % 300 == 0)
        {
            int nCurLeftMeory = (int)WiTools.GetLeftMemory();

            if (nCurLeftMeory < GetLeftMemoryLimit())
            {
                Debug.Log("Android memory warning, Left memory: " + nCurLeftMeory);
                // Goes through the same path as an external memory warning, so the GameApp reacts
                // the same way in both cases.
                OnMemoryWarning(null);
            }
        }
    }

    /// <summary>
    /// Devices whose WiTools system memory is below 1024 get a threshold of 80; the rest get 150,
    /// in the units WiTools reports.
    /// </summary>
    private int GetLeftMemoryLimit()
    {
        if (WiTools.GetSystemMemory() < 1024)
        {
            return 80;
        }

        return 150;
    }

    /// <summary>
    /// Added in Awake only on an unsupported model; each GUI pass draws a centered message and a
    /// button that calls Application.Quit.
    /// </summary>
    class UnsupportDeivcePrompt : MonoBehaviour
    {
        void OnGUI()
        {
            // These lines change the shared GUI.skin styles, which affects every IMGUI label and
            // button, not just this prompt.
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.wordWrap = true;
            GUI.skin.label.fontSize = 20;
            GUI.skin.button.fontSize = 20;
            GUI.Label(new Rect(Screen.width / 5, Screen.height / 4, Screen.width*3/5, Screen.height / 4), "契约2暂不支持您的手机型号，预计很快解决，敬请期待！");
            // The button spans a quarter of the screen width and is centered horizontally,
            // starting five eighths of the way down.
            if (GUI.Button(new Rect(Screen.width*3/8, Screen.height * 5 / 8, Screen.width / 4, Screen.height / 8), "退出"))
            {
                Application.Quit();
            }
        }
    }

    /// <summary>
    /// Read by InitGameWithLogo: ECenter fits the logo within the screen while keeping its aspect
    /// ratio, and EFullScreen stretches it to the camera's full size.
    /// </summary>
    public enum TLogoMode
    {
        ECenter,
        EFullScreen
    }


}
