using UnityEngine;
using SLua;

/// <summary>
/// The thumbnail map's tile atlases. The tile sprites lie on two atlas pages (TileAtlasTex and
/// TileAtlasTex2) and the mask sprites on two more. Build makes the quad every tile starts from and
/// one material per page, in the order tiles, tiles 2, masks, masks 2.
/// </summary>
[CustomLuaClass]
public class ThumbnailTileManager : MonoBehaviour
{
    private static ThumbnailTileManager __instance;

    public ThumbnailTileAtlas TileAtlas;
    public ThumbnailTileAtlas TileMaskAtlas;
    public Mesh SharedMesh;
    public Material[] TileMaterials;
    public Texture2D TileAtlasTex;
    public Texture2D TileAtlasTex2;
    public Texture2D TileAtlasMaskTex;
    public Texture2D TileAtlasMaskTex2;

    public static ThumbnailTileManager Instance
    {
        get
        {
            return __instance;
        }
    }

    void Awake()
    {
        __instance = this;
    }

    void OnDestroy()
    {
        if (__instance == this)
        {
            __instance = null;
        }
    }

    public Sprite GetTileSprite(string tileName)
    {
        return TileAtlas.GetSprite(tileName);
    }

    public Texture2D GetTileTex(string tileName)
    {
        return GetTileSprite(tileName).texture;
    }

    public Sprite GetTileMaskSprite(string tileName)
    {
        return TileMaskAtlas.GetSprite(tileName);
    }

    public Texture2D GetTileMaskTex(string tileName)
    {
        return GetTileMaskSprite(tileName).texture;
    }

    public void Build()
    {
        // A unit square on the ground plane, uv matching x and z.
        SharedMesh = new Mesh();
        SharedMesh.vertices = new Vector3[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 0, 1), new Vector3(0, 0, 1) };
        SharedMesh.uv = new Vector2[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) };
        SharedMesh.triangles = new int[] { 0, 2, 1, 0, 3, 2 };
        SharedMesh.RecalculateBounds();

        Texture2D[] pages = new Texture2D[] { TileAtlasTex, TileAtlasTex2, TileAtlasMaskTex, TileAtlasMaskTex2 };
        TileMaterials = new Material[pages.Length];
        for (int i = 0; i < pages.Length; i++)
        {
            TileMaterials[i] = new Material(Shader.Find("Unlit/Transparent"));
            TileMaterials[i].mainTexture = pages[i];
        }
    }
}
