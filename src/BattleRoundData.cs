using SLua;

/// <summary>
/// One camp in one round, indexed by BattleArmyKindDefine.
/// </summary>
[CustomLuaClass]
public class BattleRoundData
{
    public BattleRoundKindData[] soilders;
}
