using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// The colour palette of the thumbnail map's tiles, kept for the scripts.
/// </summary>
[CustomLuaClass]
public class ThumbnailTileColors : MonoBehaviour
{
    public List<Color> TileColors = new List<Color>();
}
