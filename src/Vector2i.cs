using SLua;

/// <summary>
/// An integer grid position (map tiles, hit-test cells). Two values are equal when both x and y
/// match.
/// </summary>
[CustomLuaClass]
public struct Vector2i
{
    public int x;
    public int y;

    public Vector2i(int x, int y)
    {
        this.x = x;
        this.y = y;
    }

    public static bool operator ==(Vector2i a, Vector2i b)
    {
        return a.x == b.x && a.y == b.y;
    }

    public static bool operator !=(Vector2i a, Vector2i b)
    {
        return !(a == b);
    }
}
