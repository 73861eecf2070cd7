/// <summary>
/// The troop kinds of a camp, front row first. The values index the log's soilders, the settings'
/// soldierSettings and the battle atlases.
/// </summary>
public enum BattleArmyKindDefine
{
    Bu,
    Qi,
    Gong,
    Che,
}
