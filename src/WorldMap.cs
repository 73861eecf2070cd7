/*
 * Scene singleton for the big world map. It keeps a 2x2 window of terrain tiles loaded around a
 * position, reusing pooled TerrainSprites. It toggles the boundary objects and offers static
 * lookups of height, block, water, area and tree data. GoTo is the entry point: it picks the
 * window and calls ChangeCenterIndex, which starts the tile loads. Each finished load calls
 * OnLoadedOne, which counts down and calls the Lua OnLoaded at zero. Awake must run first, since
 * it sets `instance`, creates the four sprites and links camera drags to the weather.
 */
using Hugula;
using Hugula.Loader;
using System.Collections.Generic;
using UnityEngine;
using SLua;



/// <summary>
/// 大世界地图类
/// </summary>
[CustomLuaClass]
public class WorldMap : MonoBehaviour
{

    public LuaFunction OnStartLoad;//开始读取
    public static WorldMap instance;
    public static int mapSize = 1280;       //地图尺寸
    public static int mapTileSize = 80;     //地图瓦片尺寸
    public static int mapBorder = 2;       //翻属于外围
    /// <summary>
    /// 1280 / 80 = 16 tiles per side.
    /// </summary>
    public static int mapGridSize { get { return mapSize / mapTileSize; } }

    public static float heightOffset = -6.12f; //地表高度偏移
    public static float terrainDownOffset = -0.08f;//地表下沉数据
    /// <summary>
    /// Number of tile loads still outstanding for the current window.
    /// </summary>
    private int loadCount = 0;
    public string[] pathKey;             //地表查询数据


    //摄像机
    public Transform mainCamTrans;
    public Material replaceMat;
    public Material treeMat;
    public Camera rCamera;

    //系统管理和信息数据
    public WeatherManager weatherManager;
    public SelectManager selectManager;
    public WorldMapStaticObj mapStaticData;
    public DynamicTomRenderer dynamicTomRender;

    public GameObject[] bround;
    public Vector4 broundSize;

    public List<TerrainSprite> sprites = new List<TerrainSprite>();

    //周围地形骨架
    private List<Vector2i> tilesToLoad = new List<Vector2i>();

    private List<TerrainSprite> reusedSprites = new List<TerrainSprite>();

    /// <summary>
    /// Starts at int.MinValue, so the first ChangeCenterIndex never counts as unchanged.
    /// </summary>
    private Vector2i centerIndex = new Vector2i(int.MinValue, int.MinValue);


    void Awake()
    {
        instance = this;
        ShaderRefresh.RefeshMat(treeMat);
        // Four sprites, one for each tile of the 2x2 window.
        for (int i = 0; i < 4; i++)
        {
            TerrainSprite ts = new TerrainSprite(this);
            sprites.Add(ts);
        }

        DragCamera dc = mainCamTrans.GetComponent<DragCamera>();
        // Each camera move sends the camera's local x and z to the weather system.
        dc.onCameraMove = (v) =>
        {
            float x = dc.transform.localPosition.x;
            float y = dc.transform.localPosition.z;
            weatherManager.UpdatePos(new Vector3(x, 0, y));
        };
    }


    void OnDestroy()
    {
        // The Lua function references are disposed of and cleared when the map is destroyed.
        if (OnStartLoad != null) { OnStartLoad.Dispose(); }
        OnStartLoad = null;
        if (OnLoaded != null) { OnLoaded.Dispose(); }
        OnLoaded = null;
    }

    public LuaFunction OnLoaded;
    public void OnLoadedOne()
    {
        loadCount--;
        // OnLoaded fires when the count reaches zero, and again on any further call while it stays
        // at or below zero.
        if (loadCount <= 0 && OnLoaded != null)
        {
            OnLoaded.call();
        }

    }




    /// <summary>
    /// 改变中心块
    /// </summary>
    void ChangeCenterIndex(Vector2i newCenterIndex)
    {
        // An unchanged center reloads nothing and does not call OnStartLoad.
        if (this.centerIndex.x == newCenterIndex.x && this.centerIndex.y == newCenterIndex.y)
        {
            return;
        }

        int originCenterIndex_x = newCenterIndex.x;
        int originCenterIndex_y = newCenterIndex.y;

        tilesToLoad.Clear();
        reusedSprites.Clear();
        // The window is the center tile plus its +x, +y and diagonal neighbours.
        tilesToLoad.Add(new Vector2i(originCenterIndex_x, originCenterIndex_y));
        tilesToLoad.Add(new Vector2i(originCenterIndex_x + 1, originCenterIndex_y));
        tilesToLoad.Add(new Vector2i(originCenterIndex_x, originCenterIndex_y + 1));
        tilesToLoad.Add(new Vector2i(originCenterIndex_x + 1, originCenterIndex_y + 1));

        //查找是否有现成的 TerrainSprite 可以用
        for (int i = tilesToLoad.Count - 1; i >= 0; i--)
        {
            Vector2i val = tilesToLoad[i];
            for (int j = sprites.Count - 1; j >= 0; j--)
            {
                //查找一模一样的
                if (sprites[j].EqualId(val))
                {
                    tilesToLoad.RemoveAt(i);
                    sprites[j].UpdatePos(val);
                    reusedSprites.Add(sprites[j]);
                    sprites.RemoveAt(j);
                    break;
                }
            }
        }

        // Each match removed one sprite and one tile, so sprites now holds exactly
        // tilesToLoad.Count free sprites. Sprite i loads tilesToLoad[i], and the reused ones are
        // appended after.
        loadCount = tilesToLoad.Count;
        if (OnStartLoad != null) { OnStartLoad.call(loadCount); }

        //加载not exit list
        for (int i = 0; i < tilesToLoad.Count; i++)
        {
            sprites[i].Reload(tilesToLoad[i]);
        }

        //加载exist list
        sprites.AddRange(reusedSprites);

        // The new center is recorded only after the loads have been started.
        this.centerIndex = newCenterIndex;
    }



    public void GoTo(float x, float y, Transform worldMapRoot)
    {
        this.gameObject.SetActive(true);
        weatherManager.UpdatePos(new Vector3(x, 0, y));
        // Picks the tile pair whose inner half holds the point. For x = 250: 250 / 80 = 3 and 250
        // % 80 = 10, which is under 40, so centerX becomes 2 and tiles 2 and 3 (x 160 to 320) are
        // loaded. For x = 290 the remainder is 50, so tiles 3 and 4 are loaded.
        int centerX = (int)x / mapTileSize;
        int centerY = (int)y / mapTileSize;
        float offsetX = x % mapTileSize;
        float offsetY = y % mapTileSize;
        if (offsetX < 40f)
        {
            centerX--;
        }
        if (offsetY < 40f)
        {
            centerY--;
        }

        ChangeCenterIndex(new Vector2i(centerX, centerY));
        CheckOtherAssets(x, y);


    }

    void CheckOtherAssets(float x, float y)
    {

        // A boundary object is shown once the position passes a limit: broundSize.x and .z bound y
        // from below and above, and .y and .w bound x. The array needs four entries.
        bround[0].SetActive(y < broundSize.x);
        bround[1].SetActive(x < broundSize.y);
        bround[2].SetActive(y > broundSize.z);
        bround[3].SetActive(x > broundSize.w);

    }


    public void ClearCache()
    {


    }

    public WorldMapStaticObjData GetStaticData(int index)
    {
        return mapStaticData.worldMapStaticObjData[index];
    }


    #region Height Function

    /// <summary>
    /// 同时获取多个点的高度
    /// </summary>
    /// <param name="worldPos"></param>
    /// <param name="sizeX"></param>
    /// <param name="sizeZ"></param>
    /// <returns></returns>
    public static float GetHeightWithRect(Vector3 worldPos, float sizeX, float sizeZ)
    {
        Vector3 worldPos2 = worldPos;
        // Samples the four corners (x,z), (x+sizeX,z), (x+sizeX,z+sizeZ) and (x,z+sizeZ) and
        // returns the highest.
        float height1 = WorldMap.GetHeightAt(worldPos2);
        worldPos2.x += sizeX;
        float height2 = WorldMap.GetHeightAt(worldPos2);
        worldPos2.z += sizeZ;
        float height3 = WorldMap.GetHeightAt(worldPos2);
        worldPos2.x -= sizeX;
        float height4 = WorldMap.GetHeightAt(worldPos2);

        return Mathf.Max(height1, height2, height3, height4);


    }

    /// <summary>
    /// 根据x,z 获取y值
    /// </summary>
    /// <param name="worldpos"></param>
    /// <returns></returns>
    public static Vector3 GetWorldPosition(Vector3 worldpos, float minHeight = -100f)
    {
        // Only y is replaced, and it never goes below minHeight.
        worldpos.y = Mathf.Max(WorldMap.GetHeightAt(worldpos), minHeight);
        return worldpos;
    }

    public static float GetHeightAt2(Vector3 worldpos, float minHeight = -100f)
    {
        return Mathf.Max(WorldMap.GetHeightAt(worldpos), minHeight);
    }



    public static float GetHeightAt(Vector3 worldpos)
    {
        float u = GetUvSource(worldpos.x);
        float v = GetUvSource(worldpos.z);
        // The sampled height is shifted down by heightOffset (-6.12).
        return T2MHeightMapManager.GetHeight(u, v) + WorldMap.heightOffset;
    }

    /// <summary>
    /// 判断某个点是否为阻挡点
    /// </summary>
    /// <param name="worldPos"></param>
    /// <returns></returns>
    public static bool IsBlockAt(Vector3 worldPos)
    {
        float u = GetUvSource(worldPos.x);
        float v = GetUvSource(worldPos.z);
        return T2MHeightMapManager.IsBlock(new Vector2(u, v));
    }

    public static int GetAreaInfo(Vector3 worldPos)
    {
        float u = GetUvSource(worldPos.x);
        float v = GetUvSource(worldPos.z);
        return T2MHeightMapManager.GetBlockInfo(new Vector2(u, v));
    }

    /// <summary>
    /// 判断某个点是否为水域
    /// </summary>
    /// <param name="worldPos"></param>
    /// <returns></returns>
    public static bool GetWaterInfo(Vector3 worldPos)
    {
        float u = GetUvSource(worldPos.x);
        float v = GetUvSource(worldPos.z);
        return T2MHeightMapManager.GetWaterInfo(new Vector2(u, v));
    }

    public static int GetAreaLevel(Vector3 worldPos)
    {
        float u = GetUvSource(worldPos.x);
        float v = GetUvSource(worldPos.z);
        return T2MHeightMapManager.GetBlockLevel(new Vector2(u, v));
    }

    public static bool GetIsTree(Vector3 worldPos)
    {
        float u = GetUvSource(worldPos.x);
        float v = GetUvSource(worldPos.z);
        return T2MHeightMapManager.GetIsTree(new Vector2(u, v));
    }

    static float GetUvSource(float i)
    {
        // Wraps the coordinate into a period of mapSize + 2 * mapBorder = 1284, then clamps it to
        // 0..1279. For example, 1300 gives 16, -10 gives 1274, and 1282 falls in the border band
        // and becomes 1279.
        int doubleIndex = (int)Mathf.Floor(i / (mapSize + mapBorder * 2));
        int sizedDoubled = doubleIndex * (mapSize + mapBorder * 2);
        float r = i - sizedDoubled;

        if (r < 0)
        {
            r = 0;
        }
        if (r >= mapSize)
        {
            r = mapSize - 1;
        }
        return r;
    }
    #endregion
}
