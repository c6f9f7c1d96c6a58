using UnityEngine;

/// <summary>
/// Base for the frustum wireframes: subclasses fill the eight corners (b/t bottom/top, l/r, f/b
/// front/back) and then call RegenerateShape.
/// </summary>
public class Frustum : MonoBehaviour
{
	protected MeshFilter meshFilter;
	protected Mesh mesh;
	protected Vector3 blb;
	protected Vector3 blf;
	protected Vector3 brf;
	protected Vector3 brb;
	protected Vector3 tlb;
	protected Vector3 tlf;
	protected Vector3 trf;
	protected Vector3 trb;

	public virtual void Start() 
	{	
		meshFilter = GetComponent<MeshFilter> ();
		
		// Adds a MeshFilter when the object has none so the mesh can always be assigned.
		if(meshFilter == null)
		{
			gameObject.AddComponent<MeshFilter> ();
			meshFilter = GetComponent<MeshFilter> ();
		}
		mesh = meshFilter.sharedMesh;
		
		if(mesh == null)
		{
			// Assigning through .mesh then reading .sharedMesh leaves mesh referring to the same
			// instance that the filter renders.
			meshFilter.mesh = new Mesh ();
			mesh = meshFilter.sharedMesh;
		}
	}

	/// <summary>
	/// Rebuilds the mesh from the eight corners; each face gets its own four vertices, so normals
	/// are not averaged across edges.
	/// </summary>
	protected void RegenerateShape ()
	{
		// Clear must come before setting vertices, otherwise triangles from the previous build
		// could index past the new vertex array.
		mesh.Clear ();
		mesh.vertices = new Vector3[] {
			blb, blf, brf, brb, //front bottom
			brb, brf, blf, blb, //back bottom
			tlf, blf, blb, tlb, //left bottom
			tlb, blb, blf, tlf, //left top
			trf, brf, blf, tlf, //front left
			tlf, blf, brf, trf, //front right
			trb, brb, brf, trf, //right bottom
			trf, brf, brb, trb, //right top
			tlb, blb, brb, trb, //back right
			trb, brb, blb, tlb, //back left
			trb, trf, tlf, tlb, //top left
			tlb, tlf, trf, trb //top right
		};
		// UVs are a planar projection onto x and z, so textures stretch on faces that are parallel
		// to that plane.
		Vector2[] uvs = new Vector2[mesh.vertexCount];
		Vector3[] vertices = mesh.vertices;
		for(int i = 0; i < mesh.vertexCount; i++)
		{
			uvs [i] = new Vector2 (vertices [i].x, vertices [i].z);
		}
		mesh.uv = uvs;
		// Each quad of four vertices is split into two triangles (0,1,2) and (2,3,0); 12 quads
		// give 48 vertices and 72 indices.
		mesh.triangles = new int[] {
			0, 1, 2, 2, 3, 0, //bottom front
			4, 5, 6, 6, 7, 4, //bottom back
			8, 9, 10, 10, 11, 8, //bottom left
			12, 13, 14, 14, 15, 12, //top left
			16, 17, 18, 18, 19, 16, //front left
			20, 21, 22, 22, 23, 20, //front right
			24, 25, 26, 26, 27, 24, //right bottom
			28, 29, 30, 30, 31, 28, //right top
			32, 33, 34, 34, 35, 32, //back right
			36, 37, 38, 38, 39, 36, //back left
			40, 41, 42, 42, 43, 40, //top left
			44, 45, 46, 46, 47, 44 //top right
		};
		mesh.RecalculateNormals ();
		mesh.RecalculateBounds ();
		mesh.Optimize ();
	}
}
