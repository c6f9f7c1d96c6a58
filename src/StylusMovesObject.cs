/*
 * While the chosen button is held, the object is parented to the StylusTip transform so it follows
 * the stylus. On release it goes back under the parent it had at Start.
 */
using UnityEngine;

public class StylusMovesObject : MonoBehaviour {
	public int buttonRequiredForMove = -1;
	public bool anyButtonOVERRIDE;
	
	private ZSCore zs;
	private bool wasInUnpressedState;

	private GameObject saveParent;
	private Transform stylusTip;
		
	// Use this for initialization
	void Start () {
		
		zs = GameObject.Find("ZSCore").GetComponent<ZSCore>();
		
		zs.Updated += UpdateStylusPose;
		
		wasInUnpressedState = true;
		
		stylusTip = GameObject.Find("StylusTip").GetComponent<Transform>();
		
		saveParent = transform.parent.gameObject;
	}
	
	private void UpdateStylusPose(ZSCore sender) {

		// && binds tighter than ||, so this is true when the override is on and button 0, 1 or 2
		// is down, or when buttonRequiredForMove is down.
		if (anyButtonOVERRIDE && 
			(zs.IsTrackerTargetButtonPressed(ZSCore.TrackerTargetType.Primary, 0) ||
				zs.IsTrackerTargetButtonPressed(ZSCore.TrackerTargetType.Primary, 1) ||
				zs.IsTrackerTargetButtonPressed(ZSCore.TrackerTargetType.Primary, 2)) ||
				zs.IsTrackerTargetButtonPressed(ZSCore.TrackerTargetType.Primary, buttonRequiredForMove) )
			{
				
			if (wasInUnpressedState) {
				transform.parent = stylusTip;
				wasInUnpressedState = false;
			}
		} else {
			transform.parent = saveParent.transform;
			wasInUnpressedState = true;
		}
				
	}
}
