using UnityEngine;
using SLua;

/// <summary>
/// The ground is the XZ plane: a 2D vector's y is the world z. Rotations turn counterclockwise.
/// </summary>
[CustomLuaClass]
public class VectorUtils
{
    public static Vector2 Vector3To2D(Vector3 v)
    {
        return new Vector2(v.x, v.z);
    }

    public static Vector3 Vector2To3D(Vector2 v)
    {
        return new Vector3(v.x, 0, v.y);
    }

    public static Vector2 RotateVector2ByDeg(Vector2 v, float deg)
    {
        return RotateVector2ByRad(v, deg * Mathf.Deg2Rad);
    }

    public static Vector2 RotateVector2ByRad(Vector2 v, float rad)
    {
        float cos = Mathf.Cos(rad);
        float sin = Mathf.Sin(rad);
        return new Vector2(v.x * cos - v.y * sin, v.x * sin + v.y * cos);
    }
}
