/*
 * Sprite NPC that either follows its own path or copies a leader sprite. OnFixedUpdate drives it.
 * With a path, the path is updated and, while it plays, sets position and direction. Without a
 * path but with a FollowSprite, it copies the leader's position plus Offset and its direction.
 * Clear takes the NPC out of the shared dynamic renderer and drops both the path and the leader.
 */
using Hugula.Loader;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class MainCityTomNpc : WAnimationRolePic
{
    public Vector3 Offset;//偏移

    public MainCityTomNpc FollowSprite;
    public string AtlasName;
    public int OriginFps;

    public MainCityTomNpcPath PathFinding;

    public MainCityTomNpc(Color c) : base(c)
    {
        degreeOffset = 179;
    }

    public override int IPlay(WRoleActionDefine action)
    {
        // With no action slot selected nothing plays. This method returns -1 in every case.
        if (actionIndex == -1)
        {
            return -1;
        }
        // Only the slot at actionIndex is replaced; the whole action list is then replayed.
        actions[actionIndex] = GetActionValue(action);
        Play(actions);
        // Starts from a random frame, as _PlayRefresh also does after each base refresh.
        RandomFrame();
        return -1;
    }

    /// <summary>
    /// 清理
    /// </summary>
    public override void Clear()
    {
        var renderer = MainCityTomNpcManager.Instance.DynamicTomRenderer;
        renderer.RemoveAnimationSprite(this);

        if (PathFinding != null)
        {
            PathFinding.Stop();
            // Breaks the path's back reference to this NPC before dropping it.
            PathFinding.Npc = null;
            PathFinding = null;
        }

        this.FollowSprite = null;
    }

    protected override void _PlayRefresh()
    {
        base._PlayRefresh();
        RandomFrame();
    }


    public void StartPathFinding(MainCityPath rPath, float fSpeed, bool bHasLastPos, Vector3 rLastPos, Vector3 rOffset, System.Action rAnimCompleted = null)
    {
        string rKey = System.Guid.NewGuid().ToString();

        PathFinding = new MainCityTomNpcPath(this);
        // The fps is captured before the path can change it.
        OriginFps = fps;
        if (bHasLastPos)
        {
            // A previous position is handed to the path only when the caller says there is one.
            PathFinding.SetLastPos(rLastPos);
        }
        PathFinding.Start(rKey, rPath, fSpeed, OriginFps, rOffset, rAnimCompleted);
    }


    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    public void OnFixedUpdate()
    {
        if (PathFinding != null)
        {
            PathFinding.Update();
            // PathFinding is checked again after Update, so this block holds even if it became
            // null during Update.
            if (PathFinding != null && PathFinding.IsPlaying)
            {
                this.localPosition = PathFinding.CurPos;
                this.dir3 = PathFinding.CurDir;
            }
            // A path takes precedence: FollowSprite is ignored while PathFinding is set.
            return;
        }
        else if (FollowSprite != null)
        {
            this.localPosition = FollowSprite.localPosition + Offset;
            this.forceDirection = FollowSprite.forceDirection;
            this.dir = FollowSprite.dir;
        }
    }
}
