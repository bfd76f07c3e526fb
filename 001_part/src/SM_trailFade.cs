/*
 * Drives the alpha of a trail material's tint color through three timed phases: a linear fade-in,
 * a hold at full alpha, then a linear fade-out, with time accumulated in Update.
 */
using System;

[Serializable]
public partial class SM_trailFade : UnityEngine.MonoBehaviour
{
	public float fadeInTime;
	public float stayTime;
	public float fadeOutTime;
	public UnityEngine.TrailRenderer thisTrail;
	private float timeElapsed;
	private float timeElapsedLast;
	private float percent;

	public SM_trailFade ()
	{
		fadeInTime = 0.1f;
		stayTime = 1;
		fadeOutTime = 0.7f;
	}

	public virtual void Start ()
	{
		thisTrail.material.SetColor ("_TintColor", new UnityEngine.Color (0.5f, 0.5f, 0.5f, (float)1));
		// Keeps fade-in time at 0.01 or more, so the division in Update never divides by zero.
		if (fadeInTime < 0.01f) {
			fadeInTime = 0.01f;
		}
		percent = timeElapsed / fadeInTime;
	}

	public virtual void Update ()
	{
		if (thisTrail == null) {
			return;
		}
		timeElapsed += UnityEngine.Time.deltaTime;
		if (timeElapsed <= fadeInTime) {
			percent = timeElapsed / fadeInTime;
			thisTrail.material.SetColor ("_TintColor", new UnityEngine.Color (0.5f, 0.5f, 0.5f, percent));
		}
		if (timeElapsed > fadeInTime && timeElapsed < fadeInTime + stayTime) {
			thisTrail.material.SetColor ("_TintColor", new UnityEngine.Color (0.5f, 0.5f, 0.5f, (float)1));
		}
		// Fade-out uses its own counter, so alpha falls from 1 to 0 across fadeOutTime; once this
		// window ends, no branch sets a color and the last alpha stays.
		if (timeElapsed >= fadeInTime + stayTime && timeElapsed < fadeInTime + stayTime + fadeOutTime) {
			timeElapsedLast += UnityEngine.Time.deltaTime;
			percent = 1 - timeElapsedLast / fadeOutTime;
			thisTrail.material.SetColor ("_TintColor", new UnityEngine.Color (0.5f, 0.5f, 0.5f, percent));
		}
	}
}
