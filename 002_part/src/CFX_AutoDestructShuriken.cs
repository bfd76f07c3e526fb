using UnityEngine;

// Automatically destroys the object's gameObject when the ParticleSystem is dead.
[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// IsAlive(true) includes child particle systems, so the object goes only after all of them
		// finish.
		if(!particleSystem.IsAlive(true)){
			Destroy(gameObject);
		}
	}
}
