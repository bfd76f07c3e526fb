using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene of the engine stand-in.
/// </summary>
public abstract class SceneTest
{
    protected const float FRAME = 0.1f;

    protected SceneTest()
    {
        Player.Reset();
    }

    /// <summary>
    /// Steps the player loop for fSeconds, a frame of FRAME at a time.
    /// </summary>
    protected static void Run(float fSeconds)
    {
        for (int i = 0; i < Math.Round(fSeconds / FRAME); i++)
        {
            Player.Step(FRAME);
        }
    }

    protected static T Add<T>(string strName) where T : Component
    {
        return new GameObject(strName).AddComponent<T>();
    }

    protected static GameObject Child(GameObject iParent, string strName)
    {
        GameObject iChild = new GameObject(strName);
        iChild.transform.parent = iParent.transform;
        return iChild;
    }

    /// <summary>
    /// Loads the start scene's Main object, built inactive with its fields set as the scene sets
    /// them, and steps past the game's start.
    /// </summary>
    protected static Main StartGame(Action<Main> fnSetup = null)
    {
        GameObject iObj = new GameObject("Main");
        iObj.SetActive(false);
        Main iMain = iObj.AddComponent<Main>();
        if (fnSetup != null)
        {
            fnSetup(iMain);
        }
        iObj.SetActive(true);
        Run(0.2f);
        return iMain;
    }

    protected static T Field<T>(object iObj, string strName)
    {
        return (T)iObj.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(iObj);
    }

    /// <summary>
    /// What Debug.Log wrote while fnAction ran.
    /// </summary>
    protected static string Log(Action fnAction)
    {
        TextWriter iOut = Console.Out;
        StringWriter iLog = new StringWriter();
        Console.SetOut(iLog);
        try
        {
            fnAction();
        }
        finally
        {
            Console.SetOut(iOut);
        }
        return iLog.ToString();
    }

    protected static void Near(Vector3 v3Expected, Vector3 v3Actual)
    {
        Assert.True((v3Expected - v3Actual).magnitude < 1e-3f, "expected " + v3Expected + " but was " + v3Actual);
    }

    protected static AnimationClip Clip(string strName, float fLength, params AnimationEvent[] iEvents)
    {
        AnimationClip iClip = new AnimationClip();
        iClip.name = strName;
        iClip.length = fLength;
        foreach (AnimationEvent iEvent in iEvents)
        {
            iClip.AddEvent(iEvent);
        }
        return iClip;
    }
}
