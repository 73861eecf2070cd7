/*
 * Builds one dynamic mesh of tree quads that turn toward the camera. Init must be called first: it
 * adds the MeshFilter and MeshRenderer, takes the tree material and camera from WorldMap, and
 * preallocates `length` sprites. ResetMesh sets each sprite's position and prefab, grows the pool
 * if needed and disables unused sprites. ResetMeshInfo then rebuilds the vertices, UVs and
 * triangles from the enabled sprites, four vertices and six indices each. WorldMapTreeRendererData
 * stores the same inputs ResetMesh takes.
 */
using UnityEngine;
using System.Collections.Generic;


public class WorldMapTreeRenderer : MonoBehaviour {

    MeshFilter mf;

    MeshRenderer mr;

    Camera rcamera;

    Mesh mesh;

    WorldMap root;

    int length;

    List<Vector3> vertices;

    List<Vector2> uvs;

    List<int> triangles;

    TreeSprite[] sprites;

    public void Init(WorldMap root,Transform parent,int length)
    {
        this.root = root;
        mesh = new Mesh();
        // Marks the mesh as one that will be rebuilt often.
        mesh.MarkDynamic();
        mf = this.gameObject.AddComponent<MeshFilter>();
        mr = this.gameObject.AddComponent<MeshRenderer>();

        this.transform.SetParent(parent, true);
        this.transform.localPosition = Vector3.zero;

        mf.sharedMesh = mesh;
        mr.sharedMaterial = root.treeMat;
        mr.sortingOrder = 9;
        rcamera=root.rCamera;

        this.length = length;
        vertices = new List<Vector3>(length * 4);
        uvs = new List<Vector2>(length * 4);
        triangles = new List<int>(length * 6);

        sprites = new TreeSprite[length];
        for (int i = 0; i < length; i++)
        {
            sprites[i] = new TreeSprite();
        }
    }

    void OnDestroy()
    {
        // The mesh was created with `new Mesh()`, so it is destroyed explicitly here.
        Destroy(mesh);
        vertices.Clear();
        uvs.Clear();
        triangles.Clear();
        sprites=null;
    }

    public void ClearMesh()
    {
        // Only detaches the mesh. ResetMeshInfo assigns it again.
        mf.sharedMesh = null;
    }

    public void ResetMesh( Vector3 localPosition ,TreeMeshPrefab[] prefabs, Vector3[] childrenPos, byte[] childrenIndex)
    {
        gameObject.SetActive(true);
        
        this.transform.localPosition = localPosition;

        //补全数量    
        if (childrenPos.Length > this.sprites.Length)
        {
            // Array.Resize keeps the existing sprites. New TreeSprites fill the slots from index
            // `length` up to the new size.
            System.Array.Resize(ref this.sprites, childrenPos.Length);
            for (int i = length; i < childrenPos.Length; i++)
            {
                this.sprites[i] = new TreeSprite();
            }
        }


        for (int i = 0; i < childrenPos.Length; i++)
        {
            TreeSprite sp = this.sprites[i];
            sp.position = childrenPos[i];
            sp.scale = Vector3.one;
            // The byte index selects the prefab, so at most 256 prefabs can be addressed.
            sp.prefab = prefabs[childrenIndex[i]];
            sp.quaternion = this.rcamera.transform.rotation;
            sp.enable = true;
        }

        // Disables sprites left over from a longer previous call, up to the old `length`.
        for (int i = childrenPos.Length; i < length; i++)
        {
            TreeSprite sp = this.sprites[i];
            sp.enable = false;
        }

        // Stores the current count, so the next call knows which sprites it may need to disable.
        this.length = childrenPos.Length;
        ResetMeshInfo();
    }

    void ResetMeshInfo()
    {
        //更新模型

        for (int i = 0; i < sprites.Length; i++)
        {
            TreeSprite sprite = this.sprites[i];
            if (sprite.enable == false) continue;

            if (this.rcamera != null)
            {
                sprite.quaternion = this.rcamera.transform.rotation;
                // Depth of the sprite in camera space: its local position goes to world space
                // through this transform, then into the camera's local space.
                sprite.sortZ = rcamera.transform.worldToLocalMatrix.MultiplyPoint3x4(transform.localToWorldMatrix.MultiplyPoint3x4(sprite.position)).z;
            }

            sprite.Update();
        }

        vertices.Clear();
        uvs.Clear();
        triangles.Clear();
        for (int i = 0; i < sprites.Length; i++)
        {
            TreeSprite sprite = this.sprites[i];
            if(sprite.enable==false) continue;
            // SetVertices
            for (int x = 0; x < 4; x++)
            {
                vertices.Add(sprite.vertices[x]);
                uvs.Add(sprite.prefab.uvs[x]);
            }
            //  SetTriangles
            for (int x = 0; x < 6; x++)
            {
                // Indices are offset by four per sprite index i, matching the four vertices added
                // per sprite while enabled sprites come before any disabled ones.
                triangles.Add(sprite.prefab.triangles[x] + i * 4);
            }
        }

        // Clearing first ensures old triangle indices never point past a shorter new vertex list.
        mesh.Clear();
        mesh.SetVertices(this.vertices);
        mesh.SetTriangles(this.triangles, 0);
        mesh.SetUVs(0, this.uvs);
        // Bounds are recomputed so culling matches the rebuilt quads.
        mesh.RecalculateBounds();
        mf.sharedMesh = mesh;
    }

    //排序回调
    int SortFunc(TreeSprite a, TreeSprite b)
    {
        // Sorts by descending sortZ, so a sprite with sortZ 5 comes before one with 2.
        if (a.sortZ < b.sortZ)
        {
            return 1;
        }
        else if (a.sortZ == b.sortZ)
        {
            return 0;
        }
        return -1;
    }


}


public class WorldMapTreeRendererData : ScriptableObject
{
    //模型前缀
    public TreeMeshPrefab[] prefabs;
    //子模型的坐标
    public Vector3[] childrenPos;

    //子模型引用prefabs 的索引
    public byte[] childrenIndex;

}
