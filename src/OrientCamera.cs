using UnityEngine;

public class OrientCamera : MonoBehaviour {
	public Vector3 POI = new Vector3(); // public so that other scripts may change it
	Vector3 lastPOI = new Vector3(); // this is checked for change 
	
	// Use this for initialization
	void Start () {
		// Overrides any inspector value, so the camera always starts facing the origin.
		POI = Vector3.zero;
		transform.LookAt(POI);
		lastPOI = POI;
	}
	
	// Update is called once per frame
	void Update () {
		
		// check if the POI has changed
		
		if (POI != lastPOI) {
			// Turns only when POI changes, so rotations set elsewhere persist meanwhile.
			transform.LookAt(POI);
			lastPOI =POI;
		}
	}
}
