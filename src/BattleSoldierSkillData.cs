using SLua;

/// <summary>
/// A skill of one troop kind. isUsing is set once the log has raised it.
/// </summary>
[CustomLuaClass]
public class BattleSoldierSkillData
{
    public int camp;
    public int kind;
    public string type;
    public bool isUsing;

    public BattleSoldierSkillData(int camp, int kind, string type)
    {
        this.camp = camp;
        this.kind = kind;
        this.type = type;
    }
}
