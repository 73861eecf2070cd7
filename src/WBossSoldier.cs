using UnityEngine;
using SLua;

/// <summary>
/// A world-map sprite role that walks a path: path holds its points and speed the seconds one
/// pass over them takes.
/// </summary>
[CustomLuaClass]
public class WBossSoldier : WWorldMapSoldier
{
    public Vector3[] path;
    public float speed;

    public WBossSoldier(Color c) : base(c)
    {
    }
}
