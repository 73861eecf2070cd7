/*
 * ScriptableObject asset holding an array of WorldMapStaticObjData records, which
 * WorldMap.GetStaticData reads by index.
 */
using UnityEngine;
using SLua;



/// <summary>
/// 地图静态模型文件，骨架和模型替换信息
/// </summary>
public class WorldMapStaticObj : ScriptableObject {


	public WorldMapStaticObjData[] worldMapStaticObjData ;

}

/// <summary>
/// Serializable, so it is saved inside the asset. It holds arrays of positions, scales, rotations,
/// names, prop ids and path indices.
/// </summary>
[System.Serializable]
[CustomLuaClass]
public class WorldMapStaticObjData
{
    public Vector3[] position;
    public Vector3[] scale;
    public Vector3[] rotate;

    public string[] name;
    public int[] propid;

    public int[] pathIndex;
}
