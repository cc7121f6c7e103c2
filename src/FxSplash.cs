/*
 * On its first collision, the object hides its mesh, stops the trail particles, plays the splash
 * and destroys itself ten seconds later.
 */
using UnityEngine;

public class FxSplash : MonoBehaviour {
	private Rigidbody rb;
	public ParticleSystem Ps_Splash;
	public ParticleSystem Ps_Trail;
	private MeshRenderer mh;

	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody>();
		mh = GetComponent<MeshRenderer>();
	}
	
	void OnCollisionEnter(Collision collision){
	
		mh.enabled = false;
		Ps_Trail.Stop();
		Ps_Splash.Play();
		// Each later collision schedules another DestroyFx call.
		Invoke ("DestroyFx", 10);
	}

	void DestroyFx() {
		Destroy (gameObject);
	}
}
