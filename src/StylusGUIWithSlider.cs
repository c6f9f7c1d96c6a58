/*
 * Lesson panel with a label and a horizontal slider for the zSpace viewer scale. The slider's
 * limits are set in the inspector. Every GUI pass the slider reads the current scale and writes
 * its value back through SetViewerScale.
 */
using UnityEngine;

public class StylusGUIWithSlider : GUICaptionWithBackFwd
{
	private ZSCore zs;
	public float ViewerScaleLowerLimit = 1;
	public float ViewerScaleUpperLimit = 100;

	public override void Start()
	{
		base.Start();
		zs = GameObject.Find ("ZSCore").GetComponent<ZSCore> ();

	}
	public override void OnGUI()
	{
		GetStyle ();

		float xPosPix = XPctToPix (xPosPct);
		float yPosPix = YPctToPix (yPosPct);

		Caption(xPosPix, yPosPix, 0f, 0.55f);

		// The slider occupies the same 0.555 to 0.695 slot that other panels use for buttons.
		ViewerScaleSlider (xPosPix, yPosPix, 0.555f, 0.14f);
		BackwardLevelButton(xPosPix, yPosPix, 0.705f, 0.14f);
		ForwardLevelButton(xPosPix, yPosPix, 0.85f, 0.14f);

	}

	private void ViewerScaleSlider (float xPosPix, float yPosPix, float xPosPCT_OFFSET, float xWidthPCT)
	{
		// These changes apply to the shared buttonstyle. The back and forward buttons drawn after
		// this in the same pass also use the centered alignment and the 20 px top padding, until
		// GetStyle rebuilds the style on the next pass.
		buttonstyle.alignment = TextAnchor.UpperCenter;
		buttonstyle.padding = new RectOffset (0, 0, 20, 0);
		GUI.Label (new Rect (xPosPix + xWidthPix*xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix*xWidthPCT, yHeightPix - (yMargin*2.0f)), "Viewer Scale = " + zs.ViewerScale.ToString("0.0"), buttonstyle);

		// Fresh copies are made each pass, so the 20×20 thumb size does not alter the skin's own
		// slider styles.
		GUIStyle tempsliderstyle = new GUIStyle( GUI.skin.GetStyle("horizontalSlider") );
		GUIStyle tempthumbstyle = new GUIStyle( GUI.skin.GetStyle("horizontalSliderThumb") );
		tempthumbstyle.fixedHeight = 20;
		tempthumbstyle.fixedWidth = 20;

		//Slider to adjust viewer scale bar
		zs.SetViewerScale(GUI.HorizontalSlider (new Rect (xPosPix + xWidthPix * xPosPCT_OFFSET, yPosPix + yHeightPix - 30, xWidthPix * xWidthPCT, yHeightPix - (yMargin * 2.0f)), zs.ViewerScale, ViewerScaleLowerLimit, ViewerScaleUpperLimit, tempsliderstyle, tempthumbstyle));
	}
}
