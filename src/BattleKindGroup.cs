/*
 * One troop kind of one camp. Construction reads the number of soldiers to show from log data and
 * splits it into near-equal BattleGroups spread across a horizontal span. It can also attach a
 * hero to a random group and advances the caller's depth cursor. In battle, AttackTo sets the
 * enemy kind and gives each living group a target by proportional index, and a group with no
 * target is reported to the parent country. ChildDeath marks the kind dead once its last group is
 * removed, and Finish kills every role that the log data allows to die.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleKindGroup
{
    public BattleCountry parent;
    public bool isDeath;
    public int camp;
    public int kind;
    public BattleKindGroup enemy;

    public List<BattleGroup> children = new List<BattleGroup>();
    private GameObject heroObj;
    public BattleHero hero;

    /// <summary>
    /// currentDistance is a shared cursor: Init returns the depth this kind uses, so kinds built in
    /// sequence stack behind one another.
    /// </summary>
    public BattleKindGroup(BattleCountry parent, int kind, ref int currentDistance, GameObject heroObj = null)
    {
        this.parent = parent;
        this.kind = kind;
        this.camp = parent.camp;
        if (heroObj != null)
        {
            this.heroObj = heroObj;
            // worldPositionStays is true, so the hero keeps its world position when it is moved
            // under the battle root.
            heroObj.transform.SetParent(BattleSettings.root,true);
        }

        currentDistance += Init(currentDistance);
    }

    public int Init(int startPos)
    {
        int sum = BattleSettings.logData.camps[this.camp].currentShould.soilders[this.kind].showNum;
        BattleSoldierSetting setting = BattleSettings.ins.soldierSettings[this.kind];
        // An empty kind without a hero has no groups and is dead from the start, but Bu still
        // reserves setting.distance so later kinds keep their spacing.
        if (sum == 0 && heroObj == null)
        {
            isDeath = true;
            if (this.kind == (int)BattleArmyKindDefine.Bu)
            {
                return setting.distance;
            }
            return 0;
        }
        // Example with a 4x5 layout (20): 50 soldiers give 2 groups with remainder 10, which is
        // not over 10, so 2 stay. 51 soldiers give remainder 11, so 3 groups. The clamp then keeps
        // at least one group, even when sum is 0 and only a hero is present.
        int layoutCount = (int)(setting.bestGroupLayout.x * setting.bestGroupLayout.y);
        int groupNum = sum / layoutCount;
        int remainder = sum % layoutCount;
        if (remainder > layoutCount * 0.5f)
        {
            groupNum++;
        }
        groupNum = Mathf.Clamp(groupNum, 1, setting.maxGroup);

        // Groups sit at (i+1)*offset - horMaxSize/2 in integer steps. For example, horMaxSize 600
        // with 2 groups gives offset 200 and x positions -100 and 100.
        int offset = setting.horMaxSize / (groupNum + 1);
        int minOffset = setting.horMaxSize / -2;

        List<int> numList = new List<int>();
        // Each group gets sum/groupNum, and the first sum%groupNum groups get one more: 50 into 3
        // gives 17, 17, 16.
        int everyGroupNum = sum / groupNum;
        int remainGroupNum = sum % groupNum;
        for (int i = 0; i < groupNum; i++)
        {
            numList.Add(everyGroupNum);
        }
        for (int i = 0; i < remainGroupNum; i++)
        {
            numList[i]++;
        }

        int heroDepth = -(startPos + setting.distance);
        // The integer overload gives x from -300 to 299; parent.dir.y flips the depth for the
        // camp's side.
        Vector3 heroPos = new Vector3(Random.Range(-300, 300), 0, heroDepth * parent.dir.y);
        // Groups are placed 200 deeper than the hero, and the returned depth also includes these
        // 200.
        startPos += 200;
        int maxHeight = 0;
        for (int i = 0; i < numList.Count; i++)
        {
            int horIndex = i + 1;
            float center = (numList.Count - 1) / 2;
            center = Mathf.Abs(i - center);
            BattleGroup group = new BattleGroup(this, new Vector2(horIndex * offset + minOffset, setting.distance + startPos), numList[i], setting);
            maxHeight = Mathf.Max(maxHeight, group.height);
            children.Add(group);
        }

        if (heroObj != null)
        {
            Transform tmp;
            // Camp 1 uses the blue buff effect and other camps use red; it is hidden if found.
            if (camp == 1)
            {
                tmp = heroObj.transform.Find("effect_hero_buff_blue");
            }
            else
            {
                tmp = heroObj.transform.Find("effect_hero_buff_red");
            }
            if (tmp != null)
            {
                tmp.gameObject.SetActive(false);
            }
            int rmd = Random.Range(0, children.Count);
            hero = new BattleHero();
            // The hero setting index is camp + kind/2, using integer division.
            hero.InitHero(children[rmd], heroObj.GetComponent<WAnimationRoleHero>(), BattleSettings.ins.heroSettings[camp + kind / 2]);
            hero.localPosition = heroPos;
            children[rmd].children.Add(hero);
        }
        // This is the depth consumed: the kind's distance plus its tallest group plus the 200
        // offset.
        return setting.distance + maxHeight + 200;
    }

    public void ChildDeath(BattleGroup group)
    {
        this.children.Remove(group);
        if (children.Count == 0)
        {
            isDeath = true;
        }
    }

    public void AttackTo(BattleKindGroup mg)
    {
        enemy = mg;
        for (int i = 0; i < children.Count; i++)
        {
            BattleGroup group = children[i];
            if (group.isDeath) continue;
            ChildAttackFinish(group);
        }
    }

    public void ChildAttackFinish(BattleGroup g)
    {
        BattleGroup target = GetAttackTarget(g);
        if (target == null)
        {
            // When no target is left, the whole kind reports to the country, not just this group.
            parent.ChildAttackFinish(this);
            return;
        }
        g.Attack(target);
    }

    public void Finish()
    {
        // All roles are collected first, so the loops over groups end before any role is killed.
        List<BattleRoleBase> tmp = new List<BattleRoleBase>();
        for (int i = 0; i < children.Count; i++)
        {
            BattleGroup group = children[i];
            for (int j = 0; j < group.children.Count; j++)
            {
                tmp.Add(group.children[j]);
            }
        }
        for (int i = 0; i < tmp.Count; i++)
        {
            bool couldDead = BattleSettings.logData.GetIsCouldDeath((int)tmp[i].camp, (int)tmp[i].kind, tmp[i].isHero);
            if (couldDead)
            {
                tmp[i].Death(null);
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

    /// <summary>
    /// 2 gives the first group, 1 the middle group and any other value the last one; the method
    /// throws if there are no groups.
    /// </summary>
    public BattleGroup GetGroupWithPosition(int dir)
    {
        if (dir == 2)
        {
            return children[0];
        }
        else if (dir == 1)
        {
            return children[children.Count / 2];
        }
        else
        {
            return children[children.Count - 1];
        }
    }

    /// <summary>
    /// The group's index is mapped proportionally onto the enemy groups. Example: 3 own groups and
    /// 5 enemy groups, index 1 gives per 0.5 and target round(4*0.5) = 2. A single own group aims
    /// at the enemy's middle group.
    /// </summary>
    public BattleGroup GetAttackTarget(BattleGroup g)
    {
        if (enemy.isDeath) return null;
        int index = children.IndexOf(g);
        int enemyCount = enemy.children.Count;
        float per = 0.5f;
        if (children.Count > 1)
        {
            per = (float)index / (children.Count - 1);
        }
        int target = Mathf.RoundToInt((enemyCount - 1) * per);
        return enemy.children[target];
    }

    public void ShowWin()
    {
        for (int i = 0; i < children.Count; i++)
        {
            children[i].ShowWin();
        }
    }
}
