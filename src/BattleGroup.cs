using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One block of soldiers of a kind, with the kind's hero when it joins this block. The soldiers
/// stand bestGroupLayout.x to a row, size apart, the first row pos.y away from the middle line and
/// the others behind it.
/// </summary>
public class BattleGroup
{
    public BattleKindGroup parent;
    public BattleSoldierSetting data;
    public int kind;
    public int camp;
    public int height;
    public bool isDeath;
    public List<BattleRoleBase> children = new List<BattleRoleBase>();

    BattleGroup target;

    public BattleGroup(BattleKindGroup parent, Vector2 pos, int count, BattleSoldierSetting data)
    {
        this.parent = parent;
        this.data = data;
        this.kind = parent.kind;
        this.camp = parent.camp;

        // The attackers (dir.y 1) stand at negative z and the defenders at positive z.
        int column = (int)data.bestGroupLayout.x;
        int row = (count + column - 1) / column;
        height = (int)(row * data.size);
        float side = -parent.parent.dir.y;
        for (int i = 0; i < count; i++)
        {
            BattleSoldier soldier = new BattleSoldier();
            soldier.InitSoldier(this);
            BattleSettings.soldierRenderer.AddChild(soldier.soldier, kind);
            float x = pos.x + (i % column - (column - 1) * 0.5f) * data.size;
            float z = (pos.y + i / column * data.size) * side;
            soldier.localPosition = new Vector3(x, 0, z);
            soldier.PlayAnim(WRoleActionDefine.Stand01);
            children.Add(soldier);
        }
    }

    public void JoinBattle()
    {
        for (int i = 0; i < children.Count; i++)
        {
            children[i].JoinBattle();
        }
    }

    /// <summary>
    /// Every role leaves what it was doing and chases a role of the target group.
    /// </summary>
    public void Attack(BattleGroup target)
    {
        this.target = target;
        for (int i = 0; i < children.Count; i++)
        {
            children[i].StopAll();
            children[i].SetAttackTarget(GetTarget(children[i]));
        }
    }

    /// <summary>
    /// The target group's role that the fewest roles attack, the nearest of those.
    /// </summary>
    BattleRoleBase GetTarget(BattleRoleBase role)
    {
        BattleRoleBase best = null;
        float bestDistance = 0;
        for (int i = 0; i < target.children.Count; i++)
        {
            BattleRoleBase r = target.children[i];
            float distance = Vector3.Distance(role.localPosition, r.localPosition);
            if (best == null || r.underAttackCount < best.underAttackCount || (r.underAttackCount == best.underAttackCount && distance < bestDistance))
            {
                best = r;
                bestDistance = distance;
            }
        }
        return best;
    }

    /// <summary>
    /// A role's target died. It takes another role of the target group, and once that group is
    /// gone the kind finds this group a new one.
    /// </summary>
    public void AttackFinish(BattleRoleBase role)
    {
        if (!target.isDeath)
        {
            role.SetAttackTarget(GetTarget(role));
            return;
        }
        parent.ChildAttackFinish(this);
    }

    public void SelfSoldierDeath(BattleRoleBase role)
    {
        children.Remove(role);
        if (!role.isHero)
        {
            BattleSettings.logData.SoldierDeath(camp, kind);
        }
        if (children.Count == 0)
        {
            isDeath = true;
            parent.ChildDeath(this);
        }
    }

    public void StopAllChildren()
    {
        for (int i = 0; i < children.Count; i++)
        {
            children[i].StopAll();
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
