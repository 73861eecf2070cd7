/*
 * Moves one NPC along a MainCityPath's waypoints. Start turns the raw points into an offset lane
 * and can append a final point set beforehand through SetLastPos. Update then moves CurPos toward
 * the next point at a speed scaled by frame time and applies the path's end-of-path behaviour:
 * despawn, turn around, or rest and then turn around. Stop ends movement and fires the completion
 * callback once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MainCityPath
{
    public string PathID;

    /// <summary>
    /// As used here: 1 stands still, 2 walks once and despawns, 3 walks back and forth, and 4 walks
    /// back and forth with a rest at each end.
    /// </summary>
    public int BehaveType;

    public List<Vector3> Positions;
}

public class MainCityTomNpcPath
{
    public string Key;

    public MainCityPath Path;

    public int BehaveType;

    public float Speed;

    public int OriginFps;

    public Action PlayCompleted;

    public Vector3[] PathPositions;

    public Vector3 Offset;

    public bool HasLastPos = false;

    public Vector3 LastPos = Vector3.zero;

    public MainCityTomNpc Npc;

    public Vector3 CurPos;

    public Vector3 CurDir;

    public int CurIndex;

    public float CurPathFactor;

    public bool IsPlaying;

    public bool IsInStopState = false;

    private float mWaitTotalTime = 0f;

    private float mWaitCurTime = 0f;

    /// <summary>
    /// One frame at 60 Hz; Speed counts units per such frame, so a Speed of 0.1 with deltaTime
    /// 0.033 moves about 0.2 units.
    /// </summary>
    private float mFixedDeltaTime = 0.016666668f;

    public MainCityTomNpcPath(MainCityTomNpc rNpc)
    {
        Npc = rNpc;
    }

    /// <summary>
    /// BehaveType 1 only starts the stand animation. Fewer than two waypoints leave PathPositions
    /// null, so Update does nothing. SetLastPos must be called before Start to take effect.
    /// </summary>
    public void Start(string rKey, MainCityPath rPath, float fSpeed, int originFps, Vector3 rOffset, Action rAnimCompleted)
    {
        if (rPath.BehaveType == 1)
        {
            Npc.IPlay(WRoleActionDefine.Stand01);
            Npc.RandomFrame();
            IsPlaying = false;
            return;
        }
        if (rPath == null || rPath.Positions == null || rPath.Positions.Count <= 1)
        {
            return;
        }
        Key = rKey;
        Path = rPath;
        BehaveType = rPath.BehaveType;
        Speed = fSpeed;
        OriginFps = originFps;
        Offset = rOffset;
        PlayCompleted = rAnimCompleted;
        IsInStopState = false;
        List<Vector3> rTmpPositions = new List<Vector3>();
        for (int i = 0; i < rPath.Positions.Count; i++)
        {
            Vector3 rFromDir = Vector3.forward;
            Vector3 rToDir = Vector3.forward;
            if (i == 0)
            {
                rFromDir = rPath.Positions[i + 1] - rPath.Positions[i];
            }
            else
            {
                rFromDir = rPath.Positions[i] - rPath.Positions[i - 1];
            }
            rFromDir.Normalize();
            if (i == rPath.Positions.Count - 1)
            {
                rToDir = rPath.Positions[i] - rPath.Positions[i - 1];
            }
            else
            {
                rToDir = rPath.Positions[i + 1] - rPath.Positions[i];
            }
            rToDir.Normalize();
            // Each point is offset along the average of its incoming and outgoing directions.
            // Example: on a straight path heading +z, Cross((0,0,1), up) is (-1,0,0), so an
            // Offset.x of 1 shifts every point one unit toward -x.
            rFromDir += rToDir;
            rFromDir.Normalize();
            Vector3 rRightDir = Vector3.Cross(rFromDir, Vector3.up);
            rRightDir.Normalize();
            Vector3 rNewPos = rPath.Positions[i] + rRightDir * Offset.x + rFromDir * Offset.z;
            rTmpPositions.Add(rNewPos);
        }
        if (HasLastPos)
        {
            // The appended point is used exactly as given, with no lane offset.
            rTmpPositions.Add(LastPos);
        }
        PathPositions = rTmpPositions.ToArray();
        CurIndex = 0;
        CurPos = PathPositions[0];
        CurDir = PathPositions[1] - PathPositions[0];
        CurDir.Normalize();
        CurPathFactor = 0f;
        IsPlaying = true;
    }

    public void SetLastPos(Vector3 rLastPos)
    {
        HasLastPos = true;
        LastPos = rLastPos;
    }

    /// <summary>
    /// The callback is cleared after it fires, so a repeated Stop does not invoke it again.
    /// </summary>
    public void Stop()
    {
        IsPlaying = false;
        if (PlayCompleted != null)
        {
            PlayCompleted();
        }
        PlayCompleted = null;
    }

    public void Update()
    {
        if (PathPositions == null)
        {
            return;
        }
        if (!IsPlaying)
        {
            return;
        }
        if (BehaveType == 2 || BehaveType == 3)
        {
            Update_Behave_Move();
        }
        else if (BehaveType == 4)
        {
            Update_Behave_Move_Stop();
        }
    }

    /// <summary>
    /// The leg's array has not been reversed yet while the NPC rests, so this sends it back to the
    /// start of the leg it just walked, to repeat it in the same direction.
    /// </summary>
    public void ResetPath()
    {
        if (IsInStopState)
        {
            CurIndex = 0;
            CurPos = PathPositions[0];
            IsInStopState = false;
        }
    }

    /// <summary>
    /// Example: with waypoints 3 units apart, the index advances once the NPC is within 1 unit, or
    /// as soon as a step carries it past the waypoint, which the dot product detects.
    /// </summary>
    private void Update_Behave_Move()
    {
        CurDir = PathPositions[CurIndex + 1] - PathPositions[CurIndex];
        CurDir.Normalize();
        float fSpeed = Speed / mFixedDeltaTime * Time.deltaTime;
        CurPos += CurDir * fSpeed;
        Npc.fps = OriginFps;
        // The index advances at most once per frame, within the radius or once the step passed the
        // waypoint, and CurPos is not snapped onto the waypoint.
        float fSqrDis = Vector3.SqrMagnitude(PathPositions[CurIndex + 1] - CurPos);
        if (fSqrDis < MainCityTomNpcManager.MinDistance || Vector3.Dot(PathPositions[CurIndex + 1] - CurPos, CurDir) < 0f)
        {
            CurIndex++;
        }
        // At the last point, type 3 reverses the array in place and restarts from its new first
        // point, which is the end just reached; every other type despawns the NPC and fires the
        // callback.
        if (CurIndex >= PathPositions.Length - 1)
        {
            if (BehaveType == 3)
            {
                RevertArray(PathPositions);
                CurIndex = 0;
                CurPos = PathPositions[0];
            }
            else
            {
                MainCityTomNpcManager.Instance.DestoryOneNpc(Npc);
                Stop();
            }
        }
    }

    /// <summary>
    /// While walking, this matches Update_Behave_Move. On arrival the NPC stands at half fps until
    /// a random time 1 to 3 seconds ahead. Each resting frame refreshes mWaitCurTime, and once that
    /// time is reached the NPC walks the reversed path.
    /// </summary>
    private void Update_Behave_Move_Stop()
    {
        if (!IsInStopState)
        {
            CurDir = PathPositions[CurIndex + 1] - PathPositions[CurIndex];
            CurDir.Normalize();
            float fSpeed = Speed / mFixedDeltaTime * Time.deltaTime;
            CurPos += CurDir * fSpeed;
            Npc.fps = OriginFps;
            float fSqrDis = Vector3.SqrMagnitude(PathPositions[CurIndex + 1] - CurPos);
            if (fSqrDis < MainCityTomNpcManager.MinDistance || Vector3.Dot(PathPositions[CurIndex + 1] - CurPos, CurDir) < 0f)
            {
                CurIndex++;
            }
            if (CurIndex >= PathPositions.Length - 1)
            {
                IsInStopState = true;
                Npc.fps = OriginFps / 2;
                Npc.IPlay(WRoleActionDefine.Stand01);
                Npc.RandomFrame();
                mWaitTotalTime = Time.time + UnityEngine.Random.Range(1f, 3f);
                mWaitCurTime = Time.time;
            }
            return;
        }
        if (mWaitCurTime >= mWaitTotalTime)
        {
            Npc.fps = OriginFps;
            Npc.IPlay(WRoleActionDefine.Walk);
            RevertArray(PathPositions);
            CurIndex = 0;
            CurPos = PathPositions[0];
            IsInStopState = false;
            mWaitCurTime = 0f;
        }
        mWaitCurTime = Time.time;
    }

    /// <summary>
    /// Reverses in place; for a length of 5 it swaps 0 with 4 and 1 with 3, and leaves the middle
    /// element where it is.
    /// </summary>
    private static void RevertArray<T>(T[] array)
    {
        int nHalfLen = array.Length / 2;
        for (int i = 0; i < nHalfLen; i++)
        {
            T rTemp = array[i];
            array[i] = array[array.Length - 1 - i];
            array[array.Length - 1 - i] = rTemp;
        }
    }
}
