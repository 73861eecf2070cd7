using SLua;

/// <summary>
/// A skill of the hero leading one troop kind. skillType picks the banner label, and relative
/// lists the linked skills of other heroes that are shown with it. isUsing is set once the log has
/// raised it.
/// </summary>
[CustomLuaClass]
public class BattleHeroSkillData
{
    public int camp;
    public int kind;
    public string type;
    public int skillType;
    public bool isUsing;
    public BattleHeroSkillData[] relative;

    public BattleHeroSkillData(int camp, int kind, string type, int skillType)
    {
        this.camp = camp;
        this.kind = kind;
        this.type = type;
        this.skillType = skillType;
    }
}
