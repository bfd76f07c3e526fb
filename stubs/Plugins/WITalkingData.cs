// Stand-in for the TalkingData analytics SDK, an outside service that is not rebuilt: it logs the
// sessions it would start and end, and sends nothing.
using UnityEngine;
using Dranenex.Anrufen.Config;

public static class WITalkingData
{
    public static void OnStart()
    {
        Debug.Log("TalkingData session started, app id '" + PublicConst.TALKINGDATA_APPID + "'");
    }

    public static void OnEnd()
    {
        Debug.Log("TalkingData session ended, app id '" + PublicConst.TALKINGDATA_APPID + "'");
    }
}
