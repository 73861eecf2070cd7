using UnityEngine;

/// <summary>
/// The world map's height and area data, read from the BytesAsset "T2MHeightMap" in Resources on
/// first use. The asset covers the map's 1280 x 1280 cells, row by row (v, then u): first a
/// little-endian float height per cell, then one info byte per cell:
/// bit 0 block, bit 1 water, bit 2 tree, bits 3-4 area type (0 cloud, 1 desert, 2 sea, 3 snow),
/// bits 5-7 area level (0-7).
/// u and v are map coordinates, 0 to 1279.
/// </summary>
public static class T2MHeightMapManager
{
    const int size = 1280;
    const string assetName = "T2MHeightMap";

    static BytesAsset asset;
    static float[] heights;
    static byte[] infos;

    static void Load()
    {
        // A destroyed asset compares equal to null, so a new one is read in its place.
        if (asset != null)
        {
            return;
        }
        asset = Resources.Load<BytesAsset>(assetName);
        byte[] bytes = asset.bytes;
        heights = new float[size * size];
        System.Buffer.BlockCopy(bytes, 0, heights, 0, heights.Length * 4);
        infos = new byte[size * size];
        System.Buffer.BlockCopy(bytes, heights.Length * 4, infos, 0, infos.Length);
    }

    static int Cell(Vector2 uv)
    {
        return (int)uv.y * size + (int)uv.x;
    }

    static int GetInfo(Vector2 uv)
    {
        Load();
        return infos[Cell(uv)];
    }

    /// <summary>
    /// Blends the heights of the four cells around the point.
    /// </summary>
    public static float GetHeight(float u, float v)
    {
        Load();
        int u0 = (int)u;
        int v0 = (int)v;
        int u1 = Mathf.Min(u0 + 1, size - 1);
        int v1 = Mathf.Min(v0 + 1, size - 1);
        float fu = u - u0;
        float fv = v - v0;
        float h0 = Mathf.Lerp(heights[v0 * size + u0], heights[v0 * size + u1], fu);
        float h1 = Mathf.Lerp(heights[v1 * size + u0], heights[v1 * size + u1], fu);
        return Mathf.Lerp(h0, h1, fv);
    }

    public static bool IsBlock(Vector2 uv)
    {
        return (GetInfo(uv) & 1) != 0;
    }

    public static bool GetWaterInfo(Vector2 uv)
    {
        return (GetInfo(uv) & 2) != 0;
    }

    public static bool GetIsTree(Vector2 uv)
    {
        return (GetInfo(uv) & 4) != 0;
    }

    public static int GetBlockInfo(Vector2 uv)
    {
        return (GetInfo(uv) >> 3) & 3;
    }

    public static int GetBlockLevel(Vector2 uv)
    {
        return GetInfo(uv) >> 5;
    }
}
