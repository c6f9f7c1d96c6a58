/*
 * Drives the stylus components by setting ZSCore.ButtonsDown entries and the stylus transform
 * between frames. Each test then checks the grabbed object's parent and position, or the boxes'
 * material colours.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The stylus moves objects, darkens what it points at and turns on mouse emulation.
/// </summary>
public class StylusTests
{
	private static readonly Color red = new Color(1f, 0f, 0f);
	private static readonly Color green = new Color(0f, 1f, 0f);

	/// <summary>
	/// A cup on a table that button 0 moves, and the stylus tip.
	/// </summary>
	private static (ZSCore zs, Transform table, Transform cup, StylusMovesObject mover) MoverScene()
	{
		StylusMovesObject mover = null;
		ZSCore zs = Scene.New(14, () =>
		{
			mover = Scene.Add<StylusMovesObject>("Cup");
			mover.buttonRequiredForMove = 0;
			mover.transform.parent = new GameObject("Table").transform;
			mover.transform.position = new Vector3(1f, 0f, 0f);
			new GameObject("StylusTip");
		});
		return (zs, mover.transform.parent, mover.transform, mover);
	}

	[Fact]
	public void ObjectFollowsTheStylusTipWhileTheButtonIsDown()
	{
		var (zs, table, cup, mover) = MoverScene();
		Transform tip = GameObject.Find("StylusTip").transform;
		// The first frame has no button down, so the grab happens on the press. The grabbed cup
		// keeps its (1, 0, 0) offset from the tip: the tip at (0, 1, 0) puts it at (1, 1, 0),
		// where it stays when released back under the table.
		Scene.Frame();
		zs.ButtonsDown[0] = true;
		Scene.Frame();
		Assert.Same(tip, cup.parent);
		tip.position = new Vector3(0f, 1f, 0f);
		Scene.Frame();
		Assert.Equal(new Vector3(1f, 1f, 0f), cup.position);
		zs.ButtonsDown[0] = false;
		Scene.Frame();
		Assert.Same(table, cup.parent);
		Assert.Equal(new Vector3(1f, 1f, 0f), cup.position);
	}

	[Fact]
	public void HoldingTheButtonDoesNotGrabAgain()
	{
		var (zs, table, cup, mover) = MoverScene();
		// The button stays down over both frames. The cup stays where it was put by hand, which
		// shows a grab happens on the press, not while the button is held.
		zs.ButtonsDown[0] = true;
		Scene.Frame();
		cup.parent = table;
		Scene.Frame();
		Assert.Same(table, cup.parent);
	}

	[Theory]
	[InlineData(true, 1, true)]
	[InlineData(false, 1, false)]
	[InlineData(false, 0, true)]
	public void OnlyTheOverrideLetsAnyOfButtonsZeroToTwoGrab(bool anyButton, int button, bool grabs)
	{
		var (zs, table, cup, mover) = MoverScene();
		// With buttonRequiredForMove 0, button 1 is expected to grab only when anyButtonOVERRIDE
		// is set.
		mover.anyButtonOVERRIDE = anyButton;
		zs.ButtonsDown[button] = true;
		Scene.Frame();
		Assert.Equal(grabs ? "StylusTip" : "Table", cup.parent.gameObject.name);
	}

	[Fact]
	public void StylusDarkensTheNearestObjectItPointsAtUntilTheRayLeaves()
	{
		StylusWithHitting stylus = null;
		GameObject near = null;
		GameObject far = null;
		GameObject side = null;
		Scene.New(16, () =>
		{
			stylus = Scene.Add<StylusWithHitting>("Stylus");
			near = Scene.Box("Near", new Vector3(0f, 0f, 5f), red);
			far = Scene.Box("Far", new Vector3(0f, 0f, 10f), red);
			side = Scene.Box("Side", new Vector3(5f, 0f, 5f), green);
		});
		// The stylus starts facing +z, and Near and Far both lie on that ray, but only the nearer
		// box darkens. Turning away restores each box's own colour, and (-5, 0, 5) hits nothing.
		Scene.Frame();
		Assert.Equal(StylusWithHitting.ActivatedColor, near.renderer.material.color);
		Assert.Equal(red, far.renderer.material.color);
		stylus.transform.LookAt(side.transform.position);
		Scene.Frame();
		Assert.Equal(red, near.renderer.material.color);
		Assert.Equal(StylusWithHitting.ActivatedColor, side.renderer.material.color);
		stylus.transform.LookAt(new Vector3(-5f, 0f, 5f));
		Scene.Frame();
		Assert.Equal(green, side.renderer.material.color);
	}

	[Fact]
	public void PointingAtAGuiObjectTurnsOnCursorAndMouseEmulation()
	{
		StylusWithMouseEmulation stylus = null;
		GameObject panel = null;
		GameObject cup = null;
		ZSCore zs = Scene.New(16, () =>
		{
			stylus = Scene.Add<StylusWithMouseEmulation>("Stylus");
			panel = Scene.Box("Panel", new Vector3(0f, 0f, 5f), red);
			panel.tag = "gui";
			cup = Scene.Box("Cup", new Vector3(5f, 0f, 5f), red);
		});
		// The cursor is hidden first so that the frame is what shows it. The untagged cup is
		// expected to stay red when pointed at.
		Screen.showCursor = false;
		Scene.Frame();
		Assert.True(Screen.showCursor);
		Assert.True(zs.MouseEmulationEnabled);
		Assert.Equal(StylusWithHitting.ActivatedColor, panel.renderer.material.color);
		stylus.transform.LookAt(cup.transform.position);
		Scene.Frame();
		Assert.False(Screen.showCursor);
		Assert.False(zs.MouseEmulationEnabled);
		Assert.Equal(red, panel.renderer.material.color);
		Assert.Equal(red, cup.renderer.material.color);
	}
}
