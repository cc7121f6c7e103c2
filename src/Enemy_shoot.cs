using UnityEngine;
using System.Collections;

public class Enemy_shoot : MonoBehaviour {

	private IEnumerator coroutine;
	public GameObject Target;
	public bool awake = true;
	public string animation_name = "ShootStraight";

	void Start(){

		// Target stays null if no object is named Player.
		Target = GameObject.Find("Player");
		coroutine = DrainHealth (2.0f);
		StartCoroutine (coroutine);
	}

	/// <summary>
	/// Loops until the object stops: one health point every waitTime while awake, the first after one
	/// full wait.
	/// </summary>
	private IEnumerator DrainHealth(float waitTime)
	{
		while(true)
		{
			yield return new WaitForSeconds(waitTime);
			if (!awake) continue;
			Target.gameObject.GetComponent<FPSController> ().health -= 1;

			PlayerPrefs.SetFloat ("health", Target.gameObject.GetComponent<FPSController> ().health);  
		}
	}

	void LateUpdate () {
		if (awake) {
			gameObject.transform.LookAt (Target.transform.position);
			gameObject.GetComponent<Animation> ().Play (animation_name);
		}
	}
}
