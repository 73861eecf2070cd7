/*
 * Describes one sprite quad placed in the world and hands it to _MEBManager, which batches every
 * quad that shares an atlas into one mesh. OnEnable computes UVs and colours and registers the
 * quad, and OnDisable unregisters it. Update advances an optional frame animation, recomputes the
 * sort key when the transform moves and flags the batch for rebuild. The batching renderer calls
 * UpdateInfo during a rebuild to turn the unit quad dftVerts into world corners.
 */
using UnityEngine;
using System.Collections.Generic;
using Hugula;

/// <summary>
/// 环境建筑物渲染
/// </summary>
[ExecuteInEditMode]
[DisallowMultipleComponent]
public class MapEnvBuildRenderer : MonoBehaviour
{
    public enum EnvType
    {
        BigWorld,
        MainCity,
    }

    /// <summary>
    /// Default is an opaque grey of 85/255, about 0.33 per channel.
    /// </summary>
    public Color in_color = new Color32(85, 85, 85, 255);
    //动画播放的sprite列表
    public List<Sprite> animationSprites = new List<Sprite>();
    public string animationPreName = string.Empty;
    public float fps = 30;

    public string spriteName;
    public Atlas atlas;
    public Sprite sprite;
    public EnvType envType;
    public float sortZ;
    public uint fixRatioWidth;
    public bool playOnce;
    private float startTime;
    private Vector2[] dftUv = new Vector2[4];
    /// <summary>
    /// Corner order is bottom-left, bottom-right, top-left, top-right; the UV order and the batch's
    /// triangle indices both rely on it.
    /// </summary>
    private Vector3[] dftVerts = new Vector3[]{
    new Vector3(-0.5f,-0.5f,0),
    new Vector3(0.5f,-0.5f,0),
    new Vector3(-0.5f,0.5f,0),
    new Vector3(0.5f,0.5f,0)
    };

    [HideInInspector]
    public Vector3[] vertices = new Vector3[4];
    [HideInInspector]
    public Vector2[] uv = new Vector2[4];
    [HideInInspector]
    public Color[] colors = new Color[4];

    /// <summary>
    /// A non-zero fixRatioWidth resizes the quad to pixel size / fixRatioWidth and shifts it by the
    /// pivot. For a 200x100 rect with pivot (100, 0) and ratio 100, the half size is (1, 0.5) and
    /// the offset is (0, 0.5), so the quad spans x -1..1 and y 0..1, with its bottom on the origin.
    /// </summary>
    public static void GetSpriteUV(Sprite s, ref Vector2[] vs, ref Vector3[] verts, uint fixRatioWidth)
    {
        if (fixRatioWidth > 0)
        {
            float width = s.rect.width;
            float height = s.rect.height;
            float pivotDx = s.pivot.x - s.rect.width / 2;
            float pivotDy = s.pivot.y - s.rect.height / 2;
            float minWidth = width / fixRatioWidth;
            Vector3 pivotOffset = new Vector3(-pivotDx, -pivotDy) / fixRatioWidth;
            Vector2 minBottomSize = new Vector2(minWidth, height / width * minWidth) * 0.5f;

            verts[0] = new Vector3(-minBottomSize.x, -minBottomSize.y) + pivotOffset;
            verts[1] = new Vector3(minBottomSize.x, -minBottomSize.y) + pivotOffset;
            verts[2] = new Vector3(-minBottomSize.x, minBottomSize.y) + pivotOffset;
            verts[3] = new Vector3(minBottomSize.x, minBottomSize.y) + pivotOffset;
        }
        GetSpriteUV(s, ref vs);
    }

    public static void GetSpriteUV(Sprite s, ref Vector2[] vs)
    {
        // UVs are the sprite rect normalised by texture size: rect (64, 0, 32, 32) on a 256x256
        // texture gives corner (0.25, 0) and a step of 0.125.
        float tU = s.rect.width / s.texture.width;
        float tV = s.rect.height / s.texture.height;
        //Get UVs
        vs[0] = new Vector2(s.rect.x / s.texture.width, s.rect.y / s.texture.height);
        vs[1] = vs[0] + new Vector2(tU, 0);
        vs[2] = vs[0] + new Vector2(0, tV);
        vs[3] = vs[0] + new Vector2(tU, tV);
    }

    public void SetColor(Color c)
    {
        in_color = c;
        for (int i = 0; i < 4; i++)
        {
            this.colors[i] = c;
        }
        // Any colour change flags the whole batch for rebuild.
        _MEBManager.UpdateSprite(this);
    }

    public void UpdateInfo()
    {
        for (int i = 0; i < 4; i++)
        {
            // Because Update passes dftVerts to GetSpriteUV, a resized animation quad is also what
            // gets transformed here.
            vertices[i] = transform.localToWorldMatrix.MultiplyPoint3x4(dftVerts[i]);
        }
    }

    private bool isPlaying = true;

    void Update()
    {
        if(animationSprites.Count > 0 && isPlaying)
        {
            // The frame index comes from elapsed time: 0.5 s at 30 fps gives 15, which wraps to
            // frame 5 with 10 sprites.
            int st_frame = Mathf.RoundToInt((Time.time - startTime) * fps);

            if (playOnce && st_frame >= animationSprites.Count)
            {
                // Once stopped, the last UVs written stay on the quad until the next OnEnable.
                isPlaying = false;
            }
            else
            {
                st_frame = st_frame % animationSprites.Count;
                GetSpriteUV(animationSprites[st_frame], ref uv, ref dftVerts, fixRatioWidth);
            }
         
        }
       

        if (transform.hasChanged)
        {

            transform.hasChanged = false;
            var pos = transform.position;
            // Children with a larger z - x come earlier in the batched mesh, because
            // _MEBInnerRenderer sorts by sortZ in descending order.
            sortZ = -pos.x + pos.z;
            _MEBManager.UpdateSprite(this);
        }
        else if (animationSprites.Count > 0 && isPlaying)
        {
            _MEBManager.UpdateSprite(this);
        }
    }

    void OnEnable()
    {
        startTime = Time.time;
        isPlaying = true;
        // The static sprite must be assigned, because its UVs are read before any animation frame.
        GetSpriteUV(sprite, ref uv);
        for (int i = 0; i < uv.Length; i++)
        {
            dftUv[i] = uv[i];
        }
        for (int i = 0; i < 4; i++)
        {
           colors[i] = in_color;
        }
        _MEBManager.AddSprite(this);
    }

    void OnDisable()
    {
        _MEBManager.RemoveSprite(this);
    }
}
