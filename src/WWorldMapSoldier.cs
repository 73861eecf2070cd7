using UnityEngine;
using SLua;

/// <summary>
/// A sprite role on the world map. It is drawn by the world map's dynamic renderer, in the
/// TomRenderer kept there for its atlas.
/// </summary>
[CustomLuaClass]
public class WWorldMapSoldier : WAnimationRolePic
{
    public string atlasName;

    public WWorldMapSoldier(Color c) : base(c)
    {
    }

    public static void AddSprite(WWorldMapSoldier s)
    {
        DynamicTomRenderer r = WorldMap.instance.dynamicTomRender;
        r.AddAnimationSprite(s.atlasName, s);
    }
}
