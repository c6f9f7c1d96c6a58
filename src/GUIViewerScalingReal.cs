/*
 * Lesson panel whose two buttons change the real zSpace viewer scale, held by the ZSCore object
 * found by name at Start. Each press multiplies the current scale by a reciprocal pair of factors.
 */
using UnityEngine;

public class GUIViewerScalingReal : GUICaptionWithBackFwd
{
	private ZSCore zs;
	public float scaleFactor;
	public string scaleDownCaption;
	public string scaleUpCaption;
	
	public override void Start()
	{
		base.Start ();
		zs = GameObject.Find ("ZSCore").GetComponent<ZSCore> ();
	}
	
	public override void OnGUI()
	{
		GetStyle ();

		float xPosPix = XPctToPix (xPosPct);
		float yPosPix = YPctToPix (yPosPct);

		Caption(xPosPix, yPosPix, 0f, 0.55f);

		// The scale compounds. With scaleFactor 0.5, two up presses take a scale of 1 to 2.25, and
		// two down presses bring it back to 1.
		ScaleButton (scaleDownCaption, 1 / (1 + scaleFactor), xPosPix, yPosPix, 0.555f, 0.07f);
		ScaleButton (scaleUpCaption, (1 + scaleFactor), xPosPix, yPosPix, 0.635f, 0.07f);
		BackwardLevelButton(xPosPix, yPosPix, 0.71f, 0.14f);
		ForwardLevelButton(xPosPix, yPosPix, 0.855f, 0.14f);
	}

	private void ScaleButton (string caption, float scalefactor, float xPosPix, float yPosPix, float xPosPCT_OFFSET, float xWidthPCT)
	{
		if (GUI.Button (new Rect (xPosPix + xWidthPix*xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix*xWidthPCT, yHeightPix - (yMargin*2.0f)), caption, buttonstyle))
		{
			zs.SetViewerScale(zs.GetViewerScale() * scalefactor);
		}
	}
}
