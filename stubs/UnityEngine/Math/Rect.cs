// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use.
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>An axis-aligned 2D rectangle: corner (x, y) and size (width, height).</summary>
	public struct Rect : IEquatable<Rect>
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Rect(Vector2 position, Vector2 size)
		{
			x = position.x;
			y = position.y;
			width = size.x;
			height = size.y;
		}

		public float xMin { get { return x; } }
		public float xMax { get { return x + width; } }
		public float yMin { get { return y; } }
		public float yMax { get { return y + height; } }

		public Vector2 size
		{
			get { return new Vector2(width, height); }
		}

		/// <summary>True when the point lies inside; the min edges count, the max edges do not.</summary>
		public bool Contains(Vector2 point)
		{
			return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
		}

		public bool Equals(Rect other)
		{
			return x.Equals(other.x) && y.Equals(other.y) && width.Equals(other.width) && height.Equals(other.height);
		}

		public override bool Equals(object other)
		{
			return other is Rect && Equals((Rect)other);
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(x, y, width, height);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
		}
	}
}
