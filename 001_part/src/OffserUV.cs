/*
 * Each frame sets the main texture offset from elapsed time times per-axis speeds and turns the
 * object RotateY degrees about Y, using components cached in Start.
 */
using System;

[Serializable]
public partial class OffserUV : UnityEngine.MonoBehaviour
{
	public float scrollSpeedX;
	public float scrollSpeedY;
	public float RotateY;
	private UnityEngine.Transform cacheTransform;
	private UnityEngine.Renderer cacheRenderer;

	public OffserUV ()
	{
	}

	public virtual void Start ()
	{
		cacheTransform = this.transform;
		cacheRenderer = this.renderer;
	}

	public virtual void Update ()
	{
		float x = UnityEngine.Time.time * scrollSpeedX;
		float y = UnityEngine.Time.time * scrollSpeedY;
		cacheRenderer.material.mainTextureOffset = new UnityEngine.Vector2 (x, y);
		// The rotation amount is per frame, so its rate follows the frame rate.
		cacheTransform.Rotate ((float)0, RotateY, (float)0);
	}
}
