/*
 * Base logic for one battle role, soldier or hero, whose coroutines and position live on its
 * sprite. JoinBattle walks the role forward for joinTime, then idles. SetAttackTarget starts
 * AILogic, which chases the target, attacks in range, and steers away from crowded cells recorded
 * in a static occupancy map shared by all roles. Ranged kinds fire a projectile and resolve the
 * hit when it lands. LogicUpdate applies finalSpeed, which the speed and moveDir setters keep
 * equal to their product. Death unregisters the role from the map, notifies the parent group,
 * stops the AI coroutine and plays a fall or knock-back animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleRoleBase
{
    /// <summary>
    /// Sixteen offsets on a circle of radius 80 in the xz plane, one every 22.5 degrees; index 0 is
    /// (0, 0, 80).
    /// </summary>
    protected static Vector3[] around = new Vector3[16];
    /// <summary>
    /// Maps a packed cell key to the number of roles registered in that cell; it is shared by every
    /// role.
    /// </summary>
    protected static Dictionary<uint, int> map;

    static BattleRoleBase()
    {
        float radius = 80;
        for (int i = 0; i < around.Length; i++)
        {
            float angle = Mathf.PI / around.Length * i * 2;
            around[i] = new Vector3(Mathf.Sin(angle) * radius, 0, Mathf.Cos(angle) * radius);
        }

        map = new Dictionary<uint, int>();
    }

    /// <summary>
    /// The cell this role last registered in map; 0 means it has none.
    /// </summary>
    protected uint prevKey;

    public BattleGroup parent;
    public int[] fps;
    public Vector2 attackInterval;
    public int attackDistance;
    public Vector2 moveSpeedRandom;
    public BattleRoleTypeDefine roleType;
    public BattleArmyKindDefine kind;
    public BattleCampDefine camp;
    public bool isHero;
    public float size;
    public bool isDeath;
    public BattleRoleBase target;
    public WAnimationRoleInterface sprite;

    float _mSpeed;
    public float speed
    {
        get
        {
            return _mSpeed;
        }
        set
        {
            _mSpeed = value;
            // Either setter recomputes finalSpeed, so set moveDir and speed through their
            // properties, never through the backing fields.
            finalSpeed = moveDir * speed;
        }
    }

    Vector3 _mMoveDir = Vector3.zero;
    Vector3 finalSpeed;
    public Vector3 moveDir
    {
        get
        {
            return _mMoveDir;
        }
        set
        {
            _mMoveDir = value;
            finalSpeed = moveDir * _mSpeed;
        }
    }

    public void SetJoinEffect(ParticleSystemPlayer t)
    {
        this.joinEffect = t;
        t.PlayLoop();
        StartCoroutine(YieldJoinEffect(t, BattleSettings.ins.joinTime));
    }

    IEnumerator YieldJoinEffect(ParticleSystemPlayer t,float totalTime)
    {
        float time = 0;
        while (true)
        {
            time += Time.deltaTime;
            if (time >= totalTime)
            {
                t.Hide();
                break;
            }
            // The effect follows the role's local position every frame until totalTime has passed,
            // then it is hidden.
            t.transform.localPosition = localPosition;
            yield return new WaitForEndOfFrame();
        }
    }

    public virtual void JoinBattle()
    {
        // Defenders advance toward -z and all other camps toward +z.
        if (camp == BattleCampDefine.Defense)
        {
            ChangeMoveDir(new Vector3(0, 0, -1));
        }
        else
        {
            ChangeMoveDir(new Vector3(0, 0, 1));
        }
        AICoroutine = StartCoroutine(YieldJoinBattle());
    }

    public virtual IEnumerator YieldJoinBattle()
    {
        speed = BattleSettings.ins.joinSpeed;
        PlayAnim(WRoleActionDefine.Walk);
        yield return new WaitForSeconds(BattleSettings.ins.joinTime);
        speed = 0;
        PlayAnim(WRoleActionDefine.Stand01);
        yield return new WaitForSeconds(sprite.GetRestTime());
        // Up to three idle cycles: each has an 80% chance of Stand01; Stand02 sets i to 3 and ends
        // the loop early.
        for (int i = 0; i < 3; i++)
        {
            if (Random.Range(0f, 1f) < 0.8f)
            {
                PlayAnim(WRoleActionDefine.Stand01, 0);
            }
            else
            {
                PlayAnim(WRoleActionDefine.Stand02, 0);
                i = 3;
            }
            yield return new WaitForSeconds(sprite.GetRestTime());
        }
        PlayAnim(WRoleActionDefine.Stand01, 0);
    }

    public virtual void ChangeMoveDir(Vector3 dir)
    {
        moveDir = dir.normalized;
        sprite.dir3 = moveDir;
    }

    void ChangeSpeedNAnim(float speed)
    {
        this.speed = speed;
        // Run is used for any positive speed and Stand01 otherwise, both looping.
        sprite.isLoop = true;
        if (speed > 0)
        {
            PlayAnim(WRoleActionDefine.Run);
        }
        else
        {
            PlayAnim(WRoleActionDefine.Stand01);
        }
    }

    public virtual void SetAttackTarget(BattleRoleBase _target)
    {
        // Only on the first target is the join effect shown again and made to follow the role for
        // soldierEffectRunLastTime.
        if (isFirstSetTarget)
        {
            isFirstSetTarget = false;
            if (joinEffect != null)
            {
                joinEffect.Show();
                StartCoroutine(YieldJoinEffect(joinEffect, BattleSettings.ins.soldierEffectRunLastTime));
            }   
        }
        target = _target;
        // The target counts how many roles have been assigned to it.
        target.underAttackCount++;
        AICoroutine = StartCoroutine(AILogic());
    }

    public virtual void ShowSkill()
    {
    }
    bool isFirstSetTarget = true;

    public virtual IEnumerator AILogic()
    {
        // This local chase speed, drawn once per AILogic run, shadows the speed property, and the
        // loop reuses it whenever running restarts.
        float speed = Random.Range(moveSpeedRandom.x, moveSpeedRandom.y);
        this.speed = speed;
        while (true)
        {
            if (target.isDeath)
            {
                parent.AttackFinish(this);
                break;
            }
            Vector3 pa = localPosition;
            Vector3 pb = target.localPosition;
            float distance = Vector3.Distance(pa, pb);
            Vector3 _moveDir = (pb - pa).normalized;

            // Each tick moves this role's registration from its previous cell to its current one.
            if (prevKey != 0)
            {
                MapRemove(prevKey);
            }
            prevKey = GetKey(pa.x, pa.z);
            MapAdd(prevKey);
            // A role is in range when closer than attackDistance plus the target's size. Che and
            // Gong, once they have found a target, keep attacking from where they stand, because
            // isFindTarget stays true.
            if (distance < attackDistance + target.size || ((this.kind == BattleArmyKindDefine.Che || this.kind == BattleArmyKindDefine.Gong) && isFindTarget))
            {
                isFindTarget = true;
                this.speed = 0;
                sprite.isLoop = false;
                PlayAnim(WRoleActionDefine.Attack, 0);
                // The hit is triggered halfway through the attack animation, and the second half
                // is waited out before the attack cooldown.
                float time = sprite.GetRestTime()*0.5f;
                yield return new WaitForSeconds(time);
                if (kind == BattleArmyKindDefine.Gong || kind == BattleArmyKindDefine.Che)
                {
                    int bulletKind = 0;
                    if (this.kind == BattleArmyKindDefine.Che)
                    {
                        bulletKind = 1;
                    }
                    Vector3 randomPos = new Vector3(Random.Range(-0.1f, 0.1f), 0, Random.Range(-0.1f, 0.1f));
                    // Che fires kind 1 and Gong kind 0, from 0.5 above the shooter to the target
                    // with up to 0.1 jitter. The 1.5 s flight matches the 1.5 s delay of
                    // AIAttackResult, so the kill lands on arrival.
                    AIBattleBulletManager.instance.ShootOnce(position + new Vector3(0, 0.5f, 0), target.position + randomPos, 1.5f, bulletKind, (int)camp);
                    StartCoroutine(AIAttackResult(1.5f));
                }
                else
                {
                    StartCoroutine(AIAttackResult(0));
                }
                yield return new WaitForSeconds(time);
                sprite.isLoop = true;
                ChangeSpeedNAnim(0);
                // The pause between attacks is drawn from attackInterval.
                yield return new WaitForSeconds(Random.Range(attackInterval.x, attackInterval.y));
            }
            else
            {
                // Running restarts only when the role is not already running; Che and Gong restart
                // only before they have found a target.
                if (currentAction != WRoleActionDefine.Run)
                {
                    if (this.kind == BattleArmyKindDefine.Bu || this.kind == BattleArmyKindDefine.Qi)
                    {
                        ChangeSpeedNAnim(speed);
                    }
                    else if (!isFindTarget)
                    {
                        ChangeSpeedNAnim(speed);
                    }
                }
            }

            // Steering runs at most every 0.1 s. Each of the 3x3 neighbour cells scores its count
            // minus 0.4 times the dot with the heading, so a cell straight ahead gets -0.4 and one
            // behind gets +0.4. The lowest cell scoring below the own count pulls the heading with
            // weight 0.5. If no cell qualifies, final stays zero and the heading is unchanged.
            if (Time.time - prevTime > 0.1f)
            {
                prevTime = Time.time;

                // The starting minimum is this role's own cell count, which includes the role
                // itself.
                float min = map[prevKey];
                Vector3 final = Vector3.zero;
                for (int x = -1; x <= 1; x++)
                {
                    for (int y = -1; y <= 1; y++)
                    {
                        // The neighbour cells are one unit away in x and z, keyed the same way as
                        // the role's own cell.
                        uint key = GetKey(localPosition.x + x, localPosition.z + y);

                        float count = 0;
                        if (map.ContainsKey(key))
                        {
                            count = map[key];
                        }
                        Vector3 dx3 = new Vector3(x, 0, y);
                        dx3.Normalize();
                        float dot = Vector3.Dot(dx3, _moveDir);
                        count -= dot * 0.4f;

                        if (count < min)
                        {
                            min = count;
                            final.x = x;
                            final.z = y;
                        }
                    }
                }
                final = final.normalized;
                // The heading is rebuilt toward the target every tick, then nudged toward the
                // chosen cell.
                _moveDir = _moveDir + final * 0.5f;
                ChangeMoveDir(_moveDir);
            }

            // Ticks are 0.4 to 0.5 s apart, so the 0.1 s steering gate passes on every tick once
            // Time.time is over 0.1.
            yield return new WaitForSeconds(UnityEngine.Random.Range(0.4f, 0.5f));
        }
    }

    public virtual IEnumerator AIAttackResult(float time)
    {
        yield return new WaitForSeconds(time);
        // The target dies only if it is still alive when the delay ends and the log data allows
        // its camp and kind to die.
        if (target != null && !target.isDeath && BattleSettings.logData.GetIsCouldDeath((int)target.camp, (int)target.kind, target.isHero))
        {
            target.Death(this);
        }
    }

    /// <summary>
    /// Coordinates are truncated to whole units and packed as x in the high 16 bits and y in the
    /// low 16 bits. For example, (12.7, 3.2) becomes cell (12, 3) and key 786435.
    /// </summary>
    protected uint GetKey(float x, float y)
    {
        ushort x1 = (ushort)(x * 1);
        ushort y1 = (ushort)(y * 1);
        return BoxIndex.GetKey(x1, y1);
    }

    protected void MapAdd(uint key)
    {
        // A new cell is stored as 1, and each later add raises it by one.
        if (!map.ContainsKey(key))
        {
            map.Add(key, 1);
        }
        else
        {
            map[key]++;
        }
    }

    protected void MapRemove(uint key)
    {
        // This decrements the count at prevKey; both callers pass prevKey. Entries that reach zero
        // stay in the map.
        map[prevKey]--;
    }

    public virtual void Death(BattleRoleBase from)
    {
        // A repeated Death call is ignored, so the parent is notified only once.
        if (isDeath)
        {
            return;
        }
        if (prevKey != 0)
            MapRemove(prevKey);
        parent.SelfSoldierDeath(this);
        isDeath = true;
        StopCoroutine(AICoroutine);
        StartCoroutine(YieldDeath(from));
    }

    protected virtual IEnumerator YieldDeath(BattleRoleBase from)
    {
        float speedY = 0;
        bool isFlydie = false;
        // Only soldiers killed by another role can fly: never when the killer is Gong or Che,
        // always when it is a hero, and otherwise when TMathf.GetChance(0.6f) succeeds.
        if (roleType == BattleRoleTypeDefine.Soldier && from != null)
        {
            if (from.kind == BattleArmyKindDefine.Gong || from.kind == BattleArmyKindDefine.Che)
            {
                isFlydie = false;
            }
            else if (from.roleType == BattleRoleTypeDefine.Hero)
            {
                isFlydie = true;
            }
            else if (TMathf.GetChance(0.6f))
            {
                isFlydie = true;
            }
        }
        if (isFlydie)
        {
            speedY = Random.Range(1500f, 2000f);
        }
        else
        {
            // Both int bounds are 0, so speedY is 0 and the plain Die animation plays.
            speedY = Random.Range(0, 0);
        }
        // Example: a launch speed of 1800 lands with bounceSpeed 270, bounces once at 270 and
        // leaves -30, so the next landing ends the loop. Gravity is 7000 units per second squared.
        float bounceSpeed = speedY * 0.15f;
        speed = 0;
        sprite.isLoop = false;
        if (speedY == 0)
        {
            PlayAnim(WRoleActionDefine.Die, 0);
        }
        else
        {
            PlayAnim(WRoleActionDefine.Flydie, 0);

            float driftSpeed = Random.Range(550f, 750f);

            Vector3 dieDir = from.moveDir;
            // The knock-back direction is the killer's heading, rotated up to halfway toward its
            // opposite.
            dieDir = Vector3.Slerp(dieDir, -dieDir, Random.Range(0f, 0.5f));
            while (true)
            {
                speedY -= 7000 * Time.deltaTime;
                // Drift follows dieDir at driftSpeed units per second.
                localPosition += driftSpeed * Time.deltaTime * dieDir;
                localPosition += new Vector3(0, speedY * Time.deltaTime, 0);
                if (localPosition.y < -50)
                {
                    if (bounceSpeed < 0)
                    {
                        break;
                    }
                    speedY = bounceSpeed;
                    bounceSpeed -= 300;
                    localPosition = new Vector3(localPosition.x, 0, localPosition.z);
                }
                yield return new WaitForEndOfFrame();
            }
        }
    }

    public virtual void StopAll()
    {
        StopCoroutine(AICoroutine);
        ChangeSpeedNAnim(0);
    }

    public virtual void ShowWin()
    {
        this.sprite.isLoop = true;
        PlayAnim(WRoleActionDefine.Win);
    }

    public virtual void LogicUpdate()
    {
        if (speed != 0)
        {
            // LogicUpdate must be called every frame from outside, because nothing here moves the
            // role.
            localPosition += finalSpeed * Time.deltaTime;
        }
    }

    protected WRoleActionDefine currentAction;
    Coroutine AICoroutine;
    public int underAttackCount;


    public virtual void PlayAnim(WRoleActionDefine action, float frame = -1)
    {
        // IPlay's return value indexes fps. A frame of -1 randomises the start frame, and any
        // other value skips that step without being read.
        int index = sprite.IPlay(action);
        currentAction = action;
        sprite.fps = this.fps[index];
        if (frame == -1)
        {
            sprite.RandomFrame();
        }
    }

    public virtual Coroutine StartCoroutine(IEnumerator func)
    {
        // Coroutines run on the sprite's host, so the sprite must exist before any of them starts.
        return this.sprite.StartCoroutine(func);
    }

    public virtual void StopCoroutine(Coroutine c)
    {
        this.sprite.StopCoroutine(c);
    }

    public virtual Vector3 localPosition
    {
        get
        {
            return sprite.localPosition;
        }
        set
        {
            sprite.localPosition = value;
        }
    }

    public virtual Vector3 position
    {
        get
        {
            return sprite.position;
        }
        set
        {
            sprite.position = value;
        }
    }
    public bool isFindTarget;

    float prevTime = 0;
    ParticleSystemPlayer joinEffect;
}
