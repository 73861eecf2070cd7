/*
 * Replays battle logs through the frame loop and checks the soldiers that survive each round.
 * Scene builds the battle prefab in code: settings, projectile and skill-effect managers, the
 * soldiers' renderer, and the camera with its bloom. A log then starts either from C# through
 * BattleEntry.Play or from Lua through the global play function defined in Lua. Each test ticks
 * EngineLoop and reads the roles back through Soldiers and Alive. It compares the living count of
 * each kind with the showNum values of the log's rounds. The constructor and Dispose both reset
 * EngineLoop, so each test starts from a fresh loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for every test, so this reset runs before each one and Dispose
    /// runs after it.
    /// </summary>
    public BattleTests()
    {
        EngineLoop.Reset();
    }

    public void Dispose()
    {
        EngineLoop.Reset();
    }

    // Every action of both camps, 10 frames long, as "bubing/0/Run".
    static TomAtlas Atlas(string kind)
    {
        TomAtlas a = new TomAtlas();
        // There are ten sprite entries, matching the length of 10 that every animation below
        // declares.
        for (int i = 0; i < 10; i++)
        {
            a.datas.Add(new TomAtlasSpriteData());
        }
        // Enum.GetNames yields every WRoleActionDefine member. Whatever action the replay asks for
        // therefore finds an animation under both prefixes, kind + "/0/" and kind + "/1/".
        foreach (string act in Enum.GetNames(typeof(WRoleActionDefine)))
        {
            a.anims.Add(new SerializableTomAnimInfo { name = kind + "/0/" + act, length = 10 });
            a.anims.Add(new SerializableTomAnimInfo { name = kind + "/1/" + act, length = 10 });
        }
        return a;
    }

    static TomAtlas[] Atlases()
    {
        // There is one atlas per kind name, in the same order that SetAtlas takes them and that
        // the rounds index kinds 0 to 3.
        return new[] { Atlas("bubing"), Atlas("qibing"), Atlas("gongbing"), Atlas("gongchengbing") };
    }

    static BattleSoldierSetting Setting()
    {
        // attackInterval and speed are Vector2 ranges. The soldiers' random values come from these
        // ranges, which is why Scene seeds Random first.
        return new BattleSoldierSetting { distance = 100, bestGroupLayout = new Vector2(2, 2), maxGroup = 3, horMaxSize = 600, fps = Enumerable.Repeat(30, 8).ToArray(), attackInterval = new Vector2(0.2f, 0.4f), attackDistance = 40, speed = new Vector2(300, 400), size = 30 };
    }

    // The battle scene as the game's prefab holds it: entry, settings, projectiles, skill effects,
    // the soldiers' renderer and the camera with its bloom.
    static BattleEntry Scene()
    {
        // The soldiers' speeds, idles and attack intervals are random: a fixed seed makes each replay the same.
        UnityEngine.Random.InitState(1);
        GameObject camGo = new GameObject("cam");
        // The MainCamera tag lets lookups of the main camera find this object.
        camGo.tag = "MainCamera";
        GameObject root = new GameObject("battle");
        BattleSettings s = root.AddComponent<BattleSettings>();
        // There are four soldier settings, one per kind, and three hero settings.
        s.soldierSettings = new[] { Setting(), Setting(), Setting(), Setting() };
        s.heroSettings = new[] { Setting(), Setting(), Setting() };
        s.joinTime = 0.5f;
        s.joinSpeed = 100;
        s.deathDelayTime = new Vector2(0.1f, 0.2f);
        s.soldierEffectRunLastTime = 0.5f;
        // Both managers sit on the same root as BattleEntry and BattleSettings.
        AIBattleBulletManager bullets = root.AddComponent<AIBattleBulletManager>();
        bullets.arrowPrefab = new GameObject("arrow");
        bullets.firePrefab = new GameObject("fire");
        // The fire prefab gets a ParticleSystemPlayer child named baozha. SetParent with false
        // keeps the child's local transform unchanged.
        new GameObject("baozha").AddComponent<ParticleSystemPlayer>().transform.SetParent(bullets.firePrefab.transform, false);
        root.AddComponent<BattleSkillEffectManager>().soldierSkillPrefab = new GameObject("skill").AddComponent<ParticleSystemPlayer>().gameObject;
        GameObject renderGo = new GameObject("render");
        renderGo.transform.SetParent(root.transform, false);
        renderGo.AddComponent<MeshFilter>();
        renderGo.AddComponent<MeshRenderer>();
        BattleEntry entry = root.AddComponent<BattleEntry>();
        entry.render = renderGo.AddComponent<TomRenderer>();
        // The renderer's shadow atlases are a fresh set of their own. They are separate from the
        // set passed to SetAtlas below.
        entry.render.shadowAtlas = Atlases();
        entry.cam = camGo.AddComponent<Camera>();
        entry.imageEffect = camGo.AddComponent<BloomImageEffect>();
        // The two sprites are distinct objects, so Assert.Same in the pause test can tell the
        // playing icon from the paused one.
        entry.puase_image = new GameObject("pause").AddComponent<Image>();
        entry.pause_pause = new Sprite();
        entry.pause_play = new Sprite();
        TomAtlas[] atlases = Atlases();
        entry.SetAtlas(atlases[0], atlases[1], atlases[2], atlases[3]);
        return entry;
    }

    // One camp's rounds, each the showNum of Bu, Qi, Gong and Che; heroes have heroHP 1.
    static BattleAllRoundData Camp(params int[][] rounds)
    {
        // rounds[r] must hold at least four entries, because each index k from 0 to 3 becomes kind
        // k of that round.
        BattleAllRoundData c = new BattleAllRoundData { rounds = new BattleRoundData[rounds.Length] };
        for (int r = 0; r < rounds.Length; r++)
        {
            c.rounds[r] = new BattleRoundData { soilders = new BattleRoundKindData[4] };
            for (int k = 0; k < 4; k++)
            {
                c.rounds[r].soilders[k] = new BattleRoundKindData { showNum = rounds[r][k], heroHP = 1 };
            }
        }
        return c;
    }

    static List<BattleRoleBase> Soldiers(BattleEntry entry)
    {
        // Only WBattleSoldier children count, and each maps to its ctrl. The list keeps the
        // renderer's child order, which is what roles[0] relies on.
        return entry.render.children.OfType<WBattleSoldier>().Select(s => (BattleRoleBase)s.ctrl).ToList();
    }

    static int[] Alive(List<BattleRoleBase> roles, int camp)
    {
        // This counts the living roles of one camp for each kind 0 to 3. For example, { 3, 0, 1, 0
        // } means three of kind 0 and one of kind 2 are alive.
        return Enumerable.Range(0, 4).Select(k => roles.Count(r => (int)r.camp == camp && (int)r.kind == k && !r.isDeath)).ToArray();
    }

    // play(c0, c1, skip) builds a log from each camp's rounds (Bu, Qi, Gong, Che showNum) and plays it.
    static LuaSvr Lua()
    {
        LuaSvr svr = new LuaSvr();
        // Each binding must be registered before doString, so the chunk can construct these types
        // and call BattleEntry.instance by name.
        Lua_BattleEntry.reg(svr.luaState);
        Lua_BattleLogData.reg(svr.luaState);
        Lua_BattleAllRoundData.reg(svr.luaState);
        Lua_BattleRoundData.reg(svr.luaState);
        Lua_BattleRoundKindData.reg(svr.luaState);
        Lua_BattleSoldierSkillData.reg(svr.luaState);
        // The chunk's camp function mirrors Camp in C#. Its callbacks set the globals won, calls
        // and skilled. Tests read them with "return won"; a nil result means the callback has not
        // run yet.
        svr.doString(@"
            local function camp(shows)
                local c, rounds = BattleAllRoundData(), {}
                for i, show in ipairs(shows) do
                    local r, kinds = BattleRoundData(), {}
                    for k = 1, 4 do
                        kinds[k] = BattleRoundKindData()
                        kinds[k].showNum = show[k]
                        kinds[k].heroHP = 1
                    end
                    r.soilders = kinds
                    rounds[i] = r
                end
                c.rounds = rounds
                return c
            end
            function play(c0, c1, skip)
                local log = BattleLogData()
                log.totalTime = 4
                log.winId = 1
                log.camps = { camp(c0), camp(c1) }
                log.soldier_skills = { BattleSoldierSkillData(1, 2, 'volley') }
                log.soldierSkillEvent = function(d) skilled = d.kind BattleEntry.instance:ShowSoldierSkill(d) end
                BattleEntry.instance:Play(log, skip, function(w) won = w calls = (calls or 0) + 1 end)
            end");
        return svr;
    }

    [Fact]
    public void LuaReplaysTheLogToTheWinnerItNames()
    {
        BattleEntry entry = Scene();
        LuaSvr svr = Lua();
        // Each camp's first round shows 4 + 2 soldiers, so 6 + 6 = 12 roles are spawned. The later
        // rounds shrink them.
        svr.doString("play({ {4, 2, 0, 0}, {2, 1, 0, 0}, {0, 0, 0, 0} }, { {4, 0, 2, 0}, {4, 0, 2, 0}, {3, 0, 1, 0} }, false)");
        List<BattleRoleBase> roles = Soldiers(entry);
        Assert.Equal(12, roles.Count);
        // This position is taken before any tick, so the z comparison at the end proves the first
        // role moved.
        Vector3 start = roles[0].localPosition;
        // Camp 1's archers take the skill at 2 s: a green flash from their black rest.
        WBattleSoldier[] archers = roles.Where(r => (int)r.camp == 1 && (int)r.kind == 2).Select(r => (WBattleSoldier)r.sprite).ToArray();
        Assert.All(archers, a => Assert.Equal(Color.black, a.colors[0]));
        bool flashed = false;
        int frames = 0;
        // The loop runs until the Lua onDone callback sets won. The 300-frame cap stops it if the
        // replay never ends.
        while (svr.doString("return won") == null && frames < 300)
        {
            EngineLoop.Tick();
            frames++;
            // flashed collects its value over all frames, because the green tint only lasts a
            // while before the archers go back to black.
            flashed |= archers.Any(a => a.colors[0].Equals(new Color(0, 1, 0, 1)));
            // Until 2.67 s the second round shows: camp 0 may lose 2 Bu and 1 Qi, camp 1 nothing.
            if (frames == 79)
            {
                Assert.Equal(new[] { 4, 0, 2, 0 }, Alive(roles, 1));
                Assert.InRange(Alive(roles, 0)[0], 2, 4);
                Assert.InRange(Alive(roles, 0)[1], 1, 2);
            }
            if (frames == 118)
            {
                // The last round lets the fighting kill before the log ends.
                Assert.True(roles.Count(r => r.isDeath) > 0);
            }
        }
        // The log ends after its 4 s; the kinds have advanced, the soldier skill was raised.
        Assert.InRange(frames, 119, 121);
        // Lua numbers come back to C# as double, hence 1.0 here and 2.0 for skilled.
        Assert.Equal(1.0, svr.doString("return won"));
        Assert.Equal(2.0, svr.doString("return skilled"));
        Assert.True(flashed);
        Assert.Equal(Color.black, archers.First(a => !a.ctrl.isDeath).colors[0]);
        Assert.NotEqual(start.z, roles[0].localPosition.z);
        // Both final counts equal the last round's showNum: camp 0 ends with none, camp 1 with {
        // 3, 0, 1, 0 }.
        Assert.Equal(new[] { 0, 0, 0, 0 }, Alive(roles, 0));
        Assert.Equal(new[] { 3, 0, 1, 0 }, Alive(roles, 1));
        // actions[2] is read as the sprite's current action name. Every survivor must end on Win.
        Assert.All(roles.Where(r => !r.isDeath), r => Assert.Equal("Win", ((WBattleSoldier)r.sprite).actions[2]));
    }

    [Fact]
    public void KindsAndHeroesDieOnlyAsTheLogAllows()
    {
        BattleEntry entry = Scene();
        GameObject[] heroes = { new GameObject("h0"), new GameObject("h1") };
        // Camp 0's hero uses the bubing kind name and camp 1's uses qibing. Both heroes are set
        // before Play.
        entry.SetHero(heroes[0], "A", 0, "bubing");
        entry.SetHero(heroes[1], "B", 1, "qibing");
        heroes[0].AddComponent<WAnimationRoleHero>();
        heroes[1].AddComponent<WAnimationRoleHero>();
        // Both camps' Bu keep their showNum, so they are never killed; camp 1's Qi falls to 0. Camp
        // 0's hero drops to heroHP 0, camp 1's keeps 1.
        BattleAllRoundData c0 = Camp(new[] { 3, 0, 0, 0 }, new[] { 3, 0, 0, 0 });
        c0.rounds[1].soilders[0].heroHP = 0;
        // Camp 1's Qi go from showNum 2 to 0. Camp 0's hero has heroHP 0 in round 1.
        BattleLogData log = new BattleLogData { totalTime = 3, winId = 1, camps = new[] { c0, Camp(new[] { 3, 2, 0, 0 }, new[] { 3, 0, 0, 0 }) } };
        entry.Play(log, false, null);
        List<BattleRoleBase> roles = Soldiers(entry);
        // Camp 0's hero is reached through the first role's parents, and camp 1's through the
        // enemy side's children.
        BattleHero h0 = roles[0].parent.parent.hero, h1 = roles[0].parent.parent.parent.enemy.children[1].hero;
        for (int i = 0; i < 100; i++)
        {
            EngineLoop.Tick();
        }
        // With the last argument false, the query answers for soldiers: camp 0's Bu keep their
        // showNum, so they cannot die. With true, it answers for the hero: camp 0's falls to
        // heroHP 0, while camp 1's keeps heroHP 1.
        Assert.False(log.GetIsCouldDeath(0, 0, false));
        Assert.True(log.GetIsCouldDeath(0, 0, true));
        Assert.False(log.GetIsCouldDeath(1, 1, true));
        // Camp 1's Bu were attacked, yet the next lines show all three still alive. Hits alone do
        // not kill a kind whose showNum holds.
        Assert.Contains(roles, r => (int)r.camp == 1 && r.kind == BattleArmyKindDefine.Bu && r.underAttackCount > 0);
        Assert.Equal(new[] { 3, 0, 0, 0 }, Alive(roles, 0));
        Assert.Equal(new[] { 3, 0, 0, 0 }, Alive(roles, 1));
        Assert.True(h0.isDeath);
        Assert.False(h1.isDeath);
    }

    [Fact]
    public void PauseHoldsTheReplayAndFinishEndsItAtOnce()
    {
        BattleEntry entry = Scene();
        LuaSvr svr = Lua();
        // Not playing yet: pausing and finishing do nothing.
        svr.doString("BattleEntry.instance:PauseBattle() BattleEntry.instance:FinishBattle()");
        // Before Play, neither call touches the time scale or the pause icon.
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(entry.puase_image.sprite);
        svr.doString("play({ {4, 0, 0, 0}, {0, 0, 0, 0} }, { {4, 0, 0, 0}, {2, 0, 0, 0} }, false)");
        List<BattleRoleBase> roles = Soldiers(entry);
        for (int i = 0; i < 30; i++)
        {
            EngineLoop.Tick();
        }
        svr.doString("BattleEntry.instance:PauseBattle()");
        // Pausing stops the clock through Time.timeScale and swaps the icon to pause_play.
        Assert.Equal(0f, Time.timeScale);
        Assert.Same(entry.pause_play, entry.puase_image.sprite);
        Vector3[] held = roles.Select(r => r.localPosition).ToArray();
        // During 300 paused ticks the log does not end and no role moves.
        for (int i = 0; i < 300; i++)
        {
            EngineLoop.Tick();
        }
        Assert.Null(svr.doString("return won"));
        Assert.Equal(held, roles.Select(r => r.localPosition).ToArray());
        // A second PauseBattle toggles the replay back to playing.
        svr.doString("BattleEntry.instance:PauseBattle()");
        Assert.Equal(1f, Time.timeScale);
        Assert.Same(entry.pause_pause, entry.puase_image.sprite);
        // Two ticks after resuming are enough for positions to change again.
        EngineLoop.Tick();
        EngineLoop.Tick();
        Assert.NotEqual(held, roles.Select(r => r.localPosition).ToArray());
        // Finishing a paused replay resumes the clock and ends it in the call, with the log's last
        // rounds; a second finish calls onDone no more.
        svr.doString("BattleEntry.instance:PauseBattle() BattleEntry.instance:FinishBattle() BattleEntry.instance:FinishBattle()");
        Assert.Equal(1.0, svr.doString("return won"));
        Assert.Equal(1.0, svr.doString("return calls"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Same(entry.pause_pause, entry.puase_image.sprite);
        // Finishing jumps to the last rounds' showNum: camp 0 to none, camp 1 to { 2, 0, 0, 0 }.
        Assert.Equal(new[] { 0, 0, 0, 0 }, Alive(roles, 0));
        Assert.Equal(new[] { 2, 0, 0, 0 }, Alive(roles, 1));
        // Ending early does not raise the soldier skill event, so skilled stays nil.
        Assert.Null(svr.doString("return skilled"));
    }

    [Fact]
    public void SkippedReplayKillsRolesThatNeverMoved()
    {
        // With skip the kinds form up and die at once, before any of them ran its AI: Death must
        // not free a cell they never took.
        BattleEntry entry = Scene();
        LuaSvr svr = Lua();
        // With skip true, the replay ends inside the play call, so won is set without a single
        // tick.
        svr.doString("play({ {5, 3, 0, 0}, {0, 0, 0, 0} }, { {6, 0, 2, 0}, {4, 0, 1, 0} }, true)");
        Assert.Equal(1.0, svr.doString("return won"));
        List<BattleRoleBase> roles = Soldiers(entry);
        Assert.Equal(new[] { 0, 0, 0, 0 }, Alive(roles, 0));
        Assert.Equal(new[] { 4, 0, 1, 0 }, Alive(roles, 1));
    }

    [Fact]
    public void FlyingDeathDriftsAwayFromTheAttackersLine()
    {
        // A soldier thrown by a melee hit drifts along its random death direction: the attacker's
        // heading turned by up to 90 degrees, not the heading itself.
        BattleEntry entry = Scene();
        // The join time is changed through the settings instance before Play, so this replay uses
        // 5 seconds instead of the 0.5 that Scene set.
        BattleSettings.ins.joinTime = 5;
        // One Bu of camp 0 faces 20 of camp 1. roles[0] is taken to be the lone soldier and
        // attacker.
        entry.Play(new BattleLogData { totalTime = 10, camps = new[] { Camp(new[] { 1, 0, 0, 0 }), Camp(new[] { 20, 0, 0, 0 }) } }, false, null);
        EngineLoop.Tick();
        List<BattleRoleBase> roles = Soldiers(entry);
        BattleRoleBase attacker = roles[0];
        List<BattleRoleBase> victims = roles.Skip(1).ToList();
        Vector3[] start = victims.Select(v => v.localPosition).ToArray();
        foreach (BattleRoleBase v in victims)
        {
            // Death is called directly, bypassing the log, with the attacker as the killer.
            v.Death(attacker);
        }
        for (int i = 0; i < 5; i++)
        {
            EngineLoop.Tick();
        }
        List<float> angles = new List<float>();
        for (int i = 0; i < victims.Count; i++)
        {
            // Only victims playing Flydie are measured. The others died some other way.
            if (((WBattleSoldier)victims[i].sprite).actions[2] == "Flydie")
            {
                Vector3 d = victims[i].localPosition - start[i];
                // Zeroing y keeps only the horizontal drift. Clamping the dot product keeps
                // rounding from pushing Acos outside [-1, 1].
                d.y = 0;
                angles.Add((float)Math.Acos(Mathf.Clamp(Vector3.Dot(d.normalized, attacker.moveDir), -1, 1)) * Mathf.Rad2Deg);
            }
        }
        Assert.NotEmpty(angles);
        // The extra half degree allows for float error at exactly 90 degrees.
        Assert.All(angles, a => Assert.InRange(a, 0, 90.5f));
        // At least one drift must differ from the heading by over 5 degrees, so the drift is not
        // simply the attacker's heading.
        Assert.Contains(angles, a => a > 5);
    }
}
