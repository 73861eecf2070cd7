/*
 * Moves the object in a straight line from where it stands to target at a fixed speed over real
 * time, keeps the optional title at titleOffset from it and calls the Lua onReachTarget once on
 * arrival. Hold stops the move; Resume restarts it from the current position.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class TravelTraderMove : MonoBehaviour
{
    public LuaFunction onReachTarget;
    public float turnSpeed = 0.3f;

    public Vector3 target;
    public float speed;
    public GameObject title;
    public Vector3 titleOffset;

    Vector3 from;
    float startTm;
    float dura;
    float progress;

    bool moving;

    public void SetTarget(Vector3 _target)
    {
        startTm = Time.realtimeSinceStartup;
        from = transform.position;
        target = _target;
        // Duration in seconds: 10 units at speed 2 takes 5; with speed 0 it is infinite and
        // progress stays 0.
        dura = Vector3.Distance(target, from) / speed;
        moving = true;
    }

    public void SetSpeed(float _speed)
    {
        if (_speed > 0f)
        {
            speed = _speed;
        }
    }

    public void Hold()
    {
        moving = false;
    }

    public void Resume()
    {
        SetTarget(target);
    }

    void Update()
    {
        if (moving)
        {
            progress = (Time.realtimeSinceStartup - startTm) / dura;
            if (progress > 1.0f)
                progress = 1.0f;

            transform.position = from + progress * (target - from);
            // Facing is nudged toward the travel direction by an amount that grows with progress.
            transform.forward += turnSpeed * progress * (target - from);
            if (null != title)
            {
                title.transform.position = transform.position + titleOffset;
            }


            if (progress >= 1.0f)
            {
                moving = false;
                if (null != onReachTarget)
                {
                    onReachTarget.call();
                }
            }
        }
    }
}
