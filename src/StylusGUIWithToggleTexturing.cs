/*
 * Adds a texturing toggle to the caption bar, between the caption and the back and forward level
 * buttons. Up to two textured objects and two untextured counterparts share the scene. The toggle
 * enables the mesh renderers of one pair and disables the other's, and texturedON picks the button
 * label drawn on each GUI pass.
 */
using UnityEngine;

public class StylusGUIWithToggleTexturing : GUICaptionWithBackFwd
{
	public GameObject TexturedGO1;
	public GameObject TexturedGO2;
	public GameObject UnTexturedGO1;
	public GameObject UnTexturedGO2;
	
	private bool texturedON = false;

	// Use this for initialization
	public override void Start () {
		base.Start();
		// Forces the untextured state at startup, so the renderers and texturedON agree whatever
		// the scene had enabled.
		Toggle_Texturing(false);
	}
	
	public override void OnGUI () {
		GetStyle();
		
		float xPosPix = XPctToPix(xPosPct);
		float yPosPix = YPctToPix(yPosPct);
		
		// Layout is in fractions of xWidthPix: caption 0 to 0.65, toggle 0.655 to 0.795, back
		// 0.805 to 0.875, forward 0.885 to 0.955.
		Caption(xPosPix, yPosPix, 0, 0.65f);
		
		ToggleTextureButton(xPosPix, yPosPix, 0.655f, 0.14f);
		
		BackwardLevelButton(xPosPix, yPosPix, 0.805f, 0.07f);
		ForwardLevelButton(xPosPix, yPosPix, 0.885f, 0.07f);
	}

	void ToggleTextureButton(float xPosPix, float yPosPix, float xPosPCT_OFFSET, float xWidthPCT) {
		
		if (!texturedON) {
			if (GUI.Button (new Rect (xPosPix + xWidthPix * xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix * xWidthPCT, yHeightPix - (yMargin*2.0f)), "Toggle texture ON", buttonstyle)) {
				Toggle_Texturing(true);
			}			
		} else {
			if (GUI.Button (new Rect (xPosPix + xWidthPix * xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix * xWidthPCT, yHeightPix - (yMargin*2.0f)), "Toggle texturing OFF", buttonstyle)) {
				Toggle_Texturing(false);
			}
		}
	}

	
	/// <summary>
	/// Unassigned slots are skipped, so one textured and one untextured object are enough.
	/// </summary>
	void Toggle_Texturing(bool texturing) {
		texturedON = texturing;
		
		if (texturing) {
			if (TexturedGO1 != null) TexturedGO1.GetComponent<MeshRenderer>().enabled = true;
			if (TexturedGO2 != null) TexturedGO2.GetComponent<MeshRenderer>().enabled = true;
			if (UnTexturedGO1 != null) UnTexturedGO1.GetComponent<MeshRenderer>().enabled = false;
			if (UnTexturedGO2 != null) UnTexturedGO2.GetComponent<MeshRenderer>().enabled = false;
		} else {
			if (TexturedGO1 != null) TexturedGO1.GetComponent<MeshRenderer>().enabled = false;
			if (TexturedGO2 != null) TexturedGO2.GetComponent<MeshRenderer>().enabled = false;
			if (UnTexturedGO1 != null) UnTexturedGO1.GetComponent<MeshRenderer>().enabled = true;
			if (UnTexturedGO2 != null) UnTexturedGO2.GetComponent<MeshRenderer>().enabled = true;
		}			
	}
}
