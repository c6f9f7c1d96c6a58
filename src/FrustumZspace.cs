using UnityEngine;
/// <summary>
/// Frustum for one eye, rebuilt every frame from the current zSpace camera, viewer scale and eye
/// camera position.
/// </summary>
public class FrustumZspace : Frustum
{
	public float nearDistance;				//If you want an accurate depiction of the frustum
	public float farDistance;				//change these values to match your zSpace.FarClipDistance and zSpace.NearClipDistance
	public Camera eyecam ;					//Preview's a left or right Unity stereo camera. Can also preview zSpace mono camera (created by zSpace.ForceMonoCamera = TRUE)
	public GameObject renderPanel;			//Attach a render panel to align w/ our left or right stereo viewpoints
	
	private ZSCore zs;
	private Vector3 zunitVS;				//z unit vector in Camera space gives us usable normalized Camera forward direction
	private Vector3 yunitVS; 				//y unit vector in Camera space gives us useable normalized Camera up direction
	private Vector3 xunitVS;				//x unit vector in Camera space gives us a usable normalized Camera right direction
	public Vector3 viewpoint;               //either the left or right eye viewpoint in world space
	public Vector3 centerVS;				//in view space (w/r/t to Camera.transform) we set vertices of the center at zSpace.nearDistance. 
	private Vector3 blVS;					//in view space (w/r/t to Camera.transform) set vertices at the bottom left corner far distance from center.
	private Vector3 brVS;					//etc.
	private Vector3 tlVS;					//etc.
	private Vector3 trVS;					//etc.
	private Vector3 blDirectionNorm;		//unit vector from zSpace.zero parallax eyepoint towards vertice
	private Vector3 brDirectionNorm;		//unit vector from zSpace.zero parallax eyepoint towards vertice
	private Vector3 tlDirectionNorm;		//unit vector from zSpace.zero parallax eyepoint towards vertice
	private Vector3 trDirectionNorm;		//unit vector from zSpace.zero parallax eyepoint towards vertice

	public override void Start () 
	{
		// Requires a GameObject named "ZSCore" carrying a ZSCore component; without it Start
		// throws.
		zs = GameObject.Find ("ZSCore").GetComponent<ZSCore> ();
		// Corners are set before base.Start creates the mesh and before the first RegenerateShape
		// reads them.
		SetBounds ();
		base.Start ();
		RegenerateShape ();
		
	}
	private Vector3 centerOfZeroParallax()
	{
		//For definition of zero parallax see Howard & Rogers Perceiving in Depth Vol 1 p 49.
		//The zero parallax distance replaces the original center vertice. 
		//It is mapped to the position in front of the Camera along its z axis by zSpace.viewerscale * the magnitude of zSpace.CameraOffset vector.		
		return zs.CurrentCamera.transform.position + zs.CurrentCamera.transform.forward * zs.ViewerScale * (zs.GetCameraOffset().magnitude);
	}
	
	private void SetBounds()
	{
		//get the left and right eye positions in world space
		zunitVS = zs.CurrentCamera.transform.forward.normalized;
		yunitVS = zs.CurrentCamera.transform.up.normalized;		
		// Negated cross product of forward and up gives the camera's right direction in Unity's
		// left-handed space.
		xunitVS = -Vector3.Cross (zunitVS, yunitVS);
		
		if (eyecam)
		{
			// Uses the eye camera's local position, so the frustum object is expected to share the
			// eye camera's parent space.
			viewpoint = eyecam.transform.localPosition;
		}
		else
		{
			viewpoint = Vector3.zero;
		}
		

		// Same distance as the zero parallax window: offset length (about 0.41) times viewer
		// scale, e.g. 0.82 at scale 2.
		centerVS = (zs.CurrentCamera.transform.forward.normalized)*(zs.GetCameraOffset().magnitude)*zs.GetViewerScale();
		float x = 0.5f;
		float y = 0.3f;

		// Window corners are 0.5 by 0.3 scaled by viewer scale, centred on centerVS; at scale 1 a
		// corner sits 0.25 right and 0.15 up.
		blVS =  centerVS - (xunitVS* zs.GetViewerScale()*(x*0.5f)) - (yunitVS*zs.GetViewerScale()*(y*0.5f));
		brVS =  centerVS + (xunitVS* zs.GetViewerScale()*(x*0.5f)) - (yunitVS*zs.GetViewerScale()*(y*0.5f));
		tlVS =  centerVS - (xunitVS* zs.GetViewerScale()*(x*0.5f)) + (yunitVS*zs.GetViewerScale()*(y*0.5f));
		trVS =  centerVS + (xunitVS* zs.GetViewerScale()*(x*0.5f)) + (yunitVS*zs.GetViewerScale()*(y*0.5f));

		// Rays from the eye through each window corner; near and far planes are then placed along
		// them at nearDistance and farDistance.
		blDirectionNorm = (blVS - viewpoint).normalized;
		brDirectionNorm = (brVS - viewpoint).normalized;
		tlDirectionNorm = (tlVS - viewpoint).normalized;
		trDirectionNorm = (trVS - viewpoint).normalized;

		blb = (viewpoint + (blDirectionNorm * farDistance));
		blf = (viewpoint + (blDirectionNorm * nearDistance));
		brf = (viewpoint + (brDirectionNorm * nearDistance));
		brb = (viewpoint + (brDirectionNorm * farDistance));
		tlb = (viewpoint + (tlDirectionNorm * farDistance));
		tlf = (viewpoint + (tlDirectionNorm * nearDistance));
		trf = (viewpoint + (trDirectionNorm * nearDistance));
		trb = (viewpoint + (trDirectionNorm * farDistance));
	}
	private void Update ()
	{
		// Recomputed each frame because head tracking and viewer scale move the eye positions
		// continuously.
		SetBounds();
		RegenerateShape();

		if (renderPanel)
		{
			renderPanel.transform.localPosition = viewpoint;
		}
	}
}
