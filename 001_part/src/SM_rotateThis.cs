/*
 * Spins the object each frame at per-axis rates in degrees per second, scaled by deltaTime.
 */
using System;

[Serializable]
public partial class SM_rotateThis : UnityEngine.MonoBehaviour
{
	public int rotationSpeedX;
	public int rotationSpeedY;
	public int rotationSpeedZ;
	private UnityEngine.Vector3 rotationVector;

	public SM_rotateThis ()
	{
		rotationSpeedX = 90;
		rotationVector = new UnityEngine.Vector3 ((float)rotationSpeedX, (float)rotationSpeedY, (float)rotationSpeedZ);
	}

	public virtual void Update ()
	{
		// The vector is rebuilt each frame, so speed changes made in the inspector apply at once.
		this.transform.Rotate (new UnityEngine.Vector3 ((float)rotationSpeedX, (float)rotationSpeedY, (float)rotationSpeedZ) * UnityEngine.Time.deltaTime);
	}
}
