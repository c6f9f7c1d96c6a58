/*
 * Puts a temporary field-of-view boost button into the caption bar, beside the back and forward
 * level buttons. Pressing it scales zs.FieldOfViewScale and the ViewingSubject together by
 * FOVScaleSetting. A coroutine then sets both back to 1 after EffectDuration seconds, unless the
 * user restores them sooner.
 */
using UnityEngine;
using System.Collections;

public class StylusGUIWithToggleFOV : GUICaptionWithBackFwd
{
	private ZSCore zs;
	public GameObject ViewingSubject;
	private Vector3 origScale;

	public float EffectDuration = 5;
	public float FOVScaleSetting = 2;
	
	
	// Use this for initialization
	public override void Start () {
		base.Start();
		
		zs = GameObject.Find("ZSCore").GetComponent<ZSCore>();
		
		// Captured once, so Toggle_FOV always scales from this base and never compounds: origScale
		// (1,1,1) with setting 2 gives (2,2,2), and setting 1 gives (1,1,1) again.
		origScale = ViewingSubject.transform.localScale;
	}
	
	public override void OnGUI () {
		GetStyle();
		
		float xPosPix = XPctToPix(xPosPct);
		float yPosPix = YPctToPix(yPosPct);
		
		Caption(xPosPix, yPosPix, 0, 0.65f);
		
		ToggleFOVButton(xPosPix, yPosPix, 0.655f, 0.14f);
		
		BackwardLevelButton(xPosPix, yPosPix, 0.805f, 0.07f);
		ForwardLevelButton(xPosPix, yPosPix, 0.885f, 0.07f);
	}

	void ToggleFOVButton(float xPosPix, float yPosPix, float xPosPCT_OFFSET, float xWidthPCT) {
		
		// The current scale decides which of the two buttons is drawn, and any value other than
		// exactly 1 counts as boosted.
		if (zs.FieldOfViewScale == 1) {
			if (GUI.Button (new Rect (xPosPix + xWidthPix * xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix * xWidthPCT, yHeightPix - (yMargin*2.0f)), "Scale FOV by x" + FOVScaleSetting.ToString("#"), buttonstyle)) {
				StartCoroutine (TemporarilyScaleFOV(EffectDuration));
			}			
		} else {
			if (GUI.Button (new Rect (xPosPix + xWidthPix * xPosPCT_OFFSET, yPosPix + yMargin, xWidthPix * xWidthPCT, yHeightPix - (yMargin*2.0f)), "Restoring FOV settting in " + EffectDuration.ToString("0") + " seconds...", buttonstyle)) {
					// Restores at once and stops the running coroutine, so its wait cannot cut a
					// later effect short.
					StopAllCoroutines();
					Toggle_FOV(1);
			}
		}
	}
	
	IEnumerator TemporarilyScaleFOV(float waitTime){
		Toggle_FOV(FOVScaleSetting);
		yield return new WaitForSeconds(waitTime);
		Toggle_FOV(1);
	}
	
	void Toggle_FOV(float setFOVScale) {
		zs.FieldOfViewScale = setFOVScale;
		ViewingSubject.transform.localScale = origScale * setFOVScale;
	}

}
