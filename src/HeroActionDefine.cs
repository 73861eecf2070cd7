/// <summary>
/// The hero actions that BattleHeroEffectManager plays effects for.
/// </summary>
public enum HeroActionDefine
{
    Attack,
    Skill,
}
