using UnityEngine;
using Dranenex.Anrufen.UnityPart;

/// <summary>
/// Marks an attachment point; logic code finds it through IComAttachment.
/// </summary>
public class WiAttachment : MonoBehaviour, IComAttachment
{
}
