/// <summary>
/// The actions a sprite role or a hero plays. GetActionValue turns one into the action name the
/// atlas stores, which is the member's own name ("Stand01", "Walk" ...).
/// </summary>
public enum WRoleActionDefine
{
    Stand01,
    Stand02,
    Walk,
    Run,
    Attack,
    Die,
    Flydie,
    Win,
}
