using UnityEngine;

public class HELI_STAGE_SCRIPT : MonoBehaviour {

    /// <summary>
    /// References to the six people placed on this stage.
    /// </summary>
    public GameObject Human1;
    public GameObject Human2;
    public GameObject Human3;
    public GameObject Human4;
    public GameObject Human5;
    public GameObject Human6;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
