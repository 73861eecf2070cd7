using UnityEngine;

/// <summary>
/// The sprite a BattleSoldier drives. Its actions are kind name, camp and action, so the atlas of
/// the kind holds for example "bubing/0/Run" for the attackers' running foot soldiers.
/// </summary>
public class WBattleSoldier : WAnimationRolePic
{
    public BattleSoldier ctrl;

    public WBattleSoldier() : base(Color.black)
    {
    }

    /// <summary>
    /// A fixed one of the 8 facing sectors, as TomAnimationSprite counts them; -1 follows dir3.
    /// </summary>
    public int lock3
    {
        get
        {
            return forceDirection;
        }
        set
        {
            forceDirection = value;
        }
    }

    public void SetKindCamp(string kindName, int camp)
    {
        actions = new string[] { kindName, camp.ToString(), GetActionValue(WRoleActionDefine.Stand01) };
        actionIndex = 2;
    }
}
