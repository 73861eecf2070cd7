using UnityEngine;

/// <summary>
/// Small math helpers. V3t2 and V2t3 move between the XZ ground plane and 2D (a 2D y is the world
/// z); GetChance is true with probability p.
/// </summary>
public static class TMathf
{
    public static Vector2 V3t2(Vector3 v)
    {
        return new Vector2(v.x, v.z);
    }

    public static Vector3 V2t3(Vector2 v)
    {
        return new Vector3(v.x, 0, v.y);
    }

    public static bool GetChance(float p)
    {
        return Random.Range(0f, 1f) < p;
    }

    public static int StringComper(string a, string b)
    {
        return string.CompareOrdinal(a, b);
    }
}
