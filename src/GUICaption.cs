/*
 * Draws one word-wrapped text box each GUI pass. Its anchor is given as a fraction of the screen,
 * and its size in pixels. The styles are rebuilt on every OnGUI call from the current GUI.skin,
 * which is read inside OnGUI.
 */
using UnityEngine;

public class GUICaption : MonoBehaviour
{
	protected const float yMargin = 5.0f; 
	protected GUIStyle buttonstyle;
	protected GUIStyle captionstyle;
	
	public float xPosPct = 0.8f;
	public float yPosPct = 0.6f;
	public float xWidthPix = 150f;
	public float yHeightPix = 100f;
	public string caption = "Caption?";
	public int fontSize = 20;
	
	public virtual void OnGUI()
	{
		GetStyle ();
		float xPosPix = XPctToPix (xPosPct);
		float yPosPix = YPctToPix (yPosPct);
			
		// Offset 0 and width fraction 0.7 give a box 0.7*150 = 105 px wide with the default
		// xWidthPix. Its height is 100 - 2*5 = 90 px.
		Caption(xPosPix, yPosPix, 0.0f,  0.7f );
	}
	
	protected void GetStyle()
	{
		buttonstyle = new GUIStyle (GUI.skin.GetStyle ("Button"));	
		buttonstyle.fontSize = fontSize;
		buttonstyle.wordWrap = true;

		captionstyle = new GUIStyle (GUI.skin.GetStyle ("Button"));	
		captionstyle.fontSize = fontSize;
		captionstyle.wordWrap = true;
		captionstyle.alignment = TextAnchor.UpperLeft;
		captionstyle.padding = new RectOffset (5, 5, 5, 5);
	}
	
	public virtual void Caption(float xPosPix, float yPosPix, float xPosPCT_OFFSET, float xWidthPCT)
	{
		GUI.Box (new Rect (xPosPix + xWidthPix*xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix*xWidthPCT, yHeightPix - (yMargin*2.0f)), caption, captionstyle);
	}
	
	/// <summary>
	/// A negative fraction counts back from the right edge. On a 1000 px wide screen, -0.2 gives
	/// 1000*(1-0.2) = 800, while 0.2 gives 200.
	/// </summary>
	protected float XPctToPix(float xPct)
	{
		if (xPct >= 0.0f)
		{
			return Screen.width * xPct;
		}
		else
		{
			return Screen.width * ( 1.0f + xPct);
		}
	}
	
	protected float YPctToPix(float yPct)
	{
		if (yPct >= 0.0f)
		{
			return Screen.height * yPct;
		}
		else
		{
			return Screen.height * ( 1.0f + yPct);
		}
	}

}
