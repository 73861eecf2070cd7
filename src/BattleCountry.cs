using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One camp on the field. Its kinds form up front row first, each behind the one before, on the
/// side dir.y points away from: the attackers (dir.y 1) at negative z, the defenders (dir.y -1) at
/// positive z. Every kind attacks the enemy's front-most kind still alive.
/// </summary>
public class BattleCountry
{
    public int camp;
    public Vector2 dir;
    public BattleCountry enemy;
    public List<BattleKindGroup> children = new List<BattleKindGroup>();

    /// <summary>
    /// The hero, when heroObj is given, joins the kind heroKind.
    /// </summary>
    public BattleCountry(int camp, Vector2 dir, GameObject heroObj, int heroKind)
    {
        this.camp = camp;
        this.dir = dir;
        int currentDistance = 0;
        int kindCount = BattleSettings.logData.camps[camp].currentShould.soilders.Length;
        for (int i = 0; i < kindCount; i++)
        {
            children.Add(new BattleKindGroup(this, i, ref currentDistance, i == heroKind ? heroObj : null));
        }
    }

    public void JoinBattle()
    {
        for (int i = 0; i < children.Count; i++)
        {
            for (int j = 0; j < children[i].children.Count; j++)
            {
                children[i].children[j].JoinBattle();
            }
        }
    }

    public void Attack()
    {
        for (int i = 0; i < children.Count; i++)
        {
            if (!children[i].isDeath)
            {
                ChildAttackFinish(children[i]);
            }
        }
    }

    /// <summary>
    /// The kind has no target left. It attacks the next enemy kind, or stands once none is left.
    /// </summary>
    public void ChildAttackFinish(BattleKindGroup kind)
    {
        for (int i = 0; i < enemy.children.Count; i++)
        {
            if (!enemy.children[i].isDeath)
            {
                kind.AttackTo(enemy.children[i]);
                return;
            }
        }
        kind.StopAllChildren();
    }

    /// <summary>
    /// Calls LogicUpdate on every living role.
    /// </summary>
    public void LogicUpdate()
    {
        for (int i = 0; i < children.Count; i++)
        {
            List<BattleGroup> groups = children[i].children;
            for (int j = 0; j < groups.Count; j++)
            {
                for (int k = 0; k < groups[j].children.Count; k++)
                {
                    groups[j].children[k].LogicUpdate();
                }
            }
        }
    }

    public void StopAllChildren()
    {
        for (int i = 0; i < children.Count; i++)
        {
            children[i].StopAllChildren();
        }
    }

    public void Finish()
    {
        for (int i = 0; i < children.Count; i++)
        {
            children[i].Finish();
        }
    }

    public void ShowWin()
    {
        for (int i = 0; i < children.Count; i++)
        {
            children[i].ShowWin();
        }
    }
}
