/*
 * Moves the hero back and forth along a path, switching between walking and idling. Start accepts
 * only paths whose BehaveType is 5 and that have at least two points. It shifts each point by
 * Offset and then starts walking. Update toggles between the move and wait phases whenever
 * mCurTime passes mInterval. Move phases last 6 seconds, and wait phases last as long as a
 * randomly chosen stand animation has left to run. At the end of the path the point array is
 * reversed in place, so the hero walks back.
 */
using UnityEngine;

public class MainCityTomHeroPath
{
    public string Key;

    public MainCityPath Path;

    public int BehaveType;

    public float Speed;

    public int OriginFps;

    public Vector3[] PathPositions;

    public Vector3 Offset = Vector3.zero;

    public Vector3 CurPos;

    public Vector3 CurDir;

    public int CurIndex = 0;

    public float CurPathFactor = 0.0f;

    public MainCityTomHero Hero;

    #region 状态
    public bool IsPlaying;

    private bool mIsStopState;

    private float mCurTime;

    private bool mIsPlayWait;
    #endregion

    #region 参数
    /// <summary>
    /// One tick at 60 frames per second. Speed is the distance covered per tick of this length.
    /// </summary>
    private float mFixedDeltaTime = 1 / 60.0f;

    private float mInterval = 3f;
    #endregion

    public MainCityTomHeroPath(MainCityTomHero rHero)
    {
        Hero = rHero;
    }

    public void Start(string rKey, MainCityPath rPath, float fSpeed, int originFps, Vector3 rOffset)
    {
        if (Hero == null)
        {
            return;
        }

        if (rPath == null)
        {
            Debug.LogErrorFormat("MainCityTomHeroPath.Start rkey={0} rPath = null", rKey);
            return;
        }

        // Any other BehaveType leaves the hero standing and the path not playing.
        if (rPath.BehaveType != 5)
        {
            Hero.IPlay(WRoleActionDefine.Stand01);
            IsPlaying = false;
            return;
        }

        if (rPath == null || rPath.Positions == null || rPath.Positions.Count <= 1)
        {
            Hero.IPlay(WRoleActionDefine.Stand01);
            IsPlaying = false;
            // With exactly one point, the hero is placed on that point while it stands.
            if (rPath.Positions != null && rPath.Positions.Count > 0)
            {
                Hero.Hero.transform.position = rPath.Positions[0];
            }
            return;
        }

        this.Key = rKey;
        this.Path = rPath;
        this.BehaveType = rPath.BehaveType;
        this.Speed = fSpeed;
        this.OriginFps = originFps;
        this.Offset = rOffset;

        System.Collections.Generic.List<Vector3> rTmpPositions = new System.Collections.Generic.List<Vector3>();
        // Each point's direction bisects its incoming and outgoing segments. The first point uses
        // only its outgoing segment and the last only its incoming one. Offset.x shifts the point
        // sideways along the cross product with up, Offset.z shifts it along the path, and
        // Offset.y is ignored. For example, on a path heading +z with Offset.x 1, the cross
        // product is (-1,0,0), so the point moves to x-1.
        for (int i = 0; i < rPath.Positions.Count; ++i)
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

            rFromDir = rFromDir + rToDir;
            rFromDir.Normalize();

            Vector3 rRightDir = Vector3.Cross(rFromDir, Vector3.up);
            rRightDir.Normalize();

            Vector3 rNewPos = rPath.Positions[i] + rRightDir * Offset.x + rFromDir * Offset.z;
            rTmpPositions.Add(rNewPos);
        }

        PathPositions = rTmpPositions.ToArray();

        CurIndex = 0;

        // Walking begins at the first shifted point and faces the second.
        CurPos = PathPositions[0];
        CurDir = PathPositions[1] - PathPositions[0];
        CurDir.Normalize();
        CurPathFactor = 0.0f;

        IsPlaying = true;
        mCurTime = 0.0f;
        mIsStopState = false;

        Hero.IPlay(WRoleActionDefine.Walk);
    }

    public void Stop()
    {
        IsPlaying = false;
    }

    public void Update()
    {
        if (PathPositions == null) return;
        if (!IsPlaying) return;

        // 切换状态
        if (mCurTime > mInterval)
        {
            mIsStopState = !mIsStopState;
            mCurTime = 0;
            mIsPlayWait = false;
            Hero.IPlay(WRoleActionDefine.Walk);
        }

        // The timer advances before the phase runs, so a switch is seen on the next frame.
        mCurTime += Time.deltaTime;

        if (mIsStopState)
        {
            Update_Behave_Wait();
        }
        else
        {
            // Move phases always last 6 seconds, whatever mInterval held before.
            mInterval = 6f;
            Update_Behave_Move();
        }
    }

    void Update_Behave_Wait()
    {
        if (!mIsPlayWait)
        {
            // Chosen once per wait phase. The hero stays in place until the toggle.
            Hero.IPlay(Random.Range(0, 2) == 0 ? WRoleActionDefine.Stand01 : WRoleActionDefine.Stand02);
            // The extra 0.01s makes the strict `mCurTime > mInterval` check pass only after the
            // stand animation has finished.
            mInterval = Hero.Hero.GetRestTime() + 0.01f;
            mIsPlayWait = true;
        }
    }

    void Update_Behave_Move()
    {
        CurDir = PathPositions[CurIndex + 1] - PathPositions[CurIndex];
        CurDir.Normalize();
        // Scales the per-tick Speed by the real frame time. For example, Speed 0.05 in a 1/30 s
        // frame gives 0.05 * 60 / 30 = 0.1.
        float fSpeed = Speed / mFixedDeltaTime * Time.deltaTime;
        CurPos += CurDir * fSpeed;

        // Works out to OriginFps * Time.deltaTime * 60, truncated. At 1/30 s and OriginFps 30 this
        // gives 60, so the animation rate follows the frame time.
        int fps = (int)(fSpeed / Speed * OriginFps);
        Hero.fps = fps;

        //判断点是否抵达

        float fSqrDis = Vector3.SqrMagnitude(PathPositions[CurIndex + 1] - CurPos);
        // A point counts as reached within about 0.32 units, a squared distance of 0.1, or once the
        // step passed it.
        if (fSqrDis < 0.1f || Vector3.Dot(PathPositions[CurIndex + 1] - CurPos, CurDir) < 0f)
        {
            // Advances at most one point per frame, even if the step moved past several.
            ++CurIndex;
        }

        //循环处理

        if (CurIndex >= PathPositions.Length - 1)
        {
            // Reaching the last point reverses the array, for example [A,B,C,D] to [D,C,B,A]. The
            // hero then starts again from the old last point and walks back.
            RevertArray(PathPositions);
            CurIndex = 0;
            CurPos = PathPositions[0];

            Hero.IPlay(WRoleActionDefine.Walk);
        }
    }

    static void RevertArray<T>(T[] array)
    {
        // Swaps pairs from both ends toward the middle. A middle element of an odd-length array
        // stays put.
        int nHalfLen = array.Length / 2;
        for (int i = 0; i < nHalfLen; ++i)
        {
            T rTemp = array[i];
            array[i] = array[array.Length - 1 - i];
            array[array.Length - 1 - i] = rTemp;
        }
    }
}
