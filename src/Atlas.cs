using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A packed sprite atlas, the root component of an atlas prefab: its sprites, the alpha texture
/// split from them, an optional material of its own, and the order and layer its batched
/// renderers take (_MEBInnerRenderer).
/// </summary>
public class Atlas : MonoBehaviour
{
    public List<Sprite> sprites = new List<Sprite>();
    public Texture2D alphaTex;
    public Material Mat;
    public int tmpOrder;
    public string LayerName;

    /// <summary>
    /// The sprite of that name, or null.
    /// </summary>
    public Sprite GetSpriteByName(string name)
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            if (sprites[i] != null && sprites[i].name == name)
                return sprites[i];
        }
        return null;
    }
}
