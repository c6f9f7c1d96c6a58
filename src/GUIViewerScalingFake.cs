/*
 * Lesson panel that shows a viewer-scale change by resizing objectToScale. The zSpace viewer scale
 * itself is not touched. Two buttons apply reciprocal factors next to a shortened caption and the
 * level buttons.
 */
using UnityEngine;

public class GUIViewerScalingFake : GUICaptionWithBackFwd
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

		// Down uses 1/(1+scaleFactor) and up uses 1+scaleFactor. With scaleFactor 1, the factors
		// are 0.5 and 2, so a down press followed by an up press restores the size.
		ScaleButton (scaleDownCaption, 1 / (1 + scaleFactor), xPosPix, yPosPix, 0.555f, 0.07f);
		ScaleButton (scaleUpCaption, (1 + scaleFactor), xPosPix, yPosPix, 0.635f,0.07f);
		BackwardLevelButton(xPosPix, yPosPix, 0.71f, 0.14f);
		ForwardLevelButton(xPosPix, yPosPix, 0.855f, 0.14f);
	}

	private void ScaleButton (string caption, float scalefactor, float xPosPix, float yPosPix, float xPosPCT_OFFSET, float xWidthPCT)
	{
		if (GUI.Button (new Rect (xPosPix + xWidthPix*xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix*xWidthPCT, yHeightPix - (yMargin*2.0f)), caption, buttonstyle))
		{
			objectToScale.transform.localScale = objectToScale.transform.localScale * scalefactor; 
		}
	}
}
