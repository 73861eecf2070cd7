using UnityEngine;
using SLua;

/// <summary>
/// A hero model. Its Animation holds one clip per action, named as the action
/// ("Stand01", "Walk" ...). fps is the playing rate, 30 being the clips' own speed. As a role it
/// stands for its own transform: position, facing (dir3) and active state.
/// </summary>
[CustomLuaClass]
public class WAnimationRoleHero : MonoBehaviour, WAnimationRoleInterface
{
    Animation anim;
    AnimationState current;
    bool _isLoop;
    int _fps = 30;

    public bool isLoop
    {
        get
        {
            return _isLoop;
        }
        set
        {
            _isLoop = value;
            if (current != null)
            {
                current.wrapMode = value ? WrapMode.Loop : WrapMode.ClampForever;
            }
        }
    }

    public int fps
    {
        get
        {
            return _fps;
        }
        set
        {
            _fps = value;
            if (current != null)
            {
                current.speed = value / 30f;
            }
        }
    }

    public Vector3 localPosition
    {
        get
        {
            return transform.localPosition;
        }
        set
        {
            transform.localPosition = value;
        }
    }

    public Vector3 position
    {
        get
        {
            return transform.position;
        }
        set
        {
            transform.position = value;
        }
    }

    public bool active
    {
        get
        {
            return gameObject.activeSelf;
        }
        set
        {
            gameObject.SetActive(value);
        }
    }

    public Vector3 dir3
    {
        get
        {
            return transform.forward;
        }
        set
        {
            transform.forward = value;
        }
    }

    void Awake()
    {
        anim = GetComponentInChildren<Animation>();
    }

    /// <summary>
    /// Plays the action's clip from its start, when the model has one, and returns the action's
    /// index.
    /// </summary>
    public int IPlay(WRoleActionDefine action)
    {
        string name = action.ToString();
        if (anim != null && anim[name] != null)
        {
            anim.Stop();
            anim.Play(name);
            current = anim[name];
            isLoop = _isLoop;
            fps = _fps;
        }
        return (int)action;
    }

    public void RandomFrame()
    {
        if (current != null)
        {
            current.time = Random.Range(0f, current.length);
        }
    }

    /// <summary>
    /// Seconds left in the current clip at the current rate.
    /// </summary>
    public float GetRestTime()
    {
        if (current == null || current.speed <= 0)
        {
            return 0;
        }
        return (current.length - current.time) / current.speed;
    }

    /// <summary>
    /// A role group drops the hero for good.
    /// </summary>
    public void Clear()
    {
        Destroy(gameObject);
    }
}
