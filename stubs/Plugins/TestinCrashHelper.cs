// Stand-in for the Testin crash reporting SDK, an outside service that is not rebuilt: it logs
// what it would start, and reports nothing.
using UnityEngine;

public static class TestinCrashHelper
{
    public static void Init(string strAppKey, string strChannel)
    {
        Debug.Log("Testin crash reporting started, app key '" + strAppKey + "', channel '" + strChannel + "'");
    }
}
