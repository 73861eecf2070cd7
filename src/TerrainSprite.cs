/*
 * Holds one world-map terrain tile: a GameObject placed at a tile id, into which a terrain prefab
 * and, above Low LOD, tree data are loaded as one bundle group. Ids wrap modulo
 * WorldMap.mapGridSize, so asset names and EqualId use the wrapped index while the position keeps
 * the unwrapped offset. Reload allows one load at a time: a request made meanwhile is stored, only
 * the latest kept, and replayed from CheckLoadCount, which also calls parent.OnLoadedOne. Tree
 * asset keys are counted in CountMananger and released by Clear and Dispose.
 */
using UnityEngine;
using Hugula.Loader;
using System.Collections.Generic;
using Hugula.Utils;

public class TerrainSprite
{
    static Mesh replaceMesh = null;
    public Vector2i id = new Vector2i(int.MinValue, int.MinValue);
    bool isIdInit = false;
    public GameObject o;
    Vector3 position = Vector3.zero;
    GameObject terrain;
    public Transform transform;

    WorldMapTreeRenderer trees;

    string meshName = string.Empty;
    string treeName = string.Empty;

    string pathname = string.Empty;
    List<int> reqs = new List<int>();

    private WorldMap parent;
    Coroutine prevLoadCoroutine;
    Vector2i waitId;
    bool isNeedLoadWaitId;
    bool isLoading;

    public TerrainSprite(WorldMap parent)
    {
        // Built once and shared by all instances: an 80 by 80 quad in XZ at y 6.6 with UVs
        // spanning 0 to 1.
        if (TerrainSprite.replaceMesh == null)
        {
            TerrainSprite.replaceMesh = new Mesh();
            TerrainSprite.replaceMesh.vertices = new Vector3[]{new Vector3(0, 6.6f, 0),
                                                               new Vector3(80, 6.6f, 0),
                                                               new Vector3(80, 6.6f, 80),
                                                               new Vector3(0, 6.6f, 80),};
            TerrainSprite.replaceMesh.triangles = new int[] { 2, 1, 0, 3, 2, 0 };
            TerrainSprite.replaceMesh.uv = new Vector2[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) };
            TerrainSprite.replaceMesh.RecalculateBounds();
        }

        this.parent = parent;
        o = new GameObject("terrain");
        o.transform.SetParent(parent.transform, true);
        transform = o.transform;

        // At Low LOD, trees stays null; SetTreeActive and Reload check for that.
        if (LODCtrl.level > LODLevel.Low)
        {
            GameObject tree = new GameObject("tree");
            trees = tree.AddComponent<WorldMapTreeRenderer>();
            trees.Init(parent, o.transform, 3000);
        }

    }
    /// <summary>
    /// Maps a tile coordinate to its wrapped index and world offset; n counts whole map repeats,
    /// each mapSize plus two borders wide, and the sign fix is needed because C# % keeps the
    /// dividend's sign. Example with mapGridSize 4: i -5 gives n -2 and v 3.
    /// </summary>
    static int GetSource(int i, out float offset)
    {
        int mapnum = WorldMap.mapGridSize;//地图小块数目
        int n = (int)Mathf.Floor(i / (float)mapnum);
        int v = i % mapnum;
        if (v < 0)
        {
            v = mapnum + v;
        }
        offset = n * (WorldMap.mapSize + WorldMap.mapBorder * 2) + v * WorldMap.mapTileSize; //地图偏移量。
        return v;
    }

    /// <summary>
    /// Wraps both axes into 0 to mapGridSize-1 the same way, so -1 becomes mapGridSize-1.
    /// </summary>
    static Vector2i GetVIndex(Vector2i v)
    {
        int mapnum = WorldMap.mapGridSize;//地图小块数目
        v.x = v.x % mapnum;
        if (v.x < 0)
        {
            v.x += mapnum;
        }
        v.y = v.y % mapnum;
        if (v.y < 0)
        {
            v.y += mapnum;
        }
        return v;
    }
    /// <summary>
    /// False until UpdatePos has run once; ids a whole grid apart match, so with mapGridSize 4,
    /// (1,2) equals (5,-2).
    /// </summary>
    public bool EqualId(Vector2i id)
    {
        if (!isIdInit)
        {
            return false;
        }
        return TerrainSprite.GetVIndex(id) == TerrainSprite.GetVIndex(this.id);
    }
    public void UpdatePos(Vector2i id)
    {
        isIdInit = true;
        this.id = id;
        float offsetX;
        TerrainSprite.GetSource(id.x, out offsetX);
        float offsetZ;
        TerrainSprite.GetSource(id.y, out offsetZ);
        this.position.x = offsetX;
        this.position.y = WorldMap.heightOffset + WorldMap.terrainDownOffset;
        this.position.z = offsetZ;
        this.transform.localPosition = this.position;
    }
    /// <summary>
    /// While a load is running only the id is recorded; otherwise the old terrain and tree counts
    /// are released, trees are hidden and a new mesh and tree group is queued at top priority.
    /// </summary>
    public void Reload(Vector2i _id)
    {
        if (isLoading)
        {
            waitId = _id;
            isNeedLoadWaitId = true;
            return;
        }

        UpdatePos(_id);
        var vid = TerrainSprite.GetVIndex(_id);

        o.name = "terrain_" + vid.x + "_" + vid.y;
        
        string pathname = vid.x + "_" + vid.y;
        meshName = "terrain_" + pathname;
        treeName = "tree_" + pathname;
        Clear();

        if (trees)
            trees.gameObject.SetActive(false);
        isLoading = true;
        var group = BundleGroundQueue.Get();
        group.priority = int.MaxValue;
        group.onComplete = CheckLoadCount;
        group.Enqueue(LoadMesh());
        // Tree loading uses the same LOD check that created trees, so LoadTree's callback has a
        // renderer to fill.
        if (LODCtrl.level > LODLevel.Low)
        {
            group.Enqueue(LoadTree());
        }

        ResourcesLoader.LoadGroupAsset(group);
    }

    public void Load()
    {
        Reload(this.id);
    }

    public void SetTreeActive(bool isActive)
    {
        if (null == this.trees)
            return;
        this.trees.gameObject.SetActive(isActive);
    }

    void CheckLoadCount(bool fail)
    {
        // isLoading is cleared before the replay so the waiting id loads now instead of being
        // stored again.
        isLoading = false;
        parent.OnLoadedOne();
        if (isNeedLoadWaitId)
        {
            isNeedLoadWaitId = false;
            Reload(waitId);
        }
    }

    CRequest LoadMesh()
    {
        CRequest req = CRequest.Get();
        req.OnComplete = (x) =>
        {
            if (o == null)// has destroy
                return;

            // Instantiated under o with local values kept, so the prefab sits relative to the tile
            // position.
            terrain = GameObject.Instantiate((GameObject)x.data);
            terrain.transform.SetParent(this.o.transform, false);
        };
        req.assetType = typeof(GameObject);
        req.vUrl = CUtils.GetRightFileName(meshName + ".u3d");
        req.assetName = meshName;
        return req;
    }

    CRequest LoadTree()
    {
        CRequest req = CRequest.Get();
        req.OnComplete = (x) =>
        {
            if (o == null)// has destroy
                return;

            var data = (WorldMapTreeRendererData)x.data;
            trees.ResetMesh(Vector3.zero, data.prefabs, data.childrenPos, data.childrenIndex);
            // Each key recorded here is subtracted again by Clear or Dispose.
            reqs.Add(x.keyHashCode);
            CountMananger.Add(x.keyHashCode);
        };
        req.assetType = typeof(WorldMapTreeRendererData);
        req.vUrl = CUtils.GetRightFileName(treeName + ".u3d");
        req.assetName = treeName;
        return req;
    }
    /// <summary>
    /// Releases tree counts and destroys the loaded terrain instance; the tree renderer itself is
    /// kept.
    /// </summary>
    public void Clear()
    {

        for (int i = 0; i < reqs.Count; i++)
        {
            CountMananger.Subtract(reqs[i]);
        }

        if (terrain != null)
        {
            GameObject.Destroy(terrain);
        }

        reqs.Clear();
    }
    /// <summary>
    /// Resets id to the same int.MinValue pair as a new instance and releases the recorded tree
    /// counts. Loaded objects are not destroyed here.
    /// </summary>
    public void Dispose()
    {
        for (int i = 0; i < reqs.Count; i++)
        {
            CountMananger.Subtract(reqs[i]);
        }
        reqs.Clear();
        this.id.x = int.MinValue;
        this.id.y = int.MinValue;
    }
}
