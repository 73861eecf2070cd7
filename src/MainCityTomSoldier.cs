/*
 * Drives animated main-city sprites that are registered with the dynamic renderer of
 * MCTomRendererManager. Factory methods set position, scale and action slot through SetStatus,
 * register the sprite with AddSprite and start playback. On each frame OnUpdate picks one
 * behaviour: copy a leader when followSprite is set, patrol a looping path when NotOnece is true,
 * walk between two points over a fixed time when move_time is above zero, or otherwise walk a path
 * once. cur_farme counts the seconds spent in the current segment or pause, and animation changes
 * go through IPlay, which rewrites the current action slot.
 */
using UnityEngine;
using SLua;
using Hugula.Loader;
using Hugula.Utils;


[CustomLuaClass]
public class MainCityTomSoldier : WAnimationRolePic
{
    /// <summary>
    /// Walking speed along a path in units per second; GetCurTime uses it.
    /// </summary>
    private float speed = 10f;//发散的速度

    private int cur_index;

    private Vector3[] path;
    /// <summary>
    /// Idle timer that Move uses for a one-point path.
    /// </summary>
    private float timeCross; // 时间间隔
    private float cur_farme;
    /// <summary>
    /// Duration in seconds for MoveOnce; any value that is not above zero means no timed move.
    /// </summary>
    private float move_time = -1f; //移动一次需要的总时间
    private bool NotOnece;                                                //是否循环
    private Vector3 offset;//偏移
    private MainCityTomSoldier followSprite;//跟随目标
    private string atlasName;
    private Vector3 endPos;
    private Vector3 startPos;


  
    //element
    public MainCityTomSoldier soldier;

    static MainCityTomSoldier()
    {
        // Registers a factory with SuperObjectPool; the factory methods below still construct
        // instances directly through GetOne.
        SuperObjectPool.Create<MainCityTomSoldier>(() =>
        {
            return new MainCityTomSoldier(Color.black);
        }, null);
    }

    public MainCityTomSoldier(Color c) : base(c)
    {
        // Rotates the sector boundaries used by ChangeMoveDir by 10 degrees.
        degreeOffset = 10f;
    }

    public virtual void ChangeMoveDir(Vector3 dir)
    {
        // Maps a direction to one of eight 45-degree sectors. (1,1) gives 45+10=55 degrees, and
        // 55/45 rounds to 1. (0,-1) gives -80, which is raised to 280 and rounds to 6. An angle of
        // 340 rounds to 8 and wraps to 0.
        var angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg + degreeOffset;
        while (angle < 0)
        {
            angle += 360;
        }

        var dirIndex = Mathf.RoundToInt(angle / 45) % 8;
        forceDirection = dirIndex;
        this.dir = new Vector2(dir.x, dir.y);
    }

    //根据当前位置和终点得到当前进度
    private float GetCurTime(Vector3 startPos, Vector3 endPos)
    {
        // Progress is elapsed time divided by travel time: a 20-unit segment at speed 10 takes 2
        // s, so after 1 s the result is 0.5; Clamp01 stops any overshoot.
        float dis = Vector3.Distance(startPos, endPos);
        float totalTime = dis / speed;
        return Mathf.Clamp01(cur_farme / totalTime);
    }

    private void Follow()
    {
       
        // 朝向    
        forceDirection = followSprite.forceDirection;
        dir = new Vector2(1, 1);
        actions = followSprite.actions;
        // Runs every frame, so the follower keeps its offset and mirrors the leader's direction
        // and actions.
        localPosition = followSprite.localPosition + offset;
        Play(actions);
    }

    private void CollectAnim()
    {
        int nextIdx = cur_index + 1;
        // At the last point the soldier stops for good, facing sector 7 and standing; this repeats
        // on every later frame.
        if (nextIdx >= path.Length)
        {
            forceDirection = 7;
            dir = new Vector2(1, -1);
            IPlay(WRoleActionDefine.Stand01);
            return;
        }

        if (nextIdx >= path.Length || nextIdx < 0)
        {
            nextIdx = 0; //防止下一帧越界
        }

        var startPos = path[cur_index];
        var endPos = path[nextIdx];

        string actionValue = actions[actionIndex];
        float distanceToTarget = Vector3.Distance(localPosition, endPos);

        //(在走直线)向目标移动
        if (actionValue == GetActionValue(WRoleActionDefine.Walk))
        {
            // Position is recomputed from the segment start on each frame rather than stepped, so
            // it stays on the straight line.
            localPosition = Vector3.Lerp(startPos, endPos, GetCurTime(startPos, endPos));
            ChangeMoveDir(endPos - startPos);
        }

        // 到达目标点
        if (distanceToTarget <= 0.01f)
        {
            // Resetting the timer lets GetCurTime measure the next segment from zero.
            cur_index = nextIdx;
            cur_farme = 0;
        }
        cur_farme += Time.deltaTime;
    }

    public void MoveOnce()
    {
        float dis = Vector3.Distance(startPos, endPos);
        float totalTime = move_time;
        // Progress is elapsed time over move_time: with move_time 2, the soldier is halfway after
        // 1 s.
        float curtime =  Mathf.Clamp01(cur_farme / totalTime);
        localPosition = Vector3.Lerp(startPos, endPos, curtime);
      
        var distanceToTarget = Vector3.Distance(localPosition, endPos);
        if (distanceToTarget <= 0.01f)
        {
            // Clear removes the sprite from the renderer and resets move_time, so OnUpdate stops
            // choosing MoveOnce.
            Clear();
        }
           
        cur_farme += Time.deltaTime;
    }

    public virtual void Move()
    {
        // With one point the soldier idles. Every 2 s on Stand01 it rolls 0..9 and plays Stand02
        // only on a 9, a 10% chance; any other action returns to Stand01 after 1 s.
        if (path.Length == 1)
        {
            if (actions[actionIndex] == GetActionValue(WRoleActionDefine.Stand01))
            {
                timeCross += Time.deltaTime;
                if (timeCross > 2)
                {
                    timeCross = 0;
                    int random = UnityEngine.Random.Range(0, 10);
                    if (random > 8)
                    {
                        IPlay(WRoleActionDefine.Stand02);
                    }
                    else
                    {
                        IPlay(WRoleActionDefine.Stand01);
                    }
                }
            }
            else
            {
                    timeCross += Time.deltaTime;
                if (timeCross > 1)
                {
                    timeCross = 0;
                    IPlay(WRoleActionDefine.Stand01);
                }
            }
        }
        else
        {
            int nextIdx = cur_index + 1;
            // Wrapping to 0 after the last point makes the path loop back to its start.
            if (nextIdx >= path.Length || nextIdx < 0)
            {
                nextIdx = 0; //防止下一帧越界
            }

            var startPos = path[cur_index];
            var endPos = path[nextIdx];

            string actionValue = actions[actionIndex];
            float distanceToTarget = Vector3.Distance(localPosition, endPos);

            //(在走直线)向目标移动
            if (actionValue == GetActionValue(WRoleActionDefine.Walk))
            {
                localPosition = Vector3.Lerp(startPos, endPos, GetCurTime(startPos, endPos));
                ChangeMoveDir(endPos - startPos);
            }

            // 到达目标点
            if (distanceToTarget <= 0.01f ||  actionValue != GetActionValue(WRoleActionDefine.Walk))
            {
                if (actionValue == GetActionValue(WRoleActionDefine.Walk))
                {
                    // Random.Range(0,10) yields 0..9, so Stand01 plays for 6..9 (40%) and Stand02
                    // otherwise; the timer resets and the index moves on to the next segment.
                    int random = UnityEngine.Random.Range(0, 10);
                    if (random  >5)
                    {
                        IPlay(WRoleActionDefine.Stand01);
                    }
                    else
                    {
                        IPlay(WRoleActionDefine.Stand02);
                    }
                    cur_farme = 0;
                    cur_index = nextIdx;
                }

                // actionValue was read at the start of the frame, so on the arrival frame these
                // checks see Walk with a zero timer and do nothing; later, a pause longer than 1 s
                // turns Stand02 into Stand01.
                if  (cur_farme > 1 && actionValue != GetActionValue(WRoleActionDefine.Stand01))
                {
                    actionValue = GetActionValue(WRoleActionDefine.Stand01);
                    IPlay(WRoleActionDefine.Stand01);
                }

                // After more than 3 s of pause the soldier walks the next segment and turns to
                // face it.
                if  (cur_farme >3)
                {
                    actionValue = GetActionValue(WRoleActionDefine.Walk);
                    cur_farme = 0;
                    IPlay(WRoleActionDefine.Walk);
                    ChangeMoveDir(endPos - startPos);

                }

            }
            cur_farme += Time.deltaTime;
        }
    }

    // 添加精灵到管理器
    public static void AddSprite(MainCityTomSoldier s)
    {
        DynamicTomRenderer drenderer = MCTomRendererManager.instance.dynamicTomRenderer;
        // The sprite is registered under its atlas name.
        drenderer.AddAnimationSprite(s.atlasName, s);
    }

    // 删除
    public static void RemoveSprite(MainCityTomSoldier s)
    {
        DynamicTomRenderer drenderer = MCTomRendererManager.instance.dynamicTomRenderer;
        drenderer.RemoveAnimationSprite(s);
    }

    // 独立
    public static MainCityTomSoldier GetOne()
    {
        MainCityTomSoldier temp = new MainCityTomSoldier(Color.white);

        return temp;
    }

	/// <summary>
	/// 创建跟随目标移动的精灵
	/// </summary>
	/// <param name="followSprite"></param>
	/// <param name="offset"></param>
	/// <returns></returns>
    public static MainCityTomSoldier CreateFollowOne(MainCityTomSoldier followSprite, Vector3 offset)
    {
        MainCityTomSoldier res = GetOne();
        res.atlasName = followSprite.atlasName;
        res.forceDirection = followSprite.forceDirection;
        res.followSprite = followSprite;
        // Pointing soldier at itself lets OnUpdate run the movement logic; because followSprite is
        // set, it takes the Follow branch.
        res.soldier = res;
        res.offset = offset;
        // Starts at the leader's position plus offset, with the leader's scale, fps and action
        // slot.
        res.SetStatus(followSprite.scale, followSprite.localPosition + offset, followSprite.fps, true, followSprite.actionIndex);
        AddSprite(res);
        res.Play(followSprite.actions);
        return res;
    }

    /// <summary>
    /// path[0] is the start; with an empty path the soldier stands at the origin, and with one
    /// point it stands there. isloop true patrols with Move, and false walks once with CollectAnim.
    /// </summary>
    public static MainCityTomSoldier CreateOne(float scale, Vector3[] path, int fps, int forcedir,  bool isRandomFrame, bool isloop, int actionIndex, string atlasName, params string[] actions)
    {
        MainCityTomSoldier res = GetOne();
        res.atlasName = atlasName;
        res.SetStatus(Vector3.one * scale, path.Length > 0 ? path[0] : Vector3.zero, fps, true, actionIndex);

        AddSprite(res);
        res.soldier = res;
        res.path = path;
        res.cur_index = 0;
        res.NotOnece = isloop;
        res.forceDirection = forcedir;
        if (path.Length <= 1)
        {
            // This writes into the caller's actions array: a path of zero or one point starts
            // standing, and a longer path starts walking.
            actions[actionIndex] = res.GetActionValue(WRoleActionDefine.Stand01);
        }
        else
        {
            actions[actionIndex] = res.GetActionValue(WRoleActionDefine.Walk);
        }
      
        res.Play(actions);
        return res;

    }

    public static MainCityTomSoldier CreateMoveOne(float scale, Vector3 start_pos, Vector3 end_pos, int fps,float time, int actionIndex, string atlasName, params string[] actions)
    {
        MainCityTomSoldier res = GetOne();
        res.atlasName = atlasName;
        // NotOnece stays false, so a positive time makes OnUpdate call MoveOnce.
        res.move_time = time;
        res.soldier = res;
        res.endPos = end_pos;
        res.startPos = start_pos;
       
        res.SetStatus(Vector3.one * scale, start_pos, fps, true, actionIndex);

        AddSprite(res);
        res.Play(actions);
        return res;

    }

    public override int IPlay(WRoleActionDefine action)
    {
        // Without an action slot nothing is played; the method returns -1 on every path.
        if (actionIndex == -1)
        {
            return -1;
        }
        actions[actionIndex] = GetActionValue(action);
        Play(actions);
        
        return -1;
    }

    public override void Clear()
    {
        DynamicTomRenderer drenderer = MCTomRendererManager.instance.dynamicTomRenderer;
        drenderer.RemoveAnimationSprite(this);
        move_time = -1;
    }

    public override void OnUpdate()
    {
        // The base update runs first, then at most one movement mode, in this priority: follow,
        // loop, timed move, single path walk.
        base.OnUpdate();
        if (soldier != null)
        {
            if (soldier.followSprite != null)
            {
                soldier.Follow();  
            }
            else
            {
                if (soldier.NotOnece)
                {
                    soldier.Move();
                }
                else
                {
                    if (soldier.move_time > 0)
                    {
                        soldier.MoveOnce();
                    }
                    else
                    {
                        soldier.CollectAnim();
                    }
                   
                }
            }
          
        }
    }
}
