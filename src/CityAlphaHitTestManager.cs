/*
 * Each frame collects the grid cells occupied by marching lines and by any extra positions, then
 * fades every registered city that contains one of those cells to 0.3 alpha and sets all others
 * back toward 1. The singleton is created on first access; cities add themselves to map in Show
 * and remove themselves in Hide.
 */
using System.Collections.Generic;
using Hugula;
using Hugula.Utils;
using UnityEngine;
using SLua;

/// <summary>
/// 控制 进入主城区脚本淡化城市的表现 只支持同屏出现一个主城
/// </summary>
[SLua.CustomLuaClass]
public class CityAlphaHitTestManager : MonoBehaviour
{
    private static CityAlphaHitTestManager _instance;

    public List<CityAlphaHitTest> map = new List<CityAlphaHitTest>();
    public List<Marchingline> marchings = new List<Marchingline>();
    public List<Vector3> otherBlocks = new List<Vector3>();
    /// <summary>
    /// Unity's null check also treats a destroyed instance as null, so a new manager object is
    /// created on the next access after one is destroyed.
    /// </summary>
    public static CityAlphaHitTestManager instance
    {
        get
        {
            if (_instance == null)
            {
                var go = new GameObject("CityAlphaHitTestManager");
                _instance = go.AddComponent<CityAlphaHitTestManager>();
            }
            return _instance;
        }
    }

    void OnDestroy()
    {
        map.Clear();
        marchings.Clear();
        _instance = null;
    }
    void AddId(List<int> all, Vector3 p)
    {
        int x = Mathf.FloorToInt(p.x);
        int z = Mathf.FloorToInt(p.z);
        // Same packing as CityAlphaHitTest.Show: x in the low 16 bits, z shifted above them.
        // Positions are floored here into the cell they lie in, as the city cells are.
        int id = (x & 0xffff) | z << 16;
        // Duplicates are skipped, so each cell is tested only once against every city.
        if (all.IndexOf(id) == -1)
        {
            all.Add(id);
        }
    }

    void LateUpdate()
    {
        // The pooled list is returned at the end of the method, after the last use.
        var all = Hugula.Utils.ListPool<int>.Get();
        for (int i = 0; i < marchings.Count; i++)
        {
            var p = marchings[i].current3D;
            AddId(all, p);
            // A second sample 0.8 units behind the line's head, opposite dir3D, also marks the
            // cell just left when the head crosses a cell border.
            p -= marchings[i].dir3D * 0.8f;
            AddId(all, p);
        }
        for (int i = 0; i < otherBlocks.Count; i++)
        {
            var p = otherBlocks[i];
            AddId(all, p);
        }
        for (int i = 0; i < map.Count; i++)
        {
            var cityAlpha = map[i];
            var blocks = cityAlpha.blocks;
            bool found = false;
            // Each city costs up to cells times blocks comparisons, because IndexOf searches the
            // list linearly.
            for (int j = 0; j < all.Count; j++)
            {
                if (blocks.IndexOf(all[j]) != -1)
                {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                // Speed 1 fades from 1 to 0.3 in about 0.7 seconds; ChangeAlpha ignores the same
                // target on later frames, so the fade is not restarted.
                cityAlpha.ChangeAlpha(0.3f, 1);
            }
            else
            {
                cityAlpha.ChangeAlpha(1, 1);
            }
        }
        Hugula.Utils.ListPool<int>.Release(all);
    }
}
