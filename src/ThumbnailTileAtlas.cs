using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tile sprites of the thumbnail map, found by name. Their textures are the manager's atlas
/// pages.
/// </summary>
public class ThumbnailTileAtlas : ScriptableObject
{
    public List<Sprite> sprites = new List<Sprite>();

    public Sprite GetSprite(string spriteName)
    {
        return sprites.Find((Sprite s) => s.name == spriteName);
    }
}
