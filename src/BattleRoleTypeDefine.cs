/// <summary>
/// Marks a battle role as a plain soldier or a kind's hero.
/// </summary>
public enum BattleRoleTypeDefine
{
    Soldier,
    Hero,
}
