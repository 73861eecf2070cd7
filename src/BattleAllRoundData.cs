using SLua;

/// <summary>
/// One camp of the log: its rounds in order, the first being the troops the kinds form up with.
/// currentShould is the round the scene should show now; the log moves it through rounds as the
/// replay goes on, and roles may die while more of them are alive than it names.
/// </summary>
[CustomLuaClass]
public class BattleAllRoundData
{
    public BattleRoundData[] rounds;
    public BattleRoundData currentShould;
}
