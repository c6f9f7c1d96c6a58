/*
 * Lesson panel with two narrow buttons that scale objectToScale up or down by a factor. They sit
 * between a shortened caption and the back and forward buttons.
 */
using UnityEngine;

public class GUIScalingButton : GUICaptionWithBackFwd
{
	public GameObject objectToScale;
	public float scaleFactor;
	public string scaleDownCaption;
	public string scaleUpCaption;
	
	public override void Start()
	{
		base.Start ();
	}
	
	public override void OnGUI()
	{
		GetStyle ();

		float xPosPix = XPctToPix (xPosPct);
		float yPosPix = YPctToPix (yPosPct);

		Caption(xPosPix, yPosPix, 0f, 0.55f);

		// The down factor is the reciprocal of the up factor, so one press of each cancels out.
		// With scaleFactor 0.25, the factors are 0.8 and 1.25.
		ScaleButton (scaleDownCaption, 1 / (1 + scaleFactor), xPosPix, yPosPix, 0.555f, 0.07f);
		ScaleButton (scaleUpCaption, (1 + scaleFactor), xPosPix, yPosPix, 0.635f, 0.07f);
		BackwardLevelButton(xPosPix, yPosPix, 0.71f, 0.14f);
		ForwardLevelButton(xPosPix, yPosPix, 0.855f, 0.14f);
	}

	private void ScaleButton (string caption, float scalefactor, float xPosPix, float yPosPix, float xPosPCT_OFFSET, float xWidthPCT)
	{
		if (GUI.Button (new Rect (xPosPix + xWidthPix*xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix*xWidthPCT, yHeightPix - (yMargin*2.0f)), caption, buttonstyle))
		{
			// The scaling compounds, so repeated presses grow or shrink the object geometrically.
			objectToScale.transform.localScale = objectToScale.transform.localScale * scalefactor; 
		}
	}
}
