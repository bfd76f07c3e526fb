/*
 * Scrolls the main texture offset at constant speeds from a starting shift, and rotates the object
 * about Y every frame.
 */
using UnityEngine;

[AddComponentMenu("Custom Effects/StartOffserUV")]
public class StartOffserUV : MonoBehaviour {
	public float startShiftingX = 0;
	public float  scrollSpeedX = 0;
	public float RotateY = 0;
	public float startShiftingY = 0;
	public float  scrollSpeedY = 0;
	private float  startTime;
    private Transform cacheTransform;
    private Renderer cacheRenderer;
	
	
	void Start(){
		startTime = Time.time;
        cacheTransform = transform;
        cacheRenderer = renderer;
	}
	
	void Update() 
	{
		float t = Time.time - startTime;
		float offsetX = t * scrollSpeedX;
		float offsetY = t * scrollSpeedY;
		// Example: after 2 seconds with scrollSpeedX 0.5 and startShiftingX 0.1, the X offset is
		// 1.1.
		cacheRenderer.material.mainTextureOffset = new Vector2(offsetX + startShiftingX, offsetY + startShiftingY);
        // RotateY is applied in degrees per frame, unscaled by deltaTime.
        cacheTransform.Rotate(0, RotateY, 0);

	}
}
