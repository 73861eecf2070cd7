using UnityEngine;
using SLua;

/// <summary>
/// One tile of the thumbnail map: the manager's quad stretched to Width x Height, moved by Offset
/// on the ground plane and by OffsetPos, and showing the sprite TileName (from the mask atlas when
/// IsMask) through UVRect (x, y, width, height on its atlas page).
/// </summary>
[CustomLuaClass]
public class ThumbnailTileRenderer : MonoBehaviour
{
    public string TileName;
    public bool IsMask;
    public int CityID;
    public int ParentCityID;
    public Material TileMat;
    /// <summary>
    /// The atlas page of the sprite: 0 for the first, 1 for the second.
    /// </summary>
    public int SpriteChannel;
    public float Width = 1;
    public float Height = 1;
    public Vector2 Offset;
    public Vector3 OffsetPos;
    public MeshFilter MeshFilter;
    public MeshRenderer MeshRenderer;
    public Vector4 UVRect = new Vector4(0, 0, 1, 1);

    /// <summary>
    /// Looks up the sprite, then rebuilds the quad and the material.
    /// </summary>
    public void ReBuild()
    {
        ThumbnailTileManager manager = ThumbnailTileManager.Instance;
        Sprite sprite = IsMask ? manager.GetTileMaskSprite(TileName) : manager.GetTileSprite(TileName);
        Texture2D page = sprite.texture;
        SpriteChannel = page == (IsMask ? manager.TileAtlasMaskTex2 : manager.TileAtlasTex2) ? 1 : 0;
        Rect r = sprite.rect;
        UVRect = new Vector4(r.x / page.width, r.y / page.height, r.width / page.width, r.height / page.height);

        Mesh quad = manager.SharedMesh;
        Vector3[] vertices = quad.vertices;
        Vector2[] uv = quad.uv;
        for (int i = 0; i < vertices.Length; i++)
        {
            vertices[i] = OffsetPos + new Vector3(Offset.x + vertices[i].x * Width, vertices[i].y, Offset.y + vertices[i].z * Height);
            uv[i] = new Vector2(UVRect.x + uv[i].x * UVRect.z, UVRect.y + uv[i].y * UVRect.w);
        }
        Mesh mesh = MeshFilter.sharedMesh;
        if (mesh == null)
        {
            mesh = new Mesh();
            MeshFilter.sharedMesh = mesh;
        }
        mesh.Clear();
        mesh.vertices = vertices;
        mesh.uv = uv;
        mesh.triangles = quad.triangles;
        mesh.RecalculateBounds();
        UpdateMat();
    }

    /// <summary>
    /// Takes the manager's material for the sprite's page.
    /// </summary>
    public void UpdateMat()
    {
        TileMat = ThumbnailTileManager.Instance.TileMaterials[(IsMask ? 2 : 0) + SpriteChannel];
        MeshRenderer.sharedMaterial = TileMat;
    }
}
