// Stand-in for the Unity engine (UnityEngine): rotation arithmetic the Transform stand-in needs, written on the plain fields.
using System;

namespace UnityEngine
{
	internal static class CoreMath
	{
		const double Deg2Rad = Math.PI / 180.0;
		const double Rad2Deg = 180.0 / Math.PI;

		public static Quaternion Identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}

		public static bool IsZero(Quaternion q)
		{
			return q.x == 0f && q.y == 0f && q.z == 0f && q.w == 0f;
		}

		// A default(Quaternion) (all zero) is treated as the identity, as Unity's transforms never hold it.
		public static Quaternion Sane(Quaternion q)
		{
			return IsZero(q) ? Identity : q;
		}

		public static Quaternion Mul(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Quaternion Inverse(Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			if (n <= 0f)
			{
				return Identity;
			}
			return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}

		public static Vector3 Rotate(Quaternion q, Vector3 v)
		{
			float x2 = q.x * 2f, y2 = q.y * 2f, z2 = q.z * 2f;
			float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2;
			float xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
			float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
			return new Vector3(
				(1f - (yy + zz)) * v.x + (xy - wz) * v.y + (xz + wy) * v.z,
				(xy + wz) * v.x + (1f - (xx + zz)) * v.y + (yz - wx) * v.z,
				(xz - wy) * v.x + (yz + wx) * v.y + (1f - (xx + yy)) * v.z);
		}

		static Quaternion Axis(double angleDeg, int axis)
		{
			double h = angleDeg * Deg2Rad * 0.5;
			float s = (float)Math.Sin(h);
			float c = (float)Math.Cos(h);
			if (axis == 0)
			{
				return new Quaternion(s, 0f, 0f, c);
			}
			if (axis == 1)
			{
				return new Quaternion(0f, s, 0f, c);
			}
			return new Quaternion(0f, 0f, s, c);
		}

		// Unity's order: around z, then x, then y.
		public static Quaternion Euler(Vector3 e)
		{
			return Mul(Axis(e.y, 1), Mul(Axis(e.x, 0), Axis(e.z, 2)));
		}

		public static Vector3 ToEuler(Quaternion q)
		{
			q = Normalize(Sane(q));
			double m02 = 2.0 * (q.x * q.z + q.w * q.y);
			double m22 = 1.0 - 2.0 * (q.x * q.x + q.y * q.y);
			double m12 = 2.0 * (q.y * q.z - q.w * q.x);
			double m10 = 2.0 * (q.x * q.y + q.w * q.z);
			double m11 = 1.0 - 2.0 * (q.x * q.x + q.z * q.z);
			double m00 = 1.0 - 2.0 * (q.y * q.y + q.z * q.z);
			double m20 = 2.0 * (q.x * q.z - q.w * q.y);
			double sx = Math.Max(-1.0, Math.Min(1.0, -m12));
			double x = Math.Asin(sx);
			double y, z;
			if (Math.Abs(sx) < 0.999999)
			{
				y = Math.Atan2(m02, m22);
				z = Math.Atan2(m10, m11);
			}
			else
			{
				y = Math.Atan2(-m20, m00);
				z = 0.0;
			}
			return new Vector3(Wrap(x * Rad2Deg), Wrap(y * Rad2Deg), Wrap(z * Rad2Deg));
		}

		static float Wrap(double deg)
		{
			deg %= 360.0;
			if (deg < 0.0)
			{
				deg += 360.0;
			}
			if (deg >= 359.99995)
			{
				deg = 0.0;
			}
			// Adding zero turns a negative zero into zero.
			return (float)deg + 0f;
		}

		public static Quaternion Normalize(Quaternion q)
		{
			double n = Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			if (n <= 0.0)
			{
				return Identity;
			}
			return new Quaternion((float)(q.x / n), (float)(q.y / n), (float)(q.z / n), (float)(q.w / n));
		}

		public static Quaternion AngleAxis(float angleDeg, Vector3 axis)
		{
			Vector3 n = Normalize(axis);
			if (n.x == 0f && n.y == 0f && n.z == 0f)
			{
				return Identity;
			}
			double h = angleDeg * Deg2Rad * 0.5;
			float s = (float)Math.Sin(h);
			return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(h));
		}

		public static Vector3 Normalize(Vector3 v)
		{
			double m = Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
			if (m < 1e-5)
			{
				return new Vector3(0f, 0f, 0f);
			}
			return new Vector3((float)(v.x / m), (float)(v.y / m), (float)(v.z / m));
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		// Rotation whose forward (z) axis looks along forward, with its up axis towards up.
		public static Quaternion LookRotation(Vector3 forward, Vector3 up)
		{
			Vector3 f = Normalize(forward);
			if (f.x == 0f && f.y == 0f && f.z == 0f)
			{
				// Unity also gives the identity for a zero forward vector, but logs that the
				// viewing vector is zero; here nothing is logged.
				return Identity;
			}
			Vector3 r = Normalize(Cross(up, f));
			if (r.x == 0f && r.y == 0f && r.z == 0f)
			{
				// up is parallel to forward: pick any perpendicular right axis.
				r = Normalize(Cross(Math.Abs(f.y) < 0.9f ? new Vector3(0f, 1f, 0f) : new Vector3(1f, 0f, 0f), f));
			}
			Vector3 u = Cross(f, r);
			return FromBasis(r, u, f);
		}

		// Quaternion of the rotation matrix whose columns are r, u, f.
		static Quaternion FromBasis(Vector3 r, Vector3 u, Vector3 f)
		{
			double m00 = r.x, m01 = u.x, m02 = f.x;
			double m10 = r.y, m11 = u.y, m12 = f.y;
			double m20 = r.z, m21 = u.z, m22 = f.z;
			double trace = m00 + m11 + m22;
			double x, y, z, w;
			if (trace > 0.0)
			{
				double s = Math.Sqrt(trace + 1.0) * 2.0;
				w = 0.25 * s;
				x = (m21 - m12) / s;
				y = (m02 - m20) / s;
				z = (m10 - m01) / s;
			}
			else if (m00 > m11 && m00 > m22)
			{
				double s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2.0;
				w = (m21 - m12) / s;
				x = 0.25 * s;
				y = (m01 + m10) / s;
				z = (m02 + m20) / s;
			}
			else if (m11 > m22)
			{
				double s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2.0;
				w = (m02 - m20) / s;
				x = (m01 + m10) / s;
				y = 0.25 * s;
				z = (m12 + m21) / s;
			}
			else
			{
				double s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2.0;
				w = (m10 - m01) / s;
				x = (m02 + m20) / s;
				y = (m12 + m21) / s;
				z = 0.25 * s;
			}
			return Normalize(new Quaternion((float)x, (float)y, (float)z, (float)w));
		}
	}
}
