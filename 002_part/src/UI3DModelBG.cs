using UnityEngine;
using Dranenex.Anrufen.UnityPart;

/// <summary>
/// Marks the background of a 3D model shown in the UI; logic code finds it through
/// IComUI3DModelBG.
/// </summary>
public class UI3DModelBG : MonoBehaviour, IComUI3DModelBG
{
}
