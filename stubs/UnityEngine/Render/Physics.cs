// Stand-in for the Unity engine (UnityEngine): ray casts against colliders' boxes; no simulation.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public float distance { get; set; }
		public Collider collider { get; internal set; }

		public Transform transform
		{
			get { return collider != null ? collider.transform : null; }
		}
	}

	/// <summary>
	/// A collider of no particular shape: its bounds are the point at its transform's position,
	/// and a ray test is against those bounds. Every collider made is remembered for Physics.
	/// </summary>
	public class Collider : Component
	{
		static readonly List<Collider> s_All = new List<Collider>();

		public bool enabled = true;

		public Collider()
		{
			s_All.Add(this);
		}

		/// <summary>The live colliders (destroyed ones are dropped).</summary>
		internal static List<Collider> All
		{
			get
			{
				for (int i = s_All.Count - 1; i >= 0; i--)
				{
					if (s_All[i] == null)
					{
						s_All.RemoveAt(i);
					}
				}
				return s_All;
			}
		}

		/// <summary>The world-space axis-aligned box around the collider.</summary>
		public virtual Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}

		/// <summary>Distance along the ray to where it enters the shape; false when it misses or starts inside.</summary>
		internal virtual bool Intersect(Ray ray, out float distance)
		{
			Bounds b = bounds;
			Vector3 half = b.size * 0.5f;
			return RayBox(ray.origin, ray.direction, b.center - half, b.center + half, out distance);
		}

		/// <summary>Slab test of origin + t * dir against an axis-aligned box, t &gt; 0.</summary>
		internal static bool RayBox(Vector3 origin, Vector3 dir, Vector3 min, Vector3 max, out float t)
		{
			float tNear = float.NegativeInfinity;
			float tFar = float.PositiveInfinity;
			t = 0f;
			for (int axis = 0; axis < 3; axis++)
			{
				float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
				float d = axis == 0 ? dir.x : axis == 1 ? dir.y : dir.z;
				float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z;
				float hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
				if (System.Math.Abs(d) < 1e-12f)
				{
					if (o < lo || o > hi)
					{
						return false;
					}
					continue;
				}
				float t1 = (lo - o) / d;
				float t2 = (hi - o) / d;
				if (t1 > t2)
				{
					float tmp = t1;
					t1 = t2;
					t2 = tmp;
				}
				if (t1 > tNear)
				{
					tNear = t1;
				}
				if (t2 < tFar)
				{
					tFar = t2;
				}
				if (tNear > tFar)
				{
					return false;
				}
			}
			if (tNear < 0f)
			{
				return false;
			}
			t = tNear;
			return true;
		}
	}

	/// <summary>A box given by center and size in the transform's local space (so it turns and scales with it).</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		/// <summary>The world axis-aligned box around the eight transformed corners.</summary>
		public override Bounds bounds
		{
			get
			{
				Matrix4x4 m = transform.localToWorldMatrix;
				Vector3 half = size * 0.5f;
				Vector3 min = new Vector3(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);
				Vector3 max = new Vector3(float.NegativeInfinity, float.NegativeInfinity, float.NegativeInfinity);
				for (int i = 0; i < 8; i++)
				{
					Vector3 corner = new Vector3(
						center.x + ((i & 1) != 0 ? half.x : -half.x),
						center.y + ((i & 2) != 0 ? half.y : -half.y),
						center.z + ((i & 4) != 0 ? half.z : -half.z));
					Vector3 w = m.MultiplyPoint3x4(corner);
					min = new Vector3(System.Math.Min(min.x, w.x), System.Math.Min(min.y, w.y), System.Math.Min(min.z, w.z));
					max = new Vector3(System.Math.Max(max.x, w.x), System.Math.Max(max.y, w.y), System.Math.Max(max.z, w.z));
				}
				return new Bounds((min + max) * 0.5f, max - min);
			}
		}

		/// <summary>The ray is taken into local space, where the box is axis-aligned; t stays the world distance.</summary>
		internal override bool Intersect(Ray ray, out float distance)
		{
			Matrix4x4 toLocal = transform.worldToLocalMatrix;
			Vector3 o = toLocal.MultiplyPoint3x4(ray.origin);
			Vector3 d = toLocal.MultiplyPoint3x4(ray.origin + ray.direction) - o;
			Vector3 half = new Vector3(System.Math.Abs(size.x), System.Math.Abs(size.y), System.Math.Abs(size.z)) * 0.5f;
			return RayBox(o, d, center - half, center + half, out distance);
		}
	}

	public static class Physics
	{
		/// <summary>Every layer but "Ignore Raycast" (2).</summary>
		public const int DefaultRaycastLayers = ~(1 << 2);

		/// <summary>
		/// The nearest hit within maxDistance among enabled colliders on active objects whose layer
		/// is in layerMask. A ray starting inside a collider does not hit it.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			float best = maxDistance;
			List<Collider> all = Collider.All;
			for (int i = 0; i < all.Count; i++)
			{
				Collider c = all[i];
				if (!c.enabled || !c.gameObject.activeInHierarchy || (layerMask & (1 << c.gameObject.layer)) == 0)
				{
					continue;
				}
				float d;
				if (c.Intersect(ray, out d) && (found ? d < best : d <= maxDistance))
				{
					best = d;
					found = true;
					hitInfo.collider = c;
					hitInfo.distance = d;
					hitInfo.point = ray.GetPoint(d);
				}
			}
			return found;
		}
	}
}
