/*
 * Scene component that owns the army areas and initializes each one in Awake. Every request takes
 * an army type as an int and is sent to the first area whose ArmyType, cast to int, matches. A
 * missing list or an unmatched type turns adds into no-ops and lookups into zero or Vector3.zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MainCityArmyManager : MonoBehaviour
{
    public List<MainCityArmyArea> Areas;

    void Awake()
    {
        if (Areas != null)
        {
            for (int i = 0; i < Areas.Count; ++i)
            {
                Areas[i].Initialize();
            }
        }
    }

    public void AddNpc(int nSoldierType, int nNpcAddNum, float fScale, int nFps, float fSpeed,
        string rAtlasName, Action rAnimCompleted, params string[] rActions)
    {
        if (Areas == null)
        {
            return;
        }

        // Find returns the first match, so any later area with the same ArmyType is never reached.
        MainCityArmyArea rArea = Areas.Find(rItem => (int)rItem.ArmyType == nSoldierType);
        if (rArea == null)
        {
            return;
        }

        rArea.AddNpc(nNpcAddNum, fScale, nFps, fSpeed, rAtlasName, rAnimCompleted, rActions);
    }

    public Vector3 GetCurrentPosition(int nArmyType, int nCurCount)
    {
        if (Areas == null)
        {
            return Vector3.zero;
        }

        MainCityArmyArea rArea = Areas.Find(rItem => (int)rItem.ArmyType == nArmyType);
        if (rArea == null)
        {
            return Vector3.zero;
        }

        // Uses the caller's count rather than how many soldiers the area holds, so it can report
        // the position for any slot number.
        return rArea.GetPos(nCurCount);
    }

    public int GetCurrentArmySoldierCount(int nArmyType)
    {
        if (Areas == null)
        {
            return 0;
        }

        MainCityArmyArea rArea = Areas.Find(rItem => (int)rItem.ArmyType == nArmyType);
        if (rArea == null)
        {
            return 0;
        }

        return rArea.GetSoldierCount();
    }

    public void ClearAllNpces()
    {
        if (Areas == null)
        {
            return;
        }

        for (int i = 0; i < Areas.Count; i++)
        {
            // Null entries in the list are skipped here.
            if (Areas[i] == null) continue;
            Areas[i].Clear();
        }
    }


}
