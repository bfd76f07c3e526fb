// Stand-in for the Adjust attribution SDK, an outside service that is not rebuilt: it logs what it
// would start, and sends nothing.
using UnityEngine;
using Dranenex.Anrufen.Config;

public class AdjustMgr
{
    private static AdjustMgr m_iInstance = new AdjustMgr();

    public static AdjustMgr GetInstance()
    {
        return m_iInstance;
    }

    public void OnStart()
    {
        Debug.Log("Adjust started, app token '" + PublicConst.ADJUST_APP_TOKEN + "'");
    }
}
