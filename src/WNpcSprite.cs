/*
 * Drives an NPC sprite that either walks a path through its own PathManager or mirrors a parent
 * WAnimationRolePic at a fixed offset. The static constructor registers a pool factory with
 * SuperObjectPool, while GetOne constructs instances directly. CreateOneS starts the sprite at
 * path[0], registers it with WWorldMapSoldier and hands the path to a PathManager; CreateFollowOne
 * stores the parent and offset. OnUpdate runs the base update, then the path manager, then the
 * parent-following step.
 */
using UnityEngine;
using Hugula;

[SLua.CustomLuaClass]
/// <summary>
/// 根据另一个对象的位置移动的精灵
/// </summary>
public class WNpcSprite : WBossSoldier
{
    static WNpcSprite()
    {
        SuperObjectPool.Create<WNpcSprite>(delegate { return new WNpcSprite(Color.black); }, null);
    }
    public WNpcSprite(Color c) : base(c)
    {
        degreeOffset = -45;
    }
    private WAnimationRolePic parentSprite;
    private Vector3 offset;
    public PathManager pathManager;

    /// <summary>
    /// 创建tween动画
    /// </summary>
    void CreateTweenAnim(Vector3 offset)
    {
        // The PathManager is created once per sprite, under a shared role_parent object that is
        // looked up by name or created if absent.
        if (pathManager == null)
        {
            var go = new GameObject("role_path");
            pathManager = go.AddComponent<PathManager>();
            var parentObj = GameObject.Find("role_parent");
            if (parentObj == null)
            {
                parentObj = new GameObject("role_parent");
            }
            go.transform.SetParent(parentObj.transform, false);
        }
        pathManager.StartAnim(this, path, speed, offset);
    }

    void FollowParent()
    {
        var parentActions = parentSprite.actions;
        // The assignment sets enable to whether the parent's first action is not Soldiership; when
        // it is, the sprite is disabled and left where it is.
        if (enable = (parentActions[0] != "Soldiership"))
        {
            // The parent's action at this sprite's actionIndex decides the pose: the walk value
            // gives Walk, and anything else gives Stand01.
            if (parentActions[actionIndex] != GetActionValue(WRoleActionDefine.Walk))
            {
                IPlay(WRoleActionDefine.Stand01);
            }
            else
            {
                IPlay(WRoleActionDefine.Walk);
            }
            var parentPos = parentSprite.localPosition;
            this.dir3 = parentSprite.dir3;
            // Position and direction are copied from the parent every frame, with the offset added
            // to the parent's position.
            localPosition = offset + parentPos;
        }
    }
    public override void Clear()
    {
        DynamicTomRenderer r = WorldMap.instance.dynamicTomRender;
        r.RemoveAnimationSprite(this);
        if (pathManager != null)
        {
            pathManager.RemoveRole();
        }
    }

    static public WNpcSprite GetOne()
    {
        return new WNpcSprite(Color.white);
    }
    static public WNpcSprite CreateFollowOne(Vector3 offset, float scale, WAnimationRolePic parentSprite, int actionIndex, string atlasName, params string[] actions)
    {
        var ins = GetOne();
        ins.atlasName = atlasName;
        ins.offset = offset;
        ins.parentSprite = parentSprite;
        // The offset also serves as the starting position until the first FollowParent call adds
        // the parent's position.
        ins.SetStatus(Vector3.one * scale, offset, 8, true, actionIndex);
        WWorldMapSoldier.AddSprite(ins);
        ins.Play(actions);
        return ins;
    }
    static public WNpcSprite CreateOneS(Vector3 offset, float speed, float scale, Vector3[] path, int fps, bool isRandomFrame, int cur_index, int actionIndex, string atlasName, params string[] actions)
    {
        var ins = GetOne();
        ins.atlasName = atlasName;
        // path must hold at least one point, because the sprite starts at path[0].
        ins.SetStatus(Vector3.one * scale, path[0], fps, isRandomFrame, actionIndex);
        WWorldMapSoldier.AddSprite(ins);
        ins.Play(actions);
        // path and speed must be set before CreateTweenAnim, which passes them to the PathManager.
        ins.path = path;
        ins.speed = speed;
        ins.CreateTweenAnim(offset);
        return ins;
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
        if (pathManager != null)
        {
            pathManager.OnUpdate();
        }
        if (parentSprite != null)
        {
            FollowParent();
        }
    }

}
