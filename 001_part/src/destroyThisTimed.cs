/*
 * Schedules its own game object for destruction destroyTime seconds (default 5) after Start.
 */
using System;

[Serializable]
public partial class destroyThisTimed : UnityEngine.MonoBehaviour
{
	public float destroyTime;

	public destroyThisTimed ()
	{
		destroyTime = 5;
	}

	public virtual void Start ()
	{
		UnityEngine.Object.Destroy (this.gameObject, destroyTime);
	}

	public virtual void Update ()
	{
	}
}
