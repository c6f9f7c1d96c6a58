using UnityEngine;

public class ViewingAngles : MonoBehaviour {

	public GameObject referencepoint;
	
	public GameObject subject1;
	public GameObject GOwithline1;
	private LineRenderer line1;
	
	// Use this for initialization
	void Start () {
		line1 = GOwithline1.GetComponent<LineRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// Both ends are reset every frame, so the line follows point 0 at the reference and point
		// 1 at the subject.
		line1.SetPosition(0,
			referencepoint.transform.position);
		
		line1.SetPosition(1,
			subject1.transform.position);
		
	}
}
