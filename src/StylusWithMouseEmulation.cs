/*
 * Turns on ZSCore mouse emulation and shows the cursor only while the stylus ray hits an object
 * tagged TargetTag.
 */
using UnityEngine;

public class StylusWithMouseEmulation : StylusWithHitting {
	public static string TargetTag = "gui";
	
	// Update is called once per frame
	new public void Update () {
		RaycastHit hitInfo;
		
		bool didHit = DidHit(out hitInfo);
		
		ToggleEmulation(didHit);
		
		CheckForHit(didHit,hitInfo); // for hover and darken
	}
	
	/// <summary>
	/// Hides the base DidHit; a hit on an untagged object reports false, so CheckForHit also
	/// darkens only tagged objects.
	/// </summary>
	private bool DidHit(out RaycastHit hitInfo) {
		bool didHit = Physics.Raycast(transform.position, transform.forward, out hitInfo);
		return (didHit && hitInfo.collider.gameObject.tag.Equals(TargetTag));
	}
	
	public void ToggleEmulation(bool didHit) {
		
		if (didHit) {
			Screen.showCursor = true;
			_zsCore.SetMouseEmulationEnabled(true);
		} else {
			Screen.showCursor = false;
			_zsCore.SetMouseEmulationEnabled(false);
		}
	}
	
}
