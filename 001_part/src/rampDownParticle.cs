/*
 * Holds a legacy particle emitter off for delayTime seconds, then after a further delayPlusTime
 * scales its min and max emission by a shrinking factor until zero; OnSpawned restores the delay
 * and ramp values captured in Awake.
 */
using System;

[Serializable]
public partial class rampDownParticle : UnityEngine.MonoBehaviour
{
	public float rampDownTime;
	public float delayTime;
	public float delayPlusTime;
	private float origMinEmission;
	private float origMaxEmission;
	private float origDelayTime;
	private float origRampDownTime;

	public rampDownParticle ()
	{
		rampDownTime = 1;
	}

	public virtual void Awake ()
	{
		origMinEmission = this.particleEmitter.minEmission;
		origMaxEmission = this.particleEmitter.maxEmission;
		this.particleEmitter.emit = false;
		origDelayTime = delayTime;
		origRampDownTime = rampDownTime;
	}

	public virtual void OnSpawned ()
	{
		delayTime = origDelayTime;
		rampDownTime = origRampDownTime;
	}

	public virtual void Update ()
	{
		if (delayTime + delayPlusTime > 0) {
			delayTime -= UnityEngine.Time.deltaTime;
		}
		if (delayTime <= 0 && !this.particleEmitter.emit) {
			this.particleEmitter.emit = true;
		}
		// The factor is rampDownTime itself: with the default 1 and 0.5 s into the ramp, emission
		// is half the original.
		if (delayTime + delayPlusTime <= 0) {
			this.particleEmitter.minEmission = origMinEmission * rampDownTime;
			this.particleEmitter.maxEmission = origMaxEmission * rampDownTime;
			rampDownTime -= UnityEngine.Time.deltaTime;
			if (rampDownTime < 0) {
				rampDownTime = 0;
			}
		}
	}
}
