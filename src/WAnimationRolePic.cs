using UnityEngine;
using SLua;

/// <summary>
/// A sprite role drawn by a TomRenderer. Its actions array is a path into the atlas's animation
/// table (for example "bubing", "Walk"); IPlay swaps the entry at actionIndex for another action and
/// replays the array.
/// </summary>
[CustomLuaClass]
public class WAnimationRolePic : TomAnimationSprite, WAnimationRoleInterface
{
    /// <summary>
    /// The slot of actions that IPlay replaces; -1 means there is none.
    /// </summary>
    public int actionIndex = -1;

    bool isRandomFrame;

    public WAnimationRolePic(Color c) : base(c)
    {
    }

    /// <summary>
    /// A hidden role collapses to a point and keeps its place in the renderer's mesh.
    /// </summary>
    public bool active
    {
        get
        {
            return enable;
        }
        set
        {
            enable = value;
        }
    }

    public string GetActionValue(WRoleActionDefine action)
    {
        return action.ToString();
    }

    /// <summary>
    /// Returns the action's index, or -1 when there is no slot to change and nothing is played.
    /// </summary>
    public virtual int IPlay(WRoleActionDefine action)
    {
        if (actionIndex == -1)
        {
            return -1;
        }
        actions[actionIndex] = GetActionValue(action);
        Play(actions);
        return (int)action;
    }

    /// <summary>
    /// Sets the starting state. With isRandomFrame the first animation found starts from a random
    /// frame, so roles created together do not move in step.
    /// </summary>
    public void SetStatus(Vector3 scale, Vector3 localPos, int fps, bool isRandomFrame, int actionIndex)
    {
        this.scale = scale;
        this.localPosition = localPos;
        this.fps = fps;
        this.isRandomFrame = isRandomFrame;
        this.actionIndex = actionIndex;
    }

    protected override void _PlayRefresh()
    {
        base._PlayRefresh();
        // The atlas of a dynamic renderer may still be loading, so this waits for an animation.
        if (isRandomFrame && length > 0)
        {
            isRandomFrame = false;
            RandomFrame();
        }
    }

    /// <summary>
    /// Takes the role off its renderer; the subclasses know which renderer holds them.
    /// </summary>
    public virtual void Clear()
    {
        if (parentRenderer != null)
        {
            parentRenderer.RemoveChild(this);
        }
    }
}
