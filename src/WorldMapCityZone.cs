/*
 * Reads a byte grid from an asset in Awake. GetCityFlagByPos returns the byte at (x, y), stored
 * row by row with rows of 1280. For example, (3, 2) reads index 2563.
 */
using UnityEngine;
using Hugula;
using Hugula.Loader;
using SLua;

[CustomLuaClass]
public class WorldMapCityZone : MonoBehaviour
{

	public BytesAsset CityZoneFile;

	byte[] Data;

	const int MapSize = 1280;
    // Use this for initialization
    public void Awake () {
    	Data = CityZoneFile.bytes;
    }

    public byte GetCityFlagByPos(int x, int y)
    {
    	int index = y * MapSize + x;
    	return Data[index];
    }

    void OnDestroy()
    {
    	Data = null;
    }
}
