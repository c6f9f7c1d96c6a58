using UnityEngine;

public class ZeroParallax : MonoBehaviour {
	private ZSCore zs;
	private Vector3 origScale = new Vector3 ();
	
	void Start() {
		zs = GameObject.Find("ZSCore").GetComponent<ZSCore>();
		origScale = transform.localScale;
	}
	
	// make the zero parallax plane at the same distance as the center of camera rotations
	void Update() {
		transform.position = centerOfZeroParallax();
		transform.rotation = zs.CurrentCamera.transform.rotation;
		transform.localScale = origScale * zs.ViewerScale;
	}

	Vector3 centerOfZeroParallax() {
		// The plane sits along the camera's forward at ViewerScale times the camera offset length;
		// e.g. length 0.5 and ViewerScale 2 put it 1 unit ahead.
		return zs.CurrentCamera.transform.position + (zs.CurrentCamera.transform.forward * zs.ViewerScale * zs.GetCameraOffset().magnitude);
	}
}
