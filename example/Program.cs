// The start: does the engine's part of loading the start scene, then runs the player loop.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using Dranenex.Anrufen.Config;

/// <summary>
/// Usage: Example [seconds] [device model]. Builds the start scene as the scene holds it, steps
/// the player loop at 30 frames a second for that many seconds (3 by default, past the 2 s
/// logo), quits, and prints what OnGUI drew in the last frame.
/// </summary>
public static class Program
{
    private const float FRAME_TIME = 1.0f / 30.0f;

    public static void Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        float fSeconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 3.0f;
        if (args.Length > 1)
        {
            Player.deviceModel = args[1];
        }

        Player.AddResource("Logo", new Texture2D(512, 256));

        GameObject iMainObj = new GameObject("Main");
        iMainObj.SetActive(false);
        global::Main iMain = iMainObj.AddComponent<global::Main>();
        iMain.PACKAGE_TYPE = PublicConst.E_PACKAGE_TYPE.ENUM_PACKAGE_TYPE_TEST;
        iMain.BUNDLE_VERSION = "1.2.3";
        iMain.UNSUPPORT_DEVICE = new string[] { "GT-S5830", "HUAWEI U8800" };
        iMain.LOGO_RESOURCE_PATH = "Logo";
        iMainObj.SetActive(true);

        GameObject iCameraObj = new GameObject("UICamera");
        iCameraObj.SetActive(false);
        iCameraObj.AddComponent<Camera>().orthographic = true;
        iCameraObj.AddComponent<UICamera>();
        iCameraObj.SetActive(true);

        for (float fTime = 0; fTime < fSeconds; fTime += FRAME_TIME)
        {
            Player.Step(FRAME_TIME);
        }
        Application.Quit();

        Console.WriteLine("OnGUI drew in the last frame:");
        Console.WriteLine(Player.guiText.Length > 0 ? Player.guiText : "(nothing)");
    }
}
