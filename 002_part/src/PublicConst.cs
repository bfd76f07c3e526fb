/*
 * Holds the client's settings in static fields. Each starts empty, zero, false, null or at its
 * enum's first member, except IS_FULL_PACKAGE and SP_TYPE. Code that reads a setting before
 * Main.InitConfig copies values in sees only these defaults. Init must run after the copy, since
 * it reads TESTIN_MODE at the moment it runs.
 */
namespace Dranenex.Anrufen.Config
{
    /// <summary>
    /// The client's global settings. Main.InitConfig copies the start scene's inspector values in,
    /// then calls Init.
    /// </summary>
    public static class PublicConst
    {
        /// <summary>
        /// The members have fixed numbers, so values stored or compared as ints keep their meaning
        /// if members are reordered.
        /// </summary>
        public enum E_PACKAGE_TYPE
        {
            ENUM_PACKAGE_TYPE_NORMAL = 0,
            ENUM_PACKAGE_TYPE_TEST = 1,
        }

        /// <summary>
        /// This enum and the next two each have one member at 0, so their fields start at it and
        /// can hold no other named value.
        /// </summary>
        public enum E_UPGRADE_TYPE
        {
            ENUM_UPGRADE_TYPE_EXACT = 0,
        }

        public enum E_SHOW_MOREBTN_TYPE
        {
            ENUM_MORE_NO = 0,
        }

        public enum PLATFORM_TYPE
        {
            ENUM_PLATFORM_ANDROID = 0,
        }

        /// <summary>
        /// TRUE is 0, which is also this enum's default value.
        /// </summary>
        public enum T_OPEN_DEBUG
        {
            TRUE = 0,
        }

        /// <summary>
        /// The enum has no members, so SET_LANGUAGE_CODE starts at 0, a value no name covers, and
        /// SUPPORT_LANG_KINDS starts null.
        /// </summary>
        public enum E_LANGUAGE_KINDS
        {
        }

        /// <summary>
        /// The folders of the art and UI resources, under the install and preload paths.
        /// </summary>
        public const string DIR_RES_ARTRESOURCE = "ArtResource";
        /// <summary>
        /// Both folder names are const, so their values are compiled into every place that uses
        /// them.
        /// </summary>
        public const string DIR_RES_NGUI_RESOURCE = "NGUIResource";

        /// <summary>
        /// No key is made for the crash reporting service.
        /// </summary>
        public static string TestinAppKey = string.Empty;
        /// <summary>
        /// Stays false until Init copies TESTIN_MODE into it.
        /// </summary>
        public static bool ENABLE_TESTIN_EXCEPTION = false;

        public static string STR_SERVER_ADDR = string.Empty;
        public static int STR_SERVER_PORT = 0;
        public static int EDITION = 0;
        public static int DESIGN_CONFIG_FILE_SN = 0;
        public static string SOURCE_DOWNLOAD_URL_BASE = string.Empty;
        public static string SOURCE_DOWNLOAD_URL_BASE_BACKUP = string.Empty;
        public static bool WIDEBUG_ENABLE = false;
        public static int TARGET_FRAME = 0;
        public static E_PACKAGE_TYPE PACKAGE_TYPE = E_PACKAGE_TYPE.ENUM_PACKAGE_TYPE_NORMAL;
        public static bool CHANNEL_TEST_MODE = false;
        public static bool TESTIN_MODE = false;
        public static E_UPGRADE_TYPE UPGRADE_TYPE = E_UPGRADE_TYPE.ENUM_UPGRADE_TYPE_EXACT;
        public static string BUNDLE_VERSION = string.Empty;
        public static bool ENABLE_ADJUST = false;
        public static bool ENABLE_TALKING_DATA = false;
        /// <summary>
        /// The only bool setting that starts true.
        /// </summary>
        public static bool IS_FULL_PACKAGE = true;
        public static string TALKINGDATA_APPID = string.Empty;
        public static string ADJUST_APP_TOKEN = string.Empty;
        public static string ADJUST_EVT_ENTER_GAME = string.Empty;
        public static string ADJUST_EVT_FINISH_FIRST_GUIDE = string.Empty;
        public static string ADJUST_EVT_REGISTER = string.Empty;
        public static string ADJUST_EVT_PAY = string.Empty;
        public static string ACCOUNT_SERVICE = string.Empty;
        public static string ACCOUNT_APPID = string.Empty;
        public static string ACCOUNT_SOURCEAREA = string.Empty;
        public static string ACCOUNT_APPSECRET = string.Empty;
        public static string DRANENEX_PAYMENT_SERVICE = string.Empty;
        /// <summary>
        /// KEY starts null, not as an empty array, so reading its Length before a value is copied
        /// in throws.
        /// </summary>
        public static string[] KEY = null;
        public static PLATFORM_TYPE platform_type = PLATFORM_TYPE.ENUM_PLATFORM_ANDROID;
        /// <summary>
        /// The only int setting whose default is -1 instead of 0.
        /// </summary>
        public static int SP_TYPE = -1;
        public static string CHANNEL_CONTACT_INFORMATION = string.Empty;
        public static E_SHOW_MOREBTN_TYPE MORE_BTN_SHOW_TYPE = E_SHOW_MOREBTN_TYPE.ENUM_MORE_NO;
        public static string MORE_INFO_URL = string.Empty;
        public static T_OPEN_DEBUG IS_DEBUG_SKILL = T_OPEN_DEBUG.TRUE;
        public static bool LOG_MESSAGE = false;
        public static string PAY_CHANNEL_ID = string.Empty;
        public static string PAY_PACKAGE_CHANNEL_ID = string.Empty;
        public static string PAY_CURRENCY = string.Empty;
        public static string PAY_PLATFORM = string.Empty;
        public static string PAY_LANGUAGE = string.Empty;
        public static string GOOGLEPLAY_PUBLICKEY = string.Empty;
        public static bool SUPPORT_MULTILANG = false;
        public static E_LANGUAGE_KINDS[] SUPPORT_LANG_KINDS = null;
        public static E_LANGUAGE_KINDS SET_LANGUAGE_CODE;
        public static int OPEN_SMALL_GAME_LOADSIZE = 0;

        /// <summary>
        /// Derives the settings that follow from the copied ones: crash reporting runs in testin
        /// mode.
        /// </summary>
        public static void Init()
        {
            // Copies the flag as it stands when Init runs; a later change to TESTIN_MODE does not
            // reach ENABLE_TESTIN_EXCEPTION unless Init runs again.
            ENABLE_TESTIN_EXCEPTION = TESTIN_MODE;
        }
    }
}
