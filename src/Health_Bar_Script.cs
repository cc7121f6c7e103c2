using UnityEngine;
using UnityEngine.UI;

public class HEALTH_BAR_SCRIPT : MonoBehaviour 
{

	public float health;
	// Use this for initialization
	void Start () 
	{
		// Falls back to 100 when no health has been saved yet.
		health = PlayerPrefs.GetFloat ("health", 100f);
	}

	// Update is called once per frame
	void Update () 
	{

	}
}
