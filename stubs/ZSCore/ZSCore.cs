// Stand-in for the stereo display SDK's core component: the viewer scale, tracking and field of
// view settings, the stylus buttons and mouse emulation, and the Updated event raised each frame.
// There is no device: which stylus buttons are down is set by the host or a test.
using UnityEngine;

public class ZSCore : MonoBehaviour
{
	public enum TrackerTargetType { Primary }

	public delegate void CoreEventHandler(ZSCore sender);

	public event CoreEventHandler Updated;

	public Camera CurrentCamera;
	public bool EnableTracking = true;
	public float FieldOfViewScale = 1;
	/// <summary>
	/// The device's input: which of the stylus buttons are down.
	/// </summary>
	public bool[] ButtonsDown = new bool[3];

	public float ViewerScale { get; set; } = 1;
	public bool MouseEmulationEnabled { get; private set; }

	public float GetViewerScale() { return ViewerScale; }

	public void SetViewerScale(float viewerScale) { ViewerScale = viewerScale; }

	public Vector3 GetCameraOffset() { return new Vector3(0f, 0.345f, -0.222f); }

	public bool IsTrackerTargetButtonPressed(TrackerTargetType targetType, int buttonId)
	{
		return buttonId >= 0 && buttonId < ButtonsDown.Length && ButtonsDown[buttonId];
	}

	public void SetMouseEmulationEnabled(bool isEnabled) { MouseEmulationEnabled = isEnabled; }

	private void Update()
	{
		if (Updated != null)
		{
			Updated(this);
		}
	}
}
