using UnityEngine;

public class UserHead : MonoBehaviour {
	private Vector3 originalpos;
	public float scale = 0.2f; // reduced to compensate for ZS
	ViewingAngles viewingAngles;
	
	private ZSLeftCamera zsleft;
	private ZSRightCamera zsright;

	// Use this for initialization
	void Start () {
		zsleft = GameObject.Find("ZSLeftCamera").GetComponent<ZSLeftCamera>();
		zsright = GameObject.Find("ZSRightCamera").GetComponent<ZSRightCamera>();

		// Base position taken once with the on-head offset; Update adds the tracked head motion to
		// it.
		originalpos = new Vector3(transform.localPosition.x,
			transform.localPosition.y - 0.0345f,  // adjust y and z to get scale to look good when on head
			transform.localPosition.z + 0.0222f);
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// Sums both eye cameras, i.e. twice their midpoint. Example: scale 0.2 and both x at 0.1
		// add 0.2 × 1.2 × 0.2 = 0.048.
		Vector3 targetPosition = new Vector3(
				originalpos.x + ((zsleft.transform.position.x + zsright.transform.position.x) * 1.2f * scale),
				originalpos.y + ((zsleft.transform.position.y + zsright.transform.position.y) * 0.2f * scale), // 0.2 because left-right is wider tan out-in
				originalpos.z + ((zsleft.transform.position.z + zsright.transform.position.z) * 0.2f * scale));
		
		transform.localPosition = targetPosition;		
	}
}
