/*
 * Builds a fixed, symmetric truncated pyramid for the Frustum base class, with its apex at the
 * local origin, opening downward along -y. Each Start fills the eight corners, then lets the base
 * class find or create the mesh, then builds the triangles.
 */
using UnityEngine;

public class FrustumSymmetrical : Frustum
{
	//Faking a zSpace frustum. 
	public float baseWidth = 0.12f;
	public float baseHeight = 0.1f;
	public float height = 0.2f;
	public float heightToNear = 0.02f;

	public override void Start() 
	{
		// Corners are set before RegenerateShape, which reads them; base.Start must run in between
		// so that the mesh exists.
		SetBounds ();
		base.Start ();
		RegenerateShape ();
	}
	
	private void SetBounds()
	{
		blb = new Vector3 (-0.5f*baseWidth, -height, 0.5f*baseHeight);
		blf = new Vector3 (-0.5f*baseWidth, -height, -0.5f*baseHeight);
		brf = new Vector3 ( 0.5f*baseWidth, -height, -0.5f*baseHeight);
		brb = new Vector3 ( 0.5f*baseWidth, -height, 0.5f*baseHeight);
		// Top corners scale the base by heightToNear/height, which divides by height, so height
		// must be nonzero. With the defaults the ratio is 0.02/0.2 = 0.1, so the half-width is
		// 0.5*0.12*0.1 = 0.006.
		tlb = new Vector3 (-0.5f*baseWidth*heightToNear/height, -heightToNear, 0.5f*baseHeight*heightToNear/height);
		tlf = new Vector3 (-0.5f*baseWidth*heightToNear/height, -heightToNear, -0.5f*baseHeight*heightToNear/height);
		trf = new Vector3 ( 0.5f*baseWidth*heightToNear/height, -heightToNear, -0.5f*baseHeight*heightToNear/height);
		trb = new Vector3 ( 0.5f*baseWidth*heightToNear/height, -heightToNear, 0.5f*baseHeight*heightToNear/height);
	}

	private void Update()
	{
	}

}
