/*
 * Checks the geometry and placement that scene components compute. Each test creates its objects
 * inside the Scene.New callback and stores them in locals declared as null, so they can be read
 * after the level loads. It then runs Scene.Frame and compares mesh vertices, transforms or line
 * points with expected values. A transform or setting changed between frames shows, on the next
 * frame, whether the component recomputes from the new state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Frustums, zero parallax, orientation, copies, head and sight line.
/// </summary>
public class SpaceTests
{
	[Fact]
	public void SymmetricalFrustumHasItsNearFaceOnTheLinesThroughItsApex()
	{
		FrustumSymmetrical frustum = null;
		Scene.New(3, () => frustum = Scene.Add<FrustumSymmetrical>("Frustum"));
		Scene.Frame();
		Mesh mesh = frustum.GetComponent<MeshFilter>().sharedMesh;
		// The apex is the mesh origin: each near corner is expected to be its far corner scaled by
		// 0.1. So vertex 0 at (-0.06, -0.2, 0.05) pairs with vertex 11 at (-0.006, -0.02, 0.005),
		// and the 72 indices make 24 triangles.
		Assert.Equal(48, mesh.vertexCount);
		Assert.Equal(72, mesh.triangles.Length);
		Assert.Equal(new Vector3(-0.06f, -0.2f, 0.05f), mesh.vertices[0]);
		// Far corners blb, blf, brf, brb and their near corners tlb, tlf, trf, trb.
		int[] far = { 0, 1, 2, 3 };
		int[] near = { 11, 8, 16, 24 };
		for (int i = 0; i < 4; i++)
		{
			Assert.Equal(mesh.vertices[far[i]] * 0.1f, mesh.vertices[near[i]]);
		}
	}

	[Fact]
	public void EyeFrustumFollowsTheViewerScaleAndMovesItsPanelToTheEye()
	{
		FrustumZspace frustum = null;
		GameObject eye = null;
		GameObject panel = null;
		ZSCore zs = Scene.New(8, () =>
		{
			eye = new GameObject("ZSLeftCamera");
			eye.transform.localPosition = new Vector3(-0.03f, 0f, 0f);
			panel = new GameObject("Panel");
			frustum = Scene.Add<FrustumZspace>("Frustum");
			frustum.eyecam = eye.AddComponent<Camera>();
			frustum.renderPanel = panel;
			frustum.nearDistance = 0.1f;
			frustum.farDistance = 1f;
		});
		Scene.Frame();
		Mesh mesh = frustum.GetComponent<MeshFilter>().mesh;
		// blb: the eye plus the unit ray through the window's corner (-0.25, -0.15, 0.41026).
		Assert.Equal(new Vector3(-0.4798150f, -0.3066920f, 0.8388125f), mesh.vertices[0]);
		// Vertex 1 is the near point on the same ray. The far vertex minus the eye (-0.03, 0, 0)
		// is (-0.449815, -0.306692, 0.8388125), and a tenth of that plus the eye gives
		// (-0.0749815, -0.0306692, 0.0838813), matching nearDistance 0.1 against farDistance 1.
		Assert.Equal(new Vector3(-0.0749815f, -0.0306692f, 0.0838813f), mesh.vertices[1]);
		Assert.Equal(eye.transform.localPosition, panel.transform.localPosition);
		zs.SetViewerScale(2f);
		Scene.Frame();
		Assert.Equal(new Vector3(-0.5037730f, -0.3024083f, 0.8270964f), frustum.GetComponent<MeshFilter>().mesh.vertices[0]);
		// The eye moves after the scale change, so the panel is expected to follow the eye on
		// every frame, not only at load.
		eye.transform.localPosition = new Vector3(0.03f, 0.01f, 0f);
		Scene.Frame();
		Assert.Equal(eye.transform.localPosition, panel.transform.localPosition);
	}

	[Fact]
	public void ZeroParallaxPlaneSitsAheadOfTheCameraByViewerScale()
	{
		ZeroParallax plane = null;
		ZSCore zs = Scene.New(11, () =>
		{
			plane = Scene.Add<ZeroParallax>("Plane");
			plane.transform.localScale = new Vector3(0.5f, 0.3f, 1f);
		});
		Transform camera = zs.CurrentCamera.transform;
		// The camera is aimed down +x after loading, so the plane's offset shows only in x. Its
		// scale (0.5, 0.3, 1) is expected back doubled as (1, 0.6, 2) for viewer scale 2.
		camera.position = new Vector3(1f, 2f, 3f);
		camera.LookAt(new Vector3(2f, 2f, 3f));
		zs.SetViewerScale(2f);
		Scene.Frame();
		Assert.Equal(new Vector3(1f + 2f * 0.4102548f, 2f, 3f), plane.transform.position);
		Assert.Equal(camera.rotation, plane.transform.rotation);
		Assert.Equal(new Vector3(1f, 0.6f, 2f), plane.transform.localScale);
	}

	[Fact]
	public void ObjectKeepsLookingAtThePoi()
	{
		GameObject poi = null;
		KeepLookingAtPOI looker = null;
		// The looker gets no reference to the poi object. With the looker at the origin, a poi at
		// (0, 0, 5) gives forward +z and one at (3, 0, 0) gives +x.
		Scene.New(5, () =>
		{
			poi = new GameObject("poi");
			poi.transform.position = new Vector3(0f, 0f, 5f);
			looker = Scene.Add<KeepLookingAtPOI>("Looker");
		});
		Scene.Frame();
		Assert.Equal(Vector3.forward, looker.transform.forward);
		poi.transform.position = new Vector3(3f, 0f, 0f);
		Scene.Frame();
		Assert.Equal(new Vector3(1f, 0f, 0f), looker.transform.forward);
	}

	[Fact]
	public void CameraFacesTheOriginThenTurnsOnlyWhenItsPoiChanges()
	{
		OrientCamera camera = null;
		Scene.New(5, () =>
		{
			camera = Scene.Add<OrientCamera>("Camera");
			camera.transform.position = new Vector3(0f, 0f, -5f);
		});
		Scene.Frame();
		Assert.Equal(Vector3.forward, camera.transform.forward);
		// Turning the camera by hand and running a frame shows it is not re-aimed at an unchanged
		// POI. Only assigning a new POI turns it, here to -z.
		camera.transform.LookAt(new Vector3(5f, 0f, -5f));
		Scene.Frame();
		Assert.Equal(new Vector3(1f, 0f, 0f), camera.transform.forward);
		camera.POI = new Vector3(0f, 0f, -10f);
		Scene.Frame();
		Assert.Equal(-Vector3.forward, camera.transform.forward);
	}

	[Fact]
	public void CopiesGoUnderTheSameParentWithinTheRangesAndMakeNoCopies()
	{
		GameObject table = null;
		Scene.New(13, () =>
		{
			table = new GameObject("Table");
			table.transform.localScale = new Vector3(2f, 2f, 2f);
			MultiplyMe cup = Scene.Add<MultiplyMe>("Cup");
			cup.transform.parent = table.transform;
			cup.transform.localPosition = new Vector3(1f, 0f, 0f);
			cup.HowMany = 3;
			cup.xRange = 2f;
			cup.yRange = 0.5f;
		});
		// The ranges are centred on the cup's local position: x in 1 ± 2/2 = [0, 2] and y in 0 ±
		// 0.5/2 = [-0.25, 0.25]. A count of exactly 3 after two frames shows that the copies,
		// whose MultiplyMe is disabled, add none of their own.
		Scene.Frame();
		Scene.Frame();
		GameObject[] copies = Engine.objects.Where(o => o.name == "Cup(Clone)").ToArray();
		Assert.Equal(3, copies.Length);
		Assert.All(copies, copy =>
		{
			Assert.Same(table.transform, copy.transform.parent);
			Assert.False(copy.GetComponent<MultiplyMe>().enabled);
			Vector3 p = copy.transform.localPosition;
			Assert.InRange(p.x, 0f, 2f);
			Assert.InRange(p.y, -0.25f, 0.25f);
			Assert.Equal(0f, p.z);
		});
	}

	[Fact]
	public void HeadMovesWithTheTwoEyeCameras()
	{
		GameObject left = null;
		GameObject right = null;
		UserHead head = null;
		Scene.New(9, () =>
		{
			left = Scene.Add<ZSLeftCamera>("ZSLeftCamera").gameObject;
			right = Scene.Add<ZSRightCamera>("ZSRightCamera").gameObject;
			head = Scene.Add<UserHead>("Head");
			head.transform.localPosition = new Vector3(0f, 1f, 0f);
		});
		// Shifting both eyes by 0.1 along x is expected to move the head 0.048 in x, with y and z
		// unchanged.
		left.transform.position = new Vector3(-0.03f, 0.3f, 0.1f);
		right.transform.position = new Vector3(0.03f, 0.3f, 0.1f);
		Scene.Frame();
		Assert.Equal(new Vector3(0f, 0.9895f, 0.0302f), head.transform.localPosition);
		left.transform.position = new Vector3(0.07f, 0.3f, 0.1f);
		right.transform.position = new Vector3(0.13f, 0.3f, 0.1f);
		Scene.Frame();
		Assert.Equal(new Vector3(0.048f, 0.9895f, 0.0302f), head.transform.localPosition);
	}

	[Fact]
	public void LineRunsFromTheReferencePointToTheSubject()
	{
		ViewingAngles angles = null;
		LineRenderer line = null;
		Scene.New(12, () =>
		{
			line = Scene.Add<LineRenderer>("Line");
			angles = Scene.Add<ViewingAngles>("Angles");
			angles.GOwithline1 = line.gameObject;
			angles.referencepoint = new GameObject("Reference");
			angles.subject1 = new GameObject("Subject");
		});
		// The line's point 0 follows the reference point and point 1 follows the subject, which is
		// rechecked after the subject moves.
		angles.referencepoint.transform.position = new Vector3(1f, 2f, 3f);
		angles.subject1.transform.position = new Vector3(4f, 5f, 6f);
		Scene.Frame();
		Assert.Equal(new Vector3(1f, 2f, 3f), line.GetPosition(0));
		Assert.Equal(new Vector3(4f, 5f, 6f), line.GetPosition(1));
		angles.subject1.transform.position = new Vector3(7f, 8f, 9f);
		Scene.Frame();
		Assert.Equal(new Vector3(7f, 8f, 9f), line.GetPosition(1));
	}
}
