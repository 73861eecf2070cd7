/*
 * Wraps a hero walk animation and moves it along a path. StartPathFinding builds a new
 * MainCityTomHeroPath and records the hero's current fps as the base rate. OnUpdate must then be
 * called every frame. It advances the path and, while the path is playing, copies its position
 * plus RootOffset and its direction onto the hero's transform. Destroy removes the hero object at
 * once, after which OnUpdate returns early.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class MainCityTomHero
{
    public Vector3 Offset;

    public string AtlasName;

    public int OriginFps;

    public MainCityTomHeroPath PathFinding;

    /// <summary>
    /// 主角行走动画
    /// </summary>
    public WAnimationRoleHero Hero;

    public Vector3 RootOffset;

    public MainCityTomHero(WAnimationRoleHero rAnimHero)
    {
        Hero = rAnimHero;
        PathFinding = new MainCityTomHeroPath(this);
    }

    public void IPlay(WRoleActionDefine wRoleActionDefine)
    {
        if (Hero == null)
        {
            return;
        }

        Hero.IPlay(wRoleActionDefine);
        // Every action played through this wrapper is set to loop.
        Hero.isLoop = true;
    }

    public int fps
    {
        get
        {
            // Without a hero this reports 30, and StartPathFinding would then record 30 as
            // OriginFps.
            if (Hero == null) return 30;

            return Hero.fps;
        }
        set
        {
            if (Hero == null) return;

            Hero.fps = value;
        }
    }

    public void Destroy()
    {
        if (Hero != null)
        {
            GameObject.DestroyImmediate(Hero.gameObject);
            Hero = null;
        }

        if (PathFinding != null)
        {
            PathFinding.Stop();
        }
    }

    public void StartPathFinding(MainCityPath rPath, float fSpeed, Vector3 rOffset, Vector3 rRootOffset)
    {
        // A fresh GUID per start. Start stores it as Key and includes it in its error log.
        string rKey = System.Guid.NewGuid().ToString();

        PathFinding = new MainCityTomHeroPath(this);
        // The fps is captured before the path starts changing it, so the path has a fixed base to
        // scale from.
        this.OriginFps = fps;
        this.RootOffset = rRootOffset;

        PathFinding.Start(rKey, rPath, fSpeed, this.OriginFps, rOffset);
    }

    public void OnUpdate()
    {
        if (Hero == null)
        {
            return;
        }

        if (PathFinding != null)
        {
            PathFinding.Update();
            if (PathFinding.IsPlaying)
            {
                // RootOffset is added only to the transform, not to the path's own CurPos.
                Hero.transform.position = PathFinding.CurPos + RootOffset;
                Hero.transform.forward = PathFinding.CurDir;
            }
        }
    }
}
