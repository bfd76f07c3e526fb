/*
 * Scrolls the main texture vertically each physics step, using the renderer cached in Start.
 */
using System;

[Serializable]
public partial class AnimationScrollTexture : UnityEngine.MonoBehaviour
{
	public float Speed;
	private UnityEngine.Renderer cacheRenderer;

	public AnimationScrollTexture ()
	{
		Speed = 0.25f;
	}

	public virtual void Start ()
	{
		cacheRenderer = this.renderer;
	}

	public virtual void FixedUpdate ()
	{
		// Negated time product: at Speed 0.25 and time 4, the offset is -1.
		float y = UnityEngine.Time.time * (0.0f - Speed);
		cacheRenderer.material.mainTextureOffset = new UnityEngine.Vector2 ((float)0, y);
	}
}
