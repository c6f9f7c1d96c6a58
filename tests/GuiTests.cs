using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The lesson captions and the GUI bars.
/// </summary>
public class GuiTests
{
	[Fact]
	public void LessonsGivesCaptionsAndEscapeQuits()
	{
		Scene.New(0, () => { });
		Lessons lessons = (Lessons)Object.FindObjectOfType(typeof(Lessons));
		// Captions 1 and 24 have text while 25 and -1 both give an empty string, so an index past
		// either end yields "" instead of an exception.
		Assert.StartsWith("All graphics applications", lessons.GetCaption(1));
		Assert.StartsWith("Hopefully", lessons.GetCaption(24));
		Assert.Equal("", lessons.GetCaption(25));
		Assert.Equal("", lessons.GetCaption(-1));
		// A frame without input must not quit; the Escape set next is seen by the following
		// frame's scripts, and Engine.Frame clears keyUp after them.
		Scene.Frame();
		Assert.False(Engine.quit);
		Engine.keyUp = KeyCode.Escape;
		Scene.Frame();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void CaptionBoxSitsAtScreenFractionsNegativeFromRightAndBottom()
	{
		GUICaption box = null;
		Scene.New(0, () => box = Scene.Add<GUICaption>("Caption"));
		Scene.Frame();
		// Single also proves the caption is the only control drawn. Worked: 1536 is 0.8 of the
		// stub's 1920 screen width and 648 is 0.6 of its 1080 height, plus 5.
		Rect r = Engine.drawn.Single().rect;
		Assert.Equal(1536f, r.x, 2);
		Assert.Equal(648f + 5f, r.y, 2);
		// Negative fractions count from the right and bottom edges: -0.2 and -0.4 must land on the
		// same point as 0.8 and 0.6 did.
		box.xPosPct = -0.2f;
		box.yPosPct = -0.4f;
		Scene.Frame();
		Assert.Equal((r.x, r.y, "Caption?"), (Engine.drawn[0].rect.x, Engine.drawn[0].rect.y, Engine.drawn[0].text));
	}

	[Fact]
	public void LessonBarShowsTheCaptionAndLoadsTheNextLevelThenQuitsOnTheLast()
	{
		Scene.New(0, () => Scene.Add<GUICaptionWithBackFwd>("LessonBar"));
		Scene.Frame();
		Assert.StartsWith("This tutorial explains", Scene.Caption());
		// Engine.Frame loads a requested level only at its end, so the new level and its caption
		// are checked after the click's frame.
		Scene.Click(">>");
		Assert.Equal(1, Application.loadedLevel);
		Assert.StartsWith("All graphics applications", Scene.Caption());
		Scene.Click("<<");
		Assert.Equal(0, Application.loadedLevel);
		// Level 24 holds the last caption, so >> there quits and the level stays 24 rather than
		// becoming 25.
		Engine.Load(24);
		Scene.Frame();
		Scene.Click(">>");
		Assert.True(Engine.quit);
		Assert.Equal(24, Application.loadedLevel);
	}

	[Fact]
	public void BackOnTheFirstLevelStays()
	{
		Scene.New(0, () => Scene.Add<GUICaptionWithBackFwd>("LessonBar"));
		Scene.Frame();
		// On level 0, << must leave the level at 0 instead of asking for -1.
		Scene.Click("<<");
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// Level 10 with its bar, after a click that suspends head tracking.
	/// </summary>
	private static (ZSCore zs, GameObject content) HeadTrackScene()
	{
		GameObject content = null;
		ZSCore zs = Scene.New(10, () =>
		{
			content = new GameObject("Content");
			GUIDisableHeadTrack bar = Scene.Add<GUIDisableHeadTrack>("Bar");
			// With a 3 second duration, the later frames of 2.9 and then 0.2 seconds fall on
			// either side of its end.
			bar.DisableDuration = 3;
			bar.LessonContentToDisableOnStart = content;
		});
		Scene.Frame();
		Scene.Click("zSpace without Motion Parallax");
		return (zs, content);
	}

	[Fact]
	public void HeadTrackingIsSuspendedForDisableDuration()
	{
		var (zs, content) = HeadTrackScene();
		Scene.Frame(2.9f);
		Assert.False(zs.EnableTracking);
		Assert.True(content.activeSelf);
		Assert.StartsWith("Motion Parallax is suspended", Scene.Caption());
		Assert.Contains(Engine.drawn, c => c.text == "Motion Parallax suspended for 3 seconds...");
		Scene.Frame(0.2f);
		Assert.True(zs.EnableTracking);
		// The caption is checked one frame after tracking comes back.
		Scene.Frame();
		Assert.StartsWith("Why do our stereo viewpoints", Scene.Caption());
	}

	[Fact]
	public void SecondClickRestoresHeadTrackingAndCaptionAtOnce()
	{
		ZSCore zs = HeadTrackScene().zs;
		// The suspended button's text begins this way, so clicking it again ends the suspension
		// before the duration runs out.
		Scene.Click("Motion Parallax suspended");
		Assert.True(zs.EnableTracking);
		Assert.StartsWith("Why do our stereo viewpoints", Scene.Caption());
	}

	/// <summary>
	/// Clicks up then down and gives the two results.
	/// </summary>
	private static (float up, float down) UpThenDown(System.Func<float> measure)
	{
		// The first frame runs Start before any click; measure is read after each click.
		Scene.Frame();
		Scene.Click("Bigger");
		float up = measure();
		Scene.Click("Smaller");
		return (up, measure());
	}

	[Fact]
	public void ScalingButtonsScaleTheObjectAndUndoEachOther()
	{
		GameObject cup = null;
		Scene.New(4, () =>
		{
			cup = new GameObject("Cup");
			GUIScalingButton bar = Scene.Add<GUIScalingButton>("Bar");
			bar.objectToScale = cup;
			bar.scaleFactor = 0.25f;
			bar.scaleUpCaption = "Bigger";
			bar.scaleDownCaption = "Smaller";
		});
		// Worked: with scaleFactor 0.25 the height goes from 1 to 1.25 and back to 1.
		Assert.Equal((1.25f, 1f), UpThenDown(() => cup.transform.localScale.y));
	}

	[Fact]
	public void FakeViewerScalingScalesOnlyTheSceneObject()
	{
		GameObject scene = null;
		ZSCore zs = Scene.New(15, () =>
		{
			scene = new GameObject("Scene");
			GUIViewerScalingFake bar = Scene.Add<GUIViewerScalingFake>("Bar");
			bar.objectToScale = scene;
			bar.scaleFactor = 0.5f;
			bar.scaleUpCaption = "Bigger";
			bar.scaleDownCaption = "Smaller";
		});
		// The scene object goes from 1 to 1.5 and back, while the viewer scale must stay at 1.
		Assert.Equal((1.5f, 1f), UpThenDown(() => scene.transform.localScale.x));
		Assert.Equal(1f, zs.ViewerScale);
	}

	[Fact]
	public void RealViewerScalingMultipliesTheViewerScale()
	{
		GUIViewerScalingReal bar = null;
		ZSCore zs = Scene.New(15, () =>
		{
			bar = Scene.Add<GUIViewerScalingReal>("Bar");
			bar.scaleFactor = 1f;
			bar.scaleUpCaption = "Bigger";
			bar.scaleDownCaption = "Smaller";
		});
		// Worked: scaleFactor 1 takes the viewer scale from 1 to 2 and back to 1.
		Assert.Equal((2f, 1f), UpThenDown(() => zs.GetViewerScale()));
	}

	[Fact]
	public void SliderSetsTheViewerScaleBetweenItsLimits()
	{
		ZSCore zs = Scene.New(15, () => Scene.Add<StylusGUIWithSlider>("Bar"));
		Scene.Frame();
		Assert.Contains(Engine.drawn, c => c.text == "Viewer Scale = 1.0");
		// GUI.HorizontalSlider turns the click's x into a value between the slider's limits; the
		// bar must put that value both in ViewerScale and in its label.
		Scene.Click("HorizontalSlider");
		Assert.Equal(50.5f, zs.ViewerScale, 3);
		Assert.Contains(Engine.drawn, c => c.text == "Viewer Scale = 50.5");
	}

	/// <summary>
	/// Level 22 with its bar, after a click that scales the field of view.
	/// </summary>
	private static (ZSCore zs, GameObject subject) FovScene()
	{
		GameObject subject = null;
		ZSCore zs = Scene.New(22, () =>
		{
			subject = new GameObject("Subject");
			Scene.Add<StylusGUIWithToggleFOV>("Bar").ViewingSubject = subject;
		});
		Scene.Frame();
		Scene.Click("Scale FOV by x2");
		return (zs, subject);
	}

	[Fact]
	public void FieldOfViewAndSubjectAreScaledForEffectDuration()
	{
		var (zs, subject) = FovScene();
		// 4.9 seconds falls short of the effect's end and 0.2 more passes it; Assert.Equal on
		// Vector3 goes through its Equals, which allows the 1e-5 tolerance.
		Scene.Frame(4.9f);
		Assert.Equal(2f, zs.FieldOfViewScale);
		Assert.Equal(new Vector3(2f, 2f, 2f), subject.transform.localScale);
		Scene.Frame(0.2f);
		Assert.Equal(1f, zs.FieldOfViewScale);
		Assert.Equal(Vector3.one, subject.transform.localScale);
	}

	[Fact]
	public void SecondClickRestoresTheFieldOfViewAtOnce()
	{
		var (zs, subject) = FovScene();
		Scene.Click("Restoring FOV");
		Assert.Equal(1f, zs.FieldOfViewScale);
		Assert.Equal(Vector3.one, subject.transform.localScale);
	}

	[Fact]
	public void TexturingButtonSwapsTheRenderedPairs()
	{
		GameObject[] models = null;
		Scene.New(21, () =>
		{
			models = new[] { "T1", "T2", "U1", "U2" }.Select(n => Scene.Add<MeshRenderer>(n).gameObject).ToArray();
			StylusGUIWithToggleTexturing bar = Scene.Add<StylusGUIWithToggleTexturing>("Bar");
			bar.TexturedGO1 = models[0];
			bar.TexturedGO2 = models[1];
			bar.UnTexturedGO1 = models[2];
			bar.UnTexturedGO2 = models[3];
		});
		// Concatenates the names of the models whose renderers are enabled, in array order.
		System.Func<string> shown = () => string.Concat(models.Where(m => m.renderer.enabled).Select(m => m.name));
		Scene.Frame();
		// After the first frame only the untextured pair is shown.
		Assert.Equal("U1U2", shown());
		Scene.Click("Toggle texture ON");
		Assert.Equal("T1T2", shown());
		Scene.Click("Toggle texturing OFF");
		Assert.Equal("U1U2", shown());
	}
}
