/*
 * Lesson panel with an extra button that suspends the zSpace head tracking for DisableDuration
 * seconds. While it is suspended, the caption is swapped for an explanation. The extra lesson
 * content hidden at Start is also shown.
 */
using UnityEngine;
using System.Collections;

public class GUIDisableHeadTrack : GUICaptionWithBackFwd
{
	public float DisableDuration;  //hide Head Track button during foot pedal actuation
	public GameObject LessonContentToDisableOnStart;
	private ZSCore zs;
	private string originalCaption;
	private string disabledTrackingCaption = "Motion Parallax is suspended. Keep wiggling your head a little. When Motion Parallax returns, depth will pop out! ";
	
	public override void Start()
	{
		base.Start ();
		// Must follow base.Start, which is where caption is loaded from Lessons; otherwise the
		// saved caption would be null.
		originalCaption = caption;
		zs = GameObject.Find ("ZSCore").GetComponent<ZSCore> ();
		
		if (LessonContentToDisableOnStart != null)
		{
			LessonContentToDisableOnStart.SetActive(false);
		}
		
	}
	
	public override void OnGUI()
	{
		GetStyle ();

		float xPosPix = XPctToPix (xPosPct);
		float yPosPix = YPctToPix (yPosPct);

		// The caption shrinks to 0.55 of the strip to make room for the head-track button at 0.555
		// to 0.695.
		Caption(xPosPix, yPosPix, 0f, 0.55f);
		HeadTrackButton (xPosPix, yPosPix, 0.555f, 0.14f);
		BackwardLevelButton(xPosPix, yPosPix, 0.705f, 0.14f);
		ForwardLevelButton(xPosPix, yPosPix, 0.85f, 0.14f);
	}
	
	private void HeadTrackButton (float xPosPix, float yPosPix, float xPosPCT_OFFSET, float xWidthPCT)
	{
		// The button label and action follow the live tracking flag. Pressing it while suspended
		// ends the suspension at once.
		if (zs.EnableTracking)
		{
			if (GUI.Button (new Rect (xPosPix + xWidthPix*xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix*xWidthPCT, yHeightPix - (yMargin*2.0f)), "zSpace without Motion Parallax", buttonstyle))
			{
				StartCoroutine(TemporarilyDisableHeadTracking(DisableDuration));
			}
		}
		else
		{
			if (GUI.Button (new Rect (xPosPix + xWidthPix*xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix*xWidthPCT, yHeightPix - (yMargin*2.0f)), "Motion Parallax suspended for " + DisableDuration.ToString("0.#") + " seconds...", buttonstyle))
			{
				// Restoring early stops the coroutine, so its wait cannot cut a later suspension short.
				StopAllCoroutines();
				ResetEnabledStateCaption();
			}
		}
	}
	
	/// <summary>
	/// Restoring does not hide LessonContentToDisableOnStart again, so that content stays visible
	/// after the first suspension.
	/// </summary>
	private IEnumerator TemporarilyDisableHeadTracking(float waitTime)
	{
		zs.EnableTracking = false;
		
		if (LessonContentToDisableOnStart != null)
		{
			LessonContentToDisableOnStart.SetActive(true);
		}

		caption = disabledTrackingCaption;
		yield return new WaitForSeconds(waitTime);
		ResetEnabledStateCaption();
		
	}
	
	private void ResetEnabledStateCaption()
	{
		caption = originalCaption;
		zs.EnableTracking = true;
	}
}
