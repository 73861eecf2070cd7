/*
 * Batches every MapEnvBuildRenderer quad that shares one atlas into one dynamic mesh. Init sets up
 * the material, render order, layer and main texture. AddSprite and RemoveSprite rebuild the index
 * list and re-sort the children. Any change sets markRebuild, and LateUpdate then gathers world
 * corners, UVs and colours from the children in list order and uploads the mesh at most once per
 * frame. Child i owns vertices 4i to 4i+3.
 */
using UnityEngine;
using System.Collections.Generic;
using Hugula;

/// <summary>
/// 内部渲染用
/// </summary>
[RequireComponent(typeof(MeshRenderer),typeof(MeshFilter))]
public class _MEBInnerRenderer : MonoBehaviour
{
    public bool markRebuild;
    public List<MapEnvBuildRenderer> children;

    List<Vector3> vertices = new List<Vector3>();
    List<Vector2> uvs = new List<Vector2>();
    List<Color> colors = new List<Color>();
    List<int> triangles = new List<int>();
    MeshFilter mf;
    MeshRenderer mr;
    Mesh mesh;
    GUIMaterialData matData;
    public int key;
    private Vector3 prevRenderCameraPos;

    public void Init(Atlas atlas)
    {
        children = new List<MapEnvBuildRenderer>();
        this.mr = GetComponent<MeshRenderer>();
        this.mf = GetComponent<MeshFilter>();
        this.mesh = new Mesh();
        this.mesh.MarkDynamic();
        // The mesh starts with fixed bounds of 1280 x 100 x 1280 around the origin.
        this.mesh.bounds = new Bounds(Vector3.zero, new Vector3(1280, 100, 1280));
        this.mf.mesh = mesh;
        // An atlas with its own material is used as shared, so the keyword and alpha texture set
        // here apply to everything else using that material.
        if (atlas.Mat != null)
        {
            mr.sharedMaterial = atlas.Mat;
            mr.sharedMaterial.EnableKeyword("_ALPHASPLIT");
            mr.sharedMaterial.SetTexture(ShaderNameIDCache._AlphaTex, atlas.alphaTex);
        }
        else
        {
            matData = TEffectUtils.GetGraphicMaterial(gameObject, atlas.alphaTex, null, null);
            if (matData == null)
            {
                mr.sharedMaterial = TEffectUtils.DefaultGraphicMaterial;
                // Reading mr.material makes this renderer's own copy, so the keyword is not added
                // to the shared default material.
                mr.material.EnableKeyword("_LIGHTMAP_COLOR");
            }
            else
            {
                matData.mat.EnableKeyword("_LIGHTMAP_COLOR");
                mr.sharedMaterial = matData.mat;
            }
        }
        SetRendererQueue.SetOrder(this.gameObject, 10 + atlas.tmpOrder);
        if (!string.IsNullOrEmpty(atlas.LayerName))
        {
            int layer = LayerMask.NameToLayer(atlas.LayerName);
            gameObject.layer = layer;
        }

        MaterialPropertyBlock materialProperty = new MaterialPropertyBlock();
        Texture2D tex = null;
        // The main texture comes from the first sprite only, so every sprite in the atlas is
        // expected to lie on that texture; an empty atlas leaves it null.
        if (atlas.sprites.Count > 0)
        {
            tex = atlas.sprites[0].texture;
        }
        materialProperty.SetTexture(ShaderNameIDCache._MainTex, tex);
        mr.SetPropertyBlock(materialProperty);
    }

    public void AddSprite(MapEnvBuildRenderer sprite)
    {
        children.Add(sprite);
        ResetChildrenInfo();
        // Triangle indices depend only on the child count, so sorting afterwards does not
        // invalidate them.
        children.Sort(sortFunc);
    }

    public void RemoveSprite(MapEnvBuildRenderer sprite)
    {
        children.Remove(sprite);
        ResetChildrenInfo();
        children.Sort(sortFunc);
    }

    void ResetChildrenInfo()
    {
        triangles.Clear();
        for (int i = 0; i < children.Count; i++)
        {
            // Each quad gets triangles (1,0,2) and (3,1,2) offset by 4i: child 2 gives 9,8,10 and
            // 11,9,10.
            int vstart = i * 4;
            triangles.Add(1 + vstart);
            triangles.Add(0 + vstart);
            triangles.Add(2 + vstart);
            triangles.Add(3 + vstart);
            triangles.Add(1 + vstart);
            triangles.Add(2 + vstart);
        }
        markRebuild = true;
    }

    void LateUpdate()
    {
        // Without a pending change the mesh is left as it is, even if children moved without
        // flagging.
        if (children == null || !markRebuild)
            return;
        vertices.Clear();
        uvs.Clear();
        colors.Clear();
        for (int i = 0; i < children.Count; ++i)
        {
            var child = children[i];
            child.UpdateInfo();
            vertices.AddRange(child.vertices);
            uvs.AddRange(child.uv);
            colors.AddRange(child.colors);
        }
        mesh.Clear();
        mesh.SetVertices(vertices);
        mesh.SetUVs(0, uvs);
        mesh.SetColors(colors);
        mesh.SetTriangles(triangles, 0);
        markRebuild = false;
    }

    /// <summary>
    /// Sorting is descending by sortZ; List.Sort is not stable, so children with equal keys may
    /// swap places between sorts.
    /// </summary>
    int sortFunc(MapEnvBuildRenderer a, MapEnvBuildRenderer b)
    {
        if (a.sortZ == b.sortZ)
            return 0;
        if (a.sortZ > b.sortZ)
            return -1;
        else
            return 1;
    }

    void OnDestroy()
    {
        // ClearRender removes the map entry only if this renderer is still registered with no
        // children.
        _MEBManager.ClearRender(key);
        TEffectUtils.ClearMaterial(gameObject, matData);
        Destroy(mesh);
    }
}
