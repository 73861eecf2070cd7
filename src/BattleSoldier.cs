/*
 * A soldier role configured from its parent group's BattleSoldierSetting. InitSoldier copies the
 * stats and creates a WBattleSoldier sprite chosen by kind name and camp. For Che it locks the
 * facing and forces movement straight along z by camp. Death adds a random delay and an alpha fade
 * to the base fall, and ShowSkill registers with the skill-effect manager and tints the sprite in
 * a camp colour for half a second.
 */
using UnityEngine;
using System.Collections;

public class BattleSoldier : BattleRoleBase
{
    public BattleSoldierSetting data;
    public WBattleSoldier soldier;
    private int picDir;

    public BattleSoldier()
    {
    }

    public void InitSoldier(BattleGroup parent)
    {
        BattleSoldierSetting setting = parent.data;
        this.parent = parent;
        this.fps = setting.fps;
        this.attackInterval = setting.attackInterval;
        this.attackDistance = setting.attackDistance;
        this.moveSpeedRandom = setting.speed;
        this.roleType = BattleRoleTypeDefine.Soldier;
        this.kind = (BattleArmyKindDefine)parent.kind;
        this.camp = (BattleCampDefine)parent.camp;
        this.size = setting.size;

        // sprite and soldier point to the same object, so base-class animation calls act on this
        // soldier's sprite.
        this.sprite = soldier = new WBattleSoldier();
        soldier.isLoop = true;
        string[] kindNames = { "bubing", "qibing", "gongbing", "gongchengbing" };
        // kind must be 0 to 3 to index kindNames.
        soldier.SetKindCamp(kindNames[(int)(kind)], (int)camp);

        soldier.parentRenderer = BattleSettings.soldierRenderer;
        soldier.ctrl = this;
        float scale = BattleSettings.ins.scale;
        soldier.scale = new Vector3(scale, scale, scale);
        if (kind == BattleArmyKindDefine.Che)
        {
            if ((int)camp == 0)
            {
                soldier.lock3 = 3;
            }
            else
            {
                soldier.lock3 = 7;
            }
        }
    }

    public override void ChangeMoveDir(Vector3 dir)
    {
        // Che ignores the requested direction: camp 0 always moves toward +z and other camps
        // toward -z.
        if (kind == BattleArmyKindDefine.Che)
        {
            if ((int)camp == 0)
            {
                dir = new Vector3(0, 0, 1);
            }
            else
            {
                dir = new Vector3(0, 0, -1);
            }
        }
        base.ChangeMoveDir(dir);
    }

    protected override IEnumerator YieldDeath(BattleRoleBase from)
    {
        // The fade starts only after the base fall or bounce animation has finished.
        yield return StartCoroutine(base.YieldDeath(from));
        soldier.sortTransform = null;
        float t = Random.Range(BattleSettings.ins.deathDelayTime.x, BattleSettings.ins.deathDelayTime.y);
        yield return new WaitForSeconds(t);
        float alpha = 1;
        while (true)
        {
            // With deathAlphaSpeed 2, the fade takes 0.5 s; the last SetAlpha call may receive a
            // value at or below 0.
            alpha -= BattleSettings.ins.deathAlphaSpeed * Time.deltaTime;
            soldier.SetAlpha(alpha);
            if (alpha <= 0) break;
            yield return new WaitForEndOfFrame();
        }
    }

    public override void ShowSkill()
    {
        BattleSkillEffectManager.instance.AddSoldierSkill(this);
        StartCoroutine(YieldShowSkill());
    }

    IEnumerator YieldShowSkill()
    {
        float dur = 0.5f;
        // Camp 0 is tinted blue and other camps green, and the tint is reset to 0 after 0.5 s.
        if ((int)camp == 0)
        {
            soldier.SetColorBlue(1f);
            yield return new WaitForSeconds(dur);
            soldier.SetColorBlue(0);
        }
        else
        {
            soldier.SetColorGreen(1f);
            yield return new WaitForSeconds(dur);
            soldier.SetColorGreen(0);
        }
    }
}
