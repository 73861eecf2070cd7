/*
 * Previews one atlas sprite on a quad while editing the scene; every method returns at once in
 * play mode. Awake builds a four-vertex dynamic mesh, UpdateAtlas picks the material from the
 * atlas alpha texture, and UpdateSprite writes the sprite's UVs into the mesh and its texture into
 * a property block. OnDestroy releases both the material and the mesh.
 */
using UnityEngine;
using Hugula;
using Hugula.Utils;


/// <summary>
/// 用于编辑器编辑
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof(MeshRenderer), typeof(MeshFilter))]
public class _MEBForEditor : MonoBehaviour
{
    public string spriteName;
    public Atlas atlas;
    public Sprite sprite;
    public GameObject parent;
    MeshRenderer mr;
    MeshFilter mf;
    Mesh mesh;
    MaterialPropertyBlock mpb;
    GUIMaterialData specialMat;

    void Awake()
    {
        if (Application.isPlaying) return;
        this.mr = gameObject.GetComponent<MeshRenderer>();
        this.mf = gameObject.GetComponent<MeshFilter>();
        this.mf.mesh = this.mesh = new Mesh();
        this.mesh.MarkDynamic();
        this.mesh.vertices = new Vector3[]{  
			new Vector3(-0.5f,-0.5f,0),  
			new Vector3(0.5f,-0.5f,0),  
			new Vector3(-0.5f,0.5f,0),  
			new Vector3(0.5f,0.5f,0)};
        // These are the same two triangles per quad that _MEBInnerRenderer uses.
        this.mesh.triangles = new int[] { 1, 0, 2, 3, 1, 2 };
        // UVs stay at zero until UpdateSprite runs.
        this.mesh.uv = new Vector2[4];
    }

    void OnDestroy()
    {
        if (Application.isPlaying) return;
        // Releases the material obtained in UpdateAtlas before detaching it from the renderer, and
        // the mesh made in Awake.
        TEffectUtils.ClearMaterial(gameObject, specialMat);
        mr.sharedMaterial = null;
        mf.mesh = null;
        DestroyImmediate(mesh);
    }

    public void UpdateAtlas()
    {
        if (Application.isPlaying) return;
        if (atlas != null)
        {
            // When the helper returns no material data, the renderer falls back to the default
            // graphic material.
            specialMat = TEffectUtils.GetGraphicMaterial(gameObject, atlas.alphaTex, null, null);
            if (specialMat == null)
            {
                mr.sharedMaterial = TEffectUtils.DefaultGraphicMaterial;
            }
            else
            {
                mr.sharedMaterial = specialMat.mat;
            }
        }
        else
        {
            mr.sharedMaterial = null;
            // Without an atlas, the renderer is detached from the material before it is released.
            TEffectUtils.ClearMaterial(gameObject, specialMat);
        }

    }

    /// <summary>
    /// 更改UV
    /// </summary>
    public void UpdateSprite(Sprite s)
    {
        if (Application.isPlaying || s == null) return;
        sprite = s;
        // Mesh.uv returns a copy, so the filled array has to be assigned back.
        var v2s = this.mesh.uv;
        MapEnvBuildRenderer.GetSpriteUV(s, ref v2s);
        this.mesh.uv = v2s;
        // A property block sets the texture on this renderer alone, leaving the shared material
        // unchanged.
        mpb = new MaterialPropertyBlock();
        mpb.SetTexture(ShaderNameIDCache._MainTex, s.texture);
        mr.SetPropertyBlock(mpb);
    }
}
