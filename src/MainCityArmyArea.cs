/*
 * Lays out soldiers on grids. Each entry is a ColNum by RowNum grid anchored at StartTrans. An
 * area chains its entries, so a running soldier number maps first to an entry and then to a cell.
 * Initialize must run before AddNpc or GetCurPos: it creates `mSoldiers` and adds up the capacity
 * of every entry. AddNpc then puts each new NPC in the slot for the current count until the area
 * is full.
 */
using SLua;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// MainCityArmyArea 区域内的每队兵
/// </summary>
[Serializable]
public class MainCityArmyAreaEntry
{
    public Transform StartTrans;

    public float Width;

    public float Height;

    public int ColNum;

    public int RowNum;

    public float CellWidth;

    public float CellHeight;

    public int GetCount()
    {
        // Capacity of this grid. It is also the limit GetPos clamps against.
        return ColNum * RowNum;
    }

    public Vector3 GetPos(int nCurSoldierNum)
    {
        if (nCurSoldierNum < 0)
            nCurSoldierNum = 0;
        // An index past capacity is replaced by half the capacity minus one. For example, a 4x3
        // grid turns index 12 into 5.
        if (nCurSoldierNum >= ColNum * RowNum)
            nCurSoldierNum = ColNum * RowNum / 2 - 1;

        // The column comes from the remainder and the row from the quotient. With ColNum 4, index
        // 6 gives column 2, row 1.
        int celNum = nCurSoldierNum % ColNum;
        int rowNum = nCurSoldierNum / ColNum;

        float fWidthOffset = Width / ColNum;
        float fHeightOffset = Height / RowNum;
        // The result is relative to the root of StartTrans. Columns step along StartTrans.forward,
        // with half a cell width added. Rows step along StartTrans.right, with a full cell height
        // added.
        return (StartTrans.position - StartTrans.root.position) +
            StartTrans.forward * (celNum * fWidthOffset + CellWidth * 0.5f) +
            StartTrans.right * (rowNum * fHeightOffset + CellHeight * 1f);
    }
}



/// <summary>
/// 一个兵区
/// </summary>
[Serializable]
public class MainCityArmyArea
{
    public MainCityArmyType ArmyType;

    public Transform DirTrans;

    public List<MainCityArmyAreaEntry> AreaEntries;

    /// <summary>
    /// Sum of every entry's GetCount, set in Initialize.
    /// </summary>
    public int TotalSoldierCount;

    public List<MainCityTomNpc> mSoldiers;

    public void Initialize()
    {
        mSoldiers = new List<MainCityTomNpc>();

        TotalSoldierCount = 0;
        if (AreaEntries != null)
        {
            for (int i = 0; i < AreaEntries.Count; ++i)
            {
                TotalSoldierCount += AreaEntries[i].GetCount();
            }
        }
    }

    public Vector3 GetPos(int nCurSoldierNum)
    {
        if (AreaEntries == null)
            return Vector3.zero;

        int entryIndex = 0;
        // Subtracts each entry's capacity until the index fits. With capacities 6 and 10, index 8
        // goes to entry 1 as local index 2. If the index exceeds the total, entryIndex stays 0 and
        // the leftover index goes to entry 0, which clamps it.
        for (int i = 0; i < AreaEntries.Count; ++i)
        {
            if (nCurSoldierNum < AreaEntries[i].GetCount())
            {
                entryIndex = i;
                break;
            }
            else
            {
                nCurSoldierNum -= AreaEntries[i].GetCount();
            }
        }

        return AreaEntries[entryIndex].GetPos(nCurSoldierNum);
    }

    public Vector3 GetCurPos()
    {
        if (mSoldiers.Count >= TotalSoldierCount)
            return AreaEntries[0].StartTrans.position;

        return GetPos(mSoldiers.Count);
    }

    public void AddNpc(int nNpcAddNum, float fScale, int nFps, float fSpeed,
        string rAtlasName, Action rAnimCompleted, params string[] rActions)
    {
        for (int i = 0; i < nNpcAddNum; ++i)
        {
            // Stops early once the area is full, so fewer than nNpcAddNum NPCs may be created.
            if (mSoldiers.Count >= TotalSoldierCount)
                break;

            // The current count is the next free slot, so soldiers fill the grid in order.
            Vector3 pos = GetPos(mSoldiers.Count);
            MainCityTomNpc rNpcSprite = MainCityTomNpcManager.Instance.CreateNpc_NoPath(fScale, pos, nFps, fSpeed, Vector3.zero, 1,
                rAtlasName, rAnimCompleted, rActions);
            mSoldiers.Add(rNpcSprite);

            if (this.DirTrans != null)
            {
                rNpcSprite.dir3 = this.DirTrans.forward;
            }
        }

    }

    public int GetSoldierCount()
    {
        // Returns 0 before Initialize has created the list.
        if (mSoldiers == null) return 0;

        return mSoldiers.Count;
    }

    public void Clear()
    {
        //军队
        if (mSoldiers == null)
            return;

        for (int i = 0; i < mSoldiers.Count; ++i)
        {
            mSoldiers[i].Clear();
        }

        // TotalSoldierCount is kept, so the area can be filled again after clearing.
        mSoldiers.Clear();
    }


}
