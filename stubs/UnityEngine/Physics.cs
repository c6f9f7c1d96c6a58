// Stand-in for the Unity engine: colliders and ray casts. Every collider is a box the size of its
// object, turned with it.
using System;

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class Collider : Component
	{
		/// <summary>
		/// Distance along the ray to the box; a ray that starts inside the box does not hit it.
		/// </summary>
		internal bool Raycast(Vector3 origin, Vector3 direction, out float distance)
		{
			Quaternion toLocal = Quaternion.Inverse(transform.rotation);
			Vector3 start = toLocal * (origin - transform.position);
			Vector3 way = toLocal * direction;
			Vector3 half = 0.5f * transform.lossyScale;
			float near = float.NegativeInfinity;
			float far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float t1 = (-half[i] - start[i]) / way[i];
				float t2 = (half[i] - start[i]) / way[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near >= 0f && near <= far;
		}
	}

	public class BoxCollider : Collider
	{
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest collider of an active object along the ray.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float distance;
			foreach (Collider collider in Engine.Live<Collider>())
			{
				if (collider.Raycast(origin, direction.normalized, out distance) && (hitInfo.collider == null || distance < hitInfo.distance))
				{
					hitInfo.collider = collider;
					hitInfo.distance = distance;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
