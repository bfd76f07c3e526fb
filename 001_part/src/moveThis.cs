/*
 * Moves the object each frame by per-axis speeds scaled by deltaTime, in local space; the default
 * is 1 unit per second along Y.
 */
using System;

[Serializable]
public partial class moveThis : UnityEngine.MonoBehaviour
{
	public float translationSpeedX;
	public float translationSpeedY;
	public float translationSpeedZ;

	public moveThis ()
	{
		translationSpeedY = 1;
	}

	public virtual void Update ()
	{
		this.transform.Translate (new UnityEngine.Vector3 (translationSpeedX, translationSpeedY, translationSpeedZ) * UnityEngine.Time.deltaTime);
	}
}
