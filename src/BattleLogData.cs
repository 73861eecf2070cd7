using UnityEngine;
using SLua;
using System;

/// <summary>
/// A battle report to replay. camps is indexed by camp, winId names the winning camp, and the
/// replay lasts totalTime seconds. The skills are raised in their order, spread evenly over
/// totalTime: with two soldier skills and a totalTime of 9, at 3 s and 6 s. Each camp's rounds
/// share totalTime evenly too: with three rounds and a totalTime of 9, the second is shown from
/// 3 s and the last from 6 s.
/// </summary>
[CustomLuaClass]
public class BattleLogData
{
    public BattleSoldierSkillData[] soldier_skills = new BattleSoldierSkillData[0];
    public BattleHeroSkillData[] hero_skills = new BattleHeroSkillData[0];
    public Action<BattleSoldierSkillData> soldierSkillEvent;
    public Action<BattleHeroSkillData> heroSkillEvent;
    public float totalTime;
    public int winId;
    public BattleAllRoundData[] camps;

    float time;
    // Soldiers still alive per camp and kind, counted from the showNum the kinds formed up with.
    int[][] aliveNum;

    /// <summary>
    /// Rewinds the log: the clock goes back to 0, every skill may be raised again, each camp shows
    /// its first round, and the alive counts are taken from it.
    /// </summary>
    public void Start()
    {
        time = 0;
        ShowRounds();
        for (int i = 0; i < soldier_skills.Length; i++)
        {
            soldier_skills[i].isUsing = false;
        }
        for (int i = 0; i < hero_skills.Length; i++)
        {
            hero_skills[i].isUsing = false;
        }
        aliveNum = new int[camps.Length][];
        for (int i = 0; i < camps.Length; i++)
        {
            BattleRoundKindData[] soilders = camps[i].currentShould.soilders;
            aliveNum[i] = new int[soilders.Length];
            for (int j = 0; j < soilders.Length; j++)
            {
                aliveNum[i][j] = soilders[j].showNum;
            }
        }
    }

    /// <summary>
    /// Called once a frame. Advances the clock, shows the rounds that are due, raises the skills
    /// that are due, and returns true once totalTime is reached.
    /// </summary>
    public bool Update()
    {
        time += Time.deltaTime;
        ShowRounds();
        for (int i = 0; i < soldier_skills.Length; i++)
        {
            BattleSoldierSkillData skill = soldier_skills[i];
            if (!skill.isUsing && time >= GetSkillTime(i, soldier_skills.Length))
            {
                skill.isUsing = true;
                if (soldierSkillEvent != null)
                {
                    soldierSkillEvent(skill);
                }
            }
        }
        for (int i = 0; i < hero_skills.Length; i++)
        {
            BattleHeroSkillData skill = hero_skills[i];
            if (!skill.isUsing && time >= GetSkillTime(i, hero_skills.Length))
            {
                skill.isUsing = true;
                if (heroSkillEvent != null)
                {
                    heroSkillEvent(skill);
                }
            }
        }
        return time >= totalTime;
    }

    /// <summary>
    /// Moves the clock to totalTime, so each camp shows its last round. No skill is raised.
    /// </summary>
    internal void End()
    {
        time = totalTime;
        ShowRounds();
    }

    void ShowRounds()
    {
        for (int i = 0; i < camps.Length; i++)
        {
            BattleRoundData[] rounds = camps[i].rounds;
            int index = time >= totalTime ? rounds.Length - 1 : (int)(time / totalTime * rounds.Length);
            camps[i].currentShould = rounds[index];
        }
    }

    float GetSkillTime(int index, int count)
    {
        return totalTime * (index + 1) / (count + 1);
    }

    /// <summary>
    /// A soldier may die while more of its kind are alive than the current round shows. A hero may
    /// die once the current round puts its heroHP at 0 or below.
    /// </summary>
    public bool GetIsCouldDeath(int camp, int kind, bool isHero)
    {
        BattleRoundKindData should = camps[camp].currentShould.soilders[kind];
        if (isHero)
        {
            return should.heroHP <= 0;
        }
        return aliveNum[camp][kind] > should.showNum;
    }

    /// <summary>
    /// Counts one soldier of that camp and kind as dead.
    /// </summary>
    internal void SoldierDeath(int camp, int kind)
    {
        aliveNum[camp][kind]--;
    }
}
