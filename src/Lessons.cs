/*
 * Holds the caption for each lesson scene, indexed by scene build index, and quits the application
 * when Escape is released. The caption list is filled lazily, the first time GetCaption finds it
 * empty. Each GUICaptionWithBackFwd panel calls GetCaption from its Start, so the first panel to
 * start triggers the fill.
 */
using UnityEngine;
using System.Collections;

public class Lessons : MonoBehaviour
{
	/// <summary>
	/// Public and non-generic, so entries are stored as object and cast back to string when read.
	/// The list holds 25 captions, at indexes 0 to 24, once filled. Another script could add to it
	/// first; the lazy fill then never runs.
	/// </summary>
	public ArrayList Captions = new ArrayList();

	// Use this for initialization
	private void Initialize() 
	{
		Captions.Add("This tutorial explains stereoscopic 3D graphics programming on zSpace, in contrast to 3D graphics programming for regular displays.");
		Captions.Add("All graphics applications present a sequence of images.");
		Captions.Add("In 3D graphical applications for regular displays, graphical objects are created and then positioned in a 3D model...");
		Captions.Add("...an image is then generated from this model, using a viewing frustum.");
		Captions.Add("You can move the viewing frustum by holding down a stylus button. ");
		Captions.Add("In the GameEngine Unity3D for example, frustum position and direction can be set with Camera.transform.position and Camera.transform.forward ...");
		Captions.Add("Unlike regular graphics programs, zSpace apps require two images each application loop. Each image is a viewpoint for both the left and right eye. This provides depth perception and is called Binocular Parallax. ");
		Captions.Add("The programmer does not need to create these two frustums. zSpace generates them automatically, once it is hooked into the code. ");
		Captions.Add("A main problem for developers is that our stereo frustum offsets vary. As your head moves further away from a central Default Head Pose, our stereo offsets increase. To find the Default Pose, align your head until the two render panels are on either side of the monoscopic render panel. ");
		Captions.Add("Obviously the shifting frustums can be managed, and indeed here the viewing subject won't disappear as your head moves. A small scene placed in front of the viewpoint a distance of 0.41 will always* display well. 0.41 is the magnitude of zSpace's Default Camera Offset vector (0,.345,-.222). ");
		Captions.Add("Why do our stereo viewpoints move dynamically? zSpace simulates your actual eye viewpoints to provide a second depth perception effect called 'Motion Parallax'. Let's DISABLE Motion Parallax now, to understand what it looks like. ");
		Captions.Add("The ZERO PARALLAX window (red region) is an important boundary that separates how parallax is applied in your zSpace application. The window is a fixed distance in front of the base viewpoint that you manage. ");
		Captions.Add("The exact position also depends on our VIEWERSCALE setting. For example in Unity, the Zero Parallax window's mid-point = Camera.transform.position + Camera.transform.forward * ViewerScale * magnitudeOfVector(0,.345,-.222)");
		Captions.Add("Move your head, and you will see three types of parallax movement. Cups behind the Zero Parallax window, float to whichever side of the screen you move your head. They are in a Positive Parallax Zone. Cups in front, float in the opposite direction, they are in a Negative Parallax Zone. ");
		Captions.Add("Now look at these cups. Move your head from side to side a little. What's wrong with them? Doesn't their movement look odd? The problem is that they are all in the Positive Parallax Zone. Pull them forward with the stylus so they span the Zero Parallax window, like the last scene. ");
		Captions.Add("So how does ViewerScale alter appearance, when it is actually updated in this tutorial app? ViewerScale pushes the Zero Parallax window further out. The cups move into Negative Parallax, and they will appear to move up out the screen.");
		Captions.Add("The Zero Parallax window is also where 2D text is placed by Unity's GUI control, for example. So to toggle mouse emulation when the stylus nears this region, this tutorial app has collision detection added to this normally invisible blue box. The blue box is aligned with Zero Parallax. When the stylus collides with the box, I toggle on zSpace Stylus Mouse Emulation. ");
		Captions.Add("OK now for some tips. Caution! The next section illustrates some uncomfortable effects you should avoid.");
		Captions.Add("This large 50m tall cup is deep in the Positive Parallax Zone, however the text you are reading is on the Zero Parallax Window. Your eyes have to adjust uncomfortably to transition from reading this text, to viewing the cup. Tip #1: Avoid quickly transitioning the user's focus over large distances.");
		Captions.Add("These cups are deep in the Negative Parallax Zone, it is as uncomfortable as looking at the end of your nose. Use the stylus to move the cups back. Keep some in Negative Parallax, just find the sweet spot. Tip #2: Avoid putting objects too close to the viewer, too deep in Negative Parallax. ");
		Captions.Add("Extreme variations in scene brightness make Ghosting worse. Ghosting is an effect were the left and right eye images mix. You should be able see it as a kind of shadow on one of the sides this cube. Tip #3: Avoid extreme contrasts in your scene to reduce Ghosting.");
		Captions.Add("Good lighting and texture help clarify an object's shape, and quick recognition helps to reduce eye strain. Tip #4: Use clear lighting and texture in your scene to help the user quickly recognize objects. ");
		Captions.Add("Lack of textures make it difficult for the viewer to recognize depth. With zSpace applications, textures in backgrounds help to orient the viewer's depth perception. Tip #5: Use nice detailed textures");
		Captions.Add("zSpace dynamically manages Field-Of-View (FOV) to generate each stereo frustum. So alterations to FOV create a distortion between head-tracking, stylus and the coordinate space of your 3D model. Tip #6: It is better to leave FOV alone.");
		Captions.Add("Hopefully this tutorial has explained the techniques of stereoscopic app development. Thank you!");

	} 
	
	// Update is called once per frame
	private void Update () 
	{
		// GetKeyUp fires once on release, not on every frame the key is held down.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.Quit();
		}

	}

	/// <summary>
	/// Returns the caption for a scene build index. Any index below 0 or past the last caption
	/// yields an empty string rather than throwing. For example, level 24 returns the final
	/// caption, while level 25 returns an empty string.
	/// </summary>
	public string GetCaption(int level)
	{
	    // A Count of zero is the signal for the first call, so the list is built on demand.
	    if (Captions.Count == 0)
	    {
			Initialize ();
	    }

		if (level < Captions.Count && level >= 0) 
		{
			return (string) Captions[level];
		}
		return string.Empty;
	}
}
