using UnityEngine;

public class KeepLookingAtPOI : MonoBehaviour {
	GameObject poiGO;

	// Use this for initialization
	void Start () {
		// Looked up once, so an object named "poi" must exist at Start.
		poiGO = GameObject.Find("poi");
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (poiGO.transform.position);
	}
}
