/*
 * Base for the lesson panels. It draws a caption box plus back and forward buttons in one
 * horizontal strip. The strip is xWidthPix wide and is anchored at a screen-fraction position.
 * Start pulls this scene's caption from the Lessons object by the loaded level index. Each OnGUI
 * rebuilds the styles and lays out each control as a Span, which is a fraction of the strip width.
 * Subclasses reuse GetStyle, Caption and the level buttons with their own spans.
 */
using UnityEngine;

public class GUICaptionWithBackFwd : MonoBehaviour
{
	protected const float yMargin = 5.0f; 
	protected string caption;
	protected GUIStyle buttonstyle;
	protected GUIStyle captionstyle;
	
	public float xPosPct = 0.1f;
	public float yPosPct = 0.85f;
	public float xWidthPix = 1300f;
	public float yHeightPix = 100f;
	public int fontSize = 20;
	      	
	/// <summary>
	/// Horizontal placement inside the strip. Both fields are fractions of xWidthPix, not of the
	/// screen.
	/// </summary>
	protected struct Span{
		public float leftPCT;
		public float widthPCT;
	
		public Span( float setLeftPCT, float setWidthPCT) 
		{
			leftPCT = setLeftPCT;
			widthPCT = setWidthPCT;
		}
	}

	public virtual void Start()
	{
		Lessons Lesson = FindObjectOfType(typeof(Lessons)) as Lessons;
		// The level index is also the caption index, so the scene order in the build must match
		// the order of the Lessons captions.
		caption = Lesson.GetCaption (Application.loadedLevel);
	}
	
	public virtual void OnGUI()
	{
		GetStyle ();
		
		// With xWidthPix 1300, the caption spans 0 to 910 px. Back starts at 916.5 px and is 182
		// px wide. Forward starts at 1105 px and is also 182 px wide, leaving small gaps between
		// the controls.
		Span cap = new Span (0f, 0.7f);
		Span back = new Span (0.705f,0.14f);
		Span fwd = new Span (0.85f,0.14f);

		CaptionForwardBackControls (cap, back, fwd);
				
	}
	
	/// <summary>
	/// Every control shares the same pixel anchor and vertical band. Only the x offset and the
	/// width come from each Span. The anchor is returned for callers that place more controls.
	/// </summary>
	protected Vector2 CaptionForwardBackControls(Span capSpan, Span backSpan, Span fwdSpan)
	{
		Vector2 v; 
		v.x = XPctToPix (xPosPct);
		v.y = YPctToPix (yPosPct);

		Caption(v.x, v.y, capSpan.leftPCT,  capSpan.widthPCT );
		BackwardLevelButton(v.x, v.y, backSpan.leftPCT, backSpan.widthPCT);
		ForwardLevelButton(v.x, v.y, fwdSpan.leftPCT, fwdSpan.widthPCT);
		
		return v;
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
	
	public virtual void BackwardLevelButton(float xPosPix, float yPosPix, float xPosPCT_OFFSET, float xWidthPCT)
	{
		if (GUI.Button (new Rect (xPosPix + xWidthPix*xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix*xWidthPCT, yHeightPix - (yMargin*2.0f)), "<<", buttonstyle))
		{
			// On the first level the back button draws but does nothing.
			if(Application.loadedLevel > 0)
			{
				Application.LoadLevel (Application.loadedLevel - 1);
			}
		}
	}
	
	public virtual void ForwardLevelButton(float xPosPix, float yPosPix, float xPosPCT_OFFSET, float xWidthPCT)
	{
		if (GUI.Button (new Rect (xPosPix + xWidthPix*xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix*xWidthPCT, yHeightPix - (yMargin*2.0f)), ">>", buttonstyle))
		{
			// Forward on the last level quits the application instead of loading a level.
			if(Application.loadedLevel < (Application.levelCount-1))
			{
				Application.LoadLevel (Application.loadedLevel + 1);
			}
			else
			{
				Application.Quit();
			}
		}
	}
	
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
