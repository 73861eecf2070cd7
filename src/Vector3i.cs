/*
 * Integer 3D cell arithmetic, so that cell steps, bounds and comparisons stay exact. Adding one of
 * the directions entries to a cell gives a neighbour. Min and Max together give the corners of a
 * bounding box. DistanceSquared compares how far apart cells are without a square root.
 */
using UnityEngine;
using SLua;

/// <summary>
/// An integer 3D cell position. Convert rounds a float position to the nearest cell, and the cast
/// to Vector3 gives the cell's position back (the cast from Vector3 rounds as Convert does).
/// directions holds the six neighbour steps.
/// </summary>
[CustomLuaClass]
public struct Vector3i
{
    public static readonly Vector3i zero = new Vector3i(0, 0, 0);
    public static readonly Vector3i one = new Vector3i(1, 1, 1);
    public static readonly Vector3i forward = new Vector3i(0, 0, 1);
    public static readonly Vector3i back = new Vector3i(0, 0, -1);
    public static readonly Vector3i up = new Vector3i(0, 1, 0);
    public static readonly Vector3i down = new Vector3i(0, -1, 0);
    public static readonly Vector3i left = new Vector3i(-1, 0, 0);
    public static readonly Vector3i right = new Vector3i(1, 0, 0);
    /// <summary>
    /// Opposite steps sit in adjacent pairs (left/right, back/forward, down/up), so index i ^ 1 is
    /// the reverse of step i.
    /// </summary>
    public static readonly Vector3i[] directions = new Vector3i[] { left, right, back, forward, down, up };

    public int x;
    public int y;
    public int z;

    public Vector3i(int x, int y, int z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    /// <summary>
    /// z is 0, which places a 2D grid position on the z = 0 layer.
    /// </summary>
    public Vector3i(int x, int y)
    {
        this.x = x;
        this.y = y;
        this.z = 0;
    }

    public int DistanceSquared(Vector3i v)
    {
        return DistanceSquared(this, v);
    }

    /// <summary>
    /// The order of a and b does not matter. Example: (0,0,0) to (1,2,-2) gives 1 + 4 + 4 = 9.
    /// </summary>
    public static int DistanceSquared(Vector3i a, Vector3i b)
    {
        int dx = b.x - a.x;
        int dy = b.y - a.y;
        int dz = b.z - a.z;
        return dx * dx + dy * dy + dz * dz;
    }

    /// <summary>
    /// Works per component. Example: Min((1,5,2),(3,0,4)) is (1,0,2), and Max of the same pair is
    /// (3,5,4).
    /// </summary>
    public static Vector3i Min(Vector3i a, Vector3i b)
    {
        return new Vector3i(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Min(a.z, b.z));
    }

    public static Vector3i Max(Vector3i a, Vector3i b)
    {
        return new Vector3i(Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y), Mathf.Max(a.z, b.z));
    }

    public static Vector3i Convert(Vector3 f)
    {
        return Convert(f.x, f.y, f.z);
    }

    /// <summary>
    /// Mathf.RoundToInt rounds halves to the even integer. Example: (2.5, 3.5, -2.6) gives (2, 4,
    /// -3).
    /// </summary>
    public static Vector3i Convert(float x, float y, float z)
    {
        return new Vector3i(Mathf.RoundToInt(x), Mathf.RoundToInt(y), Mathf.RoundToInt(z));
    }

    public static bool operator ==(Vector3i a, Vector3i b)
    {
        return a.x == b.x && a.y == b.y && a.z == b.z;
    }

    public static bool operator !=(Vector3i a, Vector3i b)
    {
        return !(a == b);
    }

    public static Vector3i operator -(Vector3i a, Vector3i b)
    {
        return new Vector3i(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static Vector3i operator +(Vector3i a, Vector3i b)
    {
        return new Vector3i(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static explicit operator Vector3(Vector3i v)
    {
        return new Vector3(v.x, v.y, v.z);
    }

    /// <summary>
    /// The cast is explicit because it drops the fractional part through Convert's rounding.
    /// </summary>
    public static explicit operator Vector3i(Vector3 v)
    {
        return Convert(v);
    }
}
