using UnityEngine;
using UnityEngine.UI;
using SLua;
using System;
using System.Collections;

/// <summary>
/// Plays a battle log in the battle scene. Play forms up both camps from the log, lets them walk
/// in for joinTime, sets them on each other and runs the log once a frame until it ends; then the
/// log shows its last rounds, the roles it lets die are killed, the camp winId names shows its
/// win, and onDone is called with winId. Set as instance in Awake and cleared in OnDestroy.
/// </summary>
[CustomLuaClass]
public class BattleEntry : MonoBehaviour
{
    public static BattleEntry instance;

    public Camera cam;
    public BloomImageEffect imageEffect;
    public TomRenderer render;
    public Sprite pause_pause;
    public Sprite pause_play;
    public Image puase_image;

    // The names BattleSoldier gives the kinds' sprites, by kind.
    static readonly string[] kindNames = { "bubing", "qibing", "gongbing", "gongchengbing" };
    const float whiteTime = 0.5f;
    const float bustTime = 1.5f;

    BattleLogData logData;
    LuaFunction onDone;
    BattleCountry[] countries;
    bool isPlaying;
    bool isPause;
    Coroutine playCoroutine;

    GameObject[] heroObjs = new GameObject[2];
    string[] heroNames = new string[2];
    int[] heroKinds = { -1, -1 };
    GameObject[] heroBusts = new GameObject[2];

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
        if (isPause)
        {
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// With isSkip the camps form up and the battle ends at once.
    /// </summary>
    public void Play(BattleLogData log, bool isSkip, LuaFunction onDone)
    {
        logData = log;
        this.onDone = onDone;
        BattleSettings.logData = log;
        BattleSettings.root = transform;
        BattleSettings.soldierRenderer = render;
        render.renderCamera = cam;
        log.Start();

        countries = new BattleCountry[2];
        countries[0] = new BattleCountry(0, new Vector2(0, 1), heroObjs[0], heroKinds[0]);
        countries[1] = new BattleCountry(1, new Vector2(0, -1), heroObjs[1], heroKinds[1]);
        countries[0].enemy = countries[1];
        countries[1].enemy = countries[0];
        isPlaying = true;
        if (isSkip)
        {
            FinishBattle();
            return;
        }
        playCoroutine = StartCoroutine(YieldPlay());
    }

    IEnumerator YieldPlay()
    {
        countries[0].JoinBattle();
        countries[1].JoinBattle();
        yield return new WaitForSeconds(BattleSettings.ins.joinTime);
        countries[0].Attack();
        countries[1].Attack();
    }

    void Update()
    {
        if (!isPlaying)
        {
            return;
        }
        countries[0].LogicUpdate();
        countries[1].LogicUpdate();
        if (logData.Update())
        {
            FinishBattle();
        }
    }

    /// <summary>
    /// Ends the battle at once. Nothing happens when no battle is playing.
    /// </summary>
    public void FinishBattle()
    {
        if (!isPlaying)
        {
            return;
        }
        isPlaying = false;
        logData.End();
        if (isPause)
        {
            PauseBattle();
        }
        if (playCoroutine != null)
        {
            StopCoroutine(playCoroutine);
        }
        for (int i = 0; i < countries.Length; i++)
        {
            countries[i].StopAllChildren();
        }
        for (int i = 0; i < countries.Length; i++)
        {
            countries[i].Finish();
        }
        countries[logData.winId].ShowWin();
        if (onDone != null)
        {
            onDone.call(logData.winId);
        }
    }

    /// <summary>
    /// Pauses a playing battle, or resumes a paused one, by stopping the game clock. The pause
    /// button shows pause_play while paused and pause_pause otherwise.
    /// </summary>
    public void PauseBattle()
    {
        if (!isPause && !isPlaying)
        {
            return;
        }
        isPause = !isPause;
        Time.timeScale = isPause ? 0 : 1;
        puase_image.sprite = isPause ? pause_play : pause_pause;
    }

    /// <summary>
    /// Turns the bloom on for a short white flash.
    /// </summary>
    public void ShowWhite()
    {
        StartCoroutine(YieldShowWhite());
    }

    IEnumerator YieldShowWhite()
    {
        imageEffect.enabled = true;
        yield return new WaitForSeconds(whiteTime);
        imageEffect.enabled = false;
    }

    /// <summary>
    /// Every living soldier of the skill's camp and kind shows it.
    /// </summary>
    public void ShowSoldierSkill(BattleSoldierSkillData data)
    {
        BattleKindGroup kind = countries[data.camp].children[data.kind];
        for (int i = 0; i < kind.children.Count; i++)
        {
            BattleGroup group = kind.children[i];
            for (int j = 0; j < group.children.Count; j++)
            {
                if (!group.children[j].isHero)
                {
                    group.children[j].ShowSkill();
                }
            }
        }
    }

    /// <summary>
    /// The hero of the skill's camp and kind shows it, with the heroes of the linked skills. The
    /// camp's bust, when it has one, shows the hero's name and the skill's label for a while.
    /// </summary>
    public void ShowHeroSkill(BattleHeroSkillData data)
    {
        ShowHero(data);
        if (data.relative != null)
        {
            for (int i = 0; i < data.relative.Length; i++)
            {
                ShowHero(data.relative[i]);
            }
        }
        GameObject bust = heroBusts[data.camp];
        if (bust != null)
        {
            bust.SetActive(true);
            BattleHeroSkillItem item = bust.GetComponentInChildren<BattleHeroSkillItem>(true);
            if (item != null)
            {
                item.ShowLabel(heroNames[data.camp], data.skillType);
            }
            StartCoroutine(YieldHideBust(bust));
        }
    }

    void ShowHero(BattleHeroSkillData data)
    {
        BattleHero hero = countries[data.camp].children[data.kind].hero;
        if (hero != null && !hero.isDeath)
        {
            hero.ShowSkill();
        }
    }

    IEnumerator YieldHideBust(GameObject bust)
    {
        yield return new WaitForSeconds(bustTime);
        bust.SetActive(false);
    }

    /// <summary>
    /// The kinds' atlases, in kind order, for the soldier renderer.
    /// </summary>
    public void SetAtlas(TomAtlas bu, TomAtlas qi, TomAtlas gong, TomAtlas che)
    {
        render.atlas = new TomAtlas[] { bu, qi, gong, che };
        render.Init();
    }

    /// <summary>
    /// The bust shown with the camp's hero skills. It stays hidden until then.
    /// </summary>
    public void SetHeroBust(GameObject bust, int camp)
    {
        heroBusts[camp] = bust;
        bust.SetActive(false);
    }

    /// <summary>
    /// The camp's hero for the next Play. It leads the kind whose soldiers are named kindName
    /// ("bubing", "qibing", "gongbing" or "gongchengbing").
    /// </summary>
    public void SetHero(GameObject hero, string heroName, int camp, string kindName)
    {
        heroObjs[camp] = hero;
        heroNames[camp] = heroName;
        heroKinds[camp] = Array.IndexOf(kindNames, kindName);
    }
}
