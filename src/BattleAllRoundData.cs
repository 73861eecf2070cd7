using SLua;

/// <summary>
/// One camp of the log. currentShould is the round the scene should show now: the kinds form up
/// with its showNum when the battle starts, and roles may die while more of them are alive than it
/// names. The script moves the camp to a later round by setting a new currentShould.
/// </summary>
[CustomLuaClass]
public class BattleAllRoundData
{
    public BattleRoundData currentShould;
}
