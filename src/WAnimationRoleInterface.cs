using UnityEngine;
using System.Collections;

/// <summary>
/// An animated role as the battle roles and the role groups drive it: a sprite on a TomRenderer
/// (WBattleSoldier, WAnimationRolePic) or a hero component (WAnimationRoleHero). IPlay returns the
/// index of the action's clip, which BattleRoleBase uses to pick the fps.
/// </summary>
public interface WAnimationRoleInterface
{
    Vector3 localPosition { get; set; }
    Vector3 position { get; set; }
    bool active { get; set; }
    bool isLoop { get; set; }
    Vector3 dir3 { get; set; }
    int fps { get; set; }

    float GetRestTime();
    int IPlay(WRoleActionDefine action);
    void RandomFrame();
    void Clear();
    Coroutine StartCoroutine(IEnumerator func);
    void StopCoroutine(Coroutine c);
}
