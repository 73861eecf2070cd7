// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use.
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>A 3D vector with public mutable fields, like Unity's.</summary>
	public struct Vector3 : IEquatable<Vector3>
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y)
		{
			this.x = x;
			this.y = y;
			this.z = 0f;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 down { get { return new Vector3(0f, -1f, 0f); } }
		public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public float sqrMagnitude
		{
			get { return x * x + y * y + z * z; }
		}

		/// <summary>This vector with length 1, or zero when it is too short to normalize.</summary>
		public Vector3 normalized
		{
			get
			{
				float m = magnitude;
				if (m > 1e-5f)
				{
					return this / m;
				}
				return zero;
			}
		}

		public void Normalize()
		{
			this = normalized;
		}

		public static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static float SqrMagnitude(Vector3 v)
		{
			return v.x * v.x + v.y * v.y + v.z * v.z;
		}

		/// <summary>Linear interpolation with t clamped to [0, 1].</summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		/// <summary>
		/// Treats a and b as directions: the direction turns by the fraction t (clamped) of the
		/// angle between them while the length goes linearly from |a| to |b|.
		/// </summary>
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			float ma = a.magnitude;
			float mb = b.magnitude;
			if (ma < 1e-6f || mb < 1e-6f)
			{
				return Lerp(a, b, t);
			}
			Vector3 da = a / ma;
			Vector3 db = b / mb;
			float angle = (float)Math.Acos(Mathf.Clamp(Dot(da, db), -1f, 1f));
			if (angle < 1e-6f)
			{
				return Lerp(a, b, t);
			}
			Vector3 axis = TurnAxis(da, db);
			return Rotate(da, axis, angle * t) * (ma + (mb - ma) * t);
		}

		/// <summary>
		/// Turns current toward target by at most maxRadiansDelta (a negative value turns away, up
		/// to the opposite direction); the length moves toward target's by at most
		/// maxMagnitudeDelta.
		/// </summary>
		public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
		{
			float mc = current.magnitude;
			float mt = target.magnitude;
			if (mc < 1e-6f || mt < 1e-6f)
			{
				Vector3 d = target - current;
				float m = d.magnitude;
				if (m <= maxMagnitudeDelta || m == 0f)
				{
					return target;
				}
				return current + d / m * maxMagnitudeDelta;
			}
			Vector3 dc = current / mc;
			Vector3 dt = target / mt;
			float angle = (float)Math.Acos(Mathf.Clamp(Dot(dc, dt), -1f, 1f));
			float step = maxRadiansDelta >= 0f ? Math.Min(maxRadiansDelta, angle) : Math.Max(maxRadiansDelta, angle - Mathf.PI);
			float length = mc;
			if (Math.Abs(mt - mc) <= maxMagnitudeDelta)
			{
				length = mt;
			}
			else
			{
				length = mc + Math.Sign(mt - mc) * maxMagnitudeDelta;
			}
			Vector3 axis = TurnAxis(dc, dt);
			return Rotate(dc, axis, step) * length;
		}

		/// <summary>Unit axis that turns unit vector a toward unit vector b; for opposite or equal
		/// vectors, an axis square to a, the world up one where possible.</summary>
		static Vector3 TurnAxis(Vector3 a, Vector3 b)
		{
			Vector3 axis = Cross(a, b);
			float m = axis.magnitude;
			if (m > 1e-6f)
			{
				return axis / m;
			}
			axis = up - a * Dot(a, up);
			m = axis.magnitude;
			if (m < 1e-6f)
			{
				axis = forward - a * Dot(a, forward);
				m = axis.magnitude;
			}
			return axis / m;
		}

		/// <summary>Rotates v, square to the unit axis k, by angle radians about k.</summary>
		static Vector3 Rotate(Vector3 v, Vector3 k, float angle)
		{
			float c = (float)Math.Cos(angle);
			float s = (float)Math.Sin(angle);
			return v * c + Cross(k, v) * s + k * (Dot(k, v) * (1f - c));
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator *(float d, Vector3 a)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator /(Vector3 a, float d)
		{
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}

		/// <summary>Approximate, like Unity: the difference's squared length is below 1e-10.</summary>
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			return SqrMagnitude(a - b) < 1e-10f;
		}

		public static bool operator !=(Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public bool Equals(Vector3 other)
		{
			return x.Equals(other.x) && y.Equals(other.y) && z.Equals(other.z);
		}

		public override bool Equals(object other)
		{
			return other is Vector3 && Equals((Vector3)other);
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(x, y, z);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}
}
