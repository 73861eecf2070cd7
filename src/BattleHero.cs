using UnityEngine;

/// <summary>
/// The hero leading a kind. It fights like a soldier with its own setting, and its model's
/// BattleHeroEffectManager, when it has one, plays the effects of its attacks and skills.
/// </summary>
public class BattleHero : BattleRoleBase
{
    public WAnimationRoleHero hero;
    BattleHeroEffectManager effectManager;

    public BattleHero()
    {
    }

    public void InitHero(BattleGroup parent, WAnimationRoleHero hero, BattleSoldierSetting data)
    {
        this.parent = parent;
        this.hero = hero;
        this.sprite = hero;
        this.fps = data.fps;
        this.attackInterval = data.attackInterval;
        this.attackDistance = data.attackDistance;
        this.moveSpeedRandom = data.speed;
        this.roleType = BattleRoleTypeDefine.Hero;
        this.kind = (BattleArmyKindDefine)parent.kind;
        this.camp = (BattleCampDefine)parent.camp;
        this.isHero = true;
        this.size = data.size;
        effectManager = hero.GetComponentInChildren<BattleHeroEffectManager>();
        hero.isLoop = true;
    }

    public override void PlayAnim(WRoleActionDefine action, float frame = -1)
    {
        base.PlayAnim(action, frame);
        if (action == WRoleActionDefine.Attack && effectManager != null)
        {
            effectManager.ReceiveHeroActionEvent(HeroActionDefine.Attack);
        }
    }

    public override void ShowSkill()
    {
        if (effectManager != null)
        {
            effectManager.ReceiveHeroActionEvent(HeroActionDefine.Skill);
        }
    }
}
