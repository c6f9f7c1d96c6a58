using UnityEngine;

public class StylusWithHitting : StylusBase {
	/// <summary>
	/// Static, so every stylus instance darkens with the same color.
	/// </summary>
	public static Color ActivatedColor = Color.black;
	
	protected LastHoveredGO lastHoveredGO;
	
	/// <summary>
	/// Remembers the one darkened object and its color so it can be undone.
	/// </summary>
	protected class LastHoveredGO {
		public GameObject GO;
		public Color originalColor;
		

		public LastHoveredGO (GameObject setGO, Color setoriginalColor) {
			GO = setGO;
			originalColor = setoriginalColor;
			// Darkens at once, so the caller must read the original color first.
			GO.renderer.material.color = StylusWithHitting.ActivatedColor;
		}
		
		public void RestoreColor() {
			GO.renderer.material.color = originalColor;
		}
	
	}
	
	// Use this for initialization
	new protected void Start () {
		base.Start ();
		
		lastHoveredGO = null;
	}
	
	// Update is called once per frame
	public void Update () {
		RaycastHit hitInfo;
		
		bool didHit = DidHit(out hitInfo);
		
		CheckForHit(didHit,hitInfo);
	}
	
	private bool DidHit(out RaycastHit hitInfo) {
		return Physics.Raycast(transform.position, transform.forward, out hitInfo);
	}
	
	public void CheckForHit(bool didHit, RaycastHit hitInfo) {
		
		// there is a prior object that was touched last time ("hovered")?
		
		bool thisIsANewObjectToDarken = (didHit && ( (lastHoveredGO == null) || (hitInfo.collider.gameObject != lastHoveredGO.GO) ) );
		
		// Restore before darkening anything new, so at most one object stays darkened.
		if (lastHoveredGO != null) {
			// restore the last color, whatever happened
			if (thisIsANewObjectToDarken || (! didHit)) {
				lastHoveredGO.RestoreColor();
				
				// just restored: save forgetting that you have darkened anything
				lastHoveredGO = null;
			}
		}
		
		if (thisIsANewObjectToDarken) {
			// Color is read before the constructor overwrites it.
			lastHoveredGO = new LastHoveredGO(hitInfo.collider.gameObject, hitInfo.collider.gameObject.renderer.material.color);
		}
	}
	
}
