using SLua;

/// <summary>
/// One troop kind of one camp in a round: showNum soldiers are shown, realNum is the real troop
/// count the round names, and a hero with heroHP at 0 or below may die.
/// </summary>
[CustomLuaClass]
public struct BattleRoundKindData
{
    public int showNum;
    public int realNum;
    public float heroHP;
}
