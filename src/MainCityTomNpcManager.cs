/*
 * Drives the main city's sprite NPCs and heroes along named waypoint paths and ties them to timed
 * spawn sequences and queued army arrivals. Each CreateNpc variant looks up a MainCityPath by
 * PathID, builds a MainCityTomNpc, registers it with DynamicTomRenderer under its lowercased atlas
 * name, starts its path following and adds it to mNpces, which Update ticks every frame along with
 * the heroes. Timed sequences run as coroutines on Hugula.PLua.coroutine and are filed under a
 * fresh GUID in mCreateNpcInfos, so StopCreateSequence can halt the coroutine and remove every NPC
 * it spawned. Army arrivals are queued by AddArmyAnimInfo and turned into sequences by
 * PlayArmyNpcAnims. The collections and the Instance reference exist only between Awake and
 * OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The SLua attribute marks the class for Lua binding generation, so its public members are the
/// surface that scripts call.
/// </summary>
[SLua.CustomLuaClass]
public class MainCityTomNpcManager : MonoBehaviour
{
    /// <summary>
    /// Bookkeeping for one spawn sequence: the coroutine producing it and every NPC it has spawned
    /// so far, including null results for paths that were not found.
    /// </summary>
    public class NpcCreateInfo
    {
        public string GUID;

        public IEnumerator Coroutine;

        public List<MainCityTomNpc> Npces;
    }

    /// <summary>
    /// One queued army arrival; PlayArmyNpcAnims sums these per SoldierType, and a merged group
    /// keeps the BuildPathID and LastPos of its first entry.
    /// </summary>
    public class ArmyAnimInfo
    {
        public string BuildPathID;

        public int SoldierType;

        public Vector3 LastPos;

        public int AddArmyCount;
    }

    /// <summary>
    /// Written in Awake and cleared in OnDestroy, so the component that woke most recently is the
    /// one Instance returns.
    /// </summary>
    private static MainCityTomNpcManager __instance;

    public DynamicTomRenderer DynamicTomRenderer = null;

    public MainCityArmyManager ArmyManager = null;

    /// <summary>
    /// Searched linearly by PathID; while it is null, lookups give null, a count of 0, an empty id
    /// or -1.
    /// </summary>
    public List<MainCityPath> Paths = null;

    public bool IsGeneratedNpces = false;

    public GameObject HeroRoot = null;

    /// <summary>
    /// Squared-distance threshold: the path followers compare it against SqrMagnitude, so 1 means
    /// within one unit of the next waypoint.
    /// </summary>
    public static float MinDistance = 1f;

    /// <summary>
    /// Keyed by the GUID that CreateNpcSequence and CreateNpcSequence_Dynamic_Pos return; an entry
    /// lives until StopCreateSequence removes it.
    /// </summary>
    private Dictionary<string, NpcCreateInfo> mCreateNpcInfos = null;

    private List<MainCityTomNpc> mNpces = null;

    private List<MainCityTomHero> mHeroes = null;

    private List<ArmyAnimInfo> mArmyAnimInfos = null;

    /// <summary>
    /// Indexed with SoldierType - 1, so soldier types 1 to 4 are valid; the chosen name replaces
    /// the first action string of an army group.
    /// </summary>
    private string[] SOLDIER_TYPE = new string[4] { "bubing", "qibing", "gongbing", "gongchengbing" };

    public static MainCityTomNpcManager Instance
    {
        get
        {
            return __instance;
        }
    }

    /// <summary>
    /// Every public method that touches the lists relies on these allocations, so Awake must have
    /// run before it is called.
    /// </summary>
    private void Awake()
    {
        __instance = this;
        mCreateNpcInfos = new Dictionary<string, NpcCreateInfo>();
        mNpces = new List<MainCityTomNpc>();
        mHeroes = new List<MainCityTomHero>();
        mArmyAnimInfos = new List<ArmyAnimInfo>();
    }

    private void OnDestroy()
    {
        // Heroes and NPCs are released first; DestoryAllNpcs also asks ArmyManager to clear its
        // NPCs before the registries are emptied.
        DestoryAllHeroes();
        DestoryAllNpcs();
        if (mCreateNpcInfos != null)
        {
            mCreateNpcInfos.Clear();
        }
        if (mArmyAnimInfos != null)
        {
            mArmyAnimInfos.Clear();
        }
        __instance = null;
    }

    private void Update()
    {
        // The lists are allocated together in Awake, so checking mHeroes is enough to cover mNpces
        // as well.
        if (mHeroes == null)
        {
            return;
        }
        for (int i = 0; i < mHeroes.Count; i++)
        {
            mHeroes[i].OnUpdate();
        }
        for (int j = 0; j < mNpces.Count; j++)
        {
            mNpces[j].OnFixedUpdate();
        }
    }

    private void AddSprite(MainCityTomNpc rSprite)
    {
        // The renderer groups sprites by atlas name; the Create methods lowercase the name before
        // this call.
        DynamicTomRenderer.AddAnimationSprite(rSprite.AtlasName, rSprite);
    }

    private MainCityPath GetPath(string rPathID)
    {
        if (Paths == null)
        {
            return null;
        }
        // Returns the first match, so a later path with a duplicate PathID is never used.
        return Paths.Find((MainCityPath rItem) => rItem.PathID.Equals(rPathID));
    }

    /// <summary>
    /// Spawns nCount NPCs one at a time, waiting a random number of seconds between
    /// rIntervalRange.x and rIntervalRange.y after each spawn, the last one included. rCreateStart
    /// receives null when the path is missing. Iterations that find no Instance are skipped without
    /// waiting.
    /// </summary>
    private IEnumerator CreateNpcSequence_Sync(int nCount, Vector2 rIntervalRange, float fScale, string rPathID, int nFps, float fSpeed, Vector3 rOffset, int nActionIndex, string rAtlasName, Action<MainCityTomNpc> rCreateStart, Action rAnimCompleted, params string[] rActions)
    {
        for (int i = 0; i < nCount; i++)
        {
            if (Instance == null)
            {
                continue;
            }
            MainCityTomNpc rNpc = Instance.CreateNpc(fScale, rPathID, nFps, fSpeed, rOffset, nActionIndex, rAtlasName, rAnimCompleted, rActions);
            if (rCreateStart != null)
            {
                rCreateStart(rNpc);
            }
            float rTime = UnityEngine.Random.Range(rIntervalRange.x, rIntervalRange.y);
            yield return new WaitForSeconds(rTime);
        }
    }

    /// <summary>
    /// Same loop as CreateNpcSequence_Sync, except each NPC is created with rPos as the extra end
    /// point of its path.
    /// </summary>
    private IEnumerator CreateNpcSequence_Dynamic_Pos_Sync(int nCount, Vector2 rIntervalRange, float fScale, string rPathID, int nFps, float fSpeed, Vector3 rPos, Vector3 rOffset, int nActionIndex, string rAtlasName, Action<MainCityTomNpc> rCreateStart, Action rAnimCompleted, params string[] rActions)
    {
        for (int i = 0; i < nCount; i++)
        {
            if (Instance == null)
            {
                continue;
            }
            MainCityTomNpc rNpc = Instance.CreateNpc_Dynamic_Pos(fScale, rPathID, nFps, fSpeed, rPos, rOffset, nActionIndex, rAtlasName, rAnimCompleted, rActions);
            if (rCreateStart != null)
            {
                rCreateStart(rNpc);
            }
            float rTime = UnityEngine.Random.Range(rIntervalRange.x, rIntervalRange.y);
            yield return new WaitForSeconds(rTime);
        }
    }

    /// <summary>
    /// Creates or updates the entry: an existing entry gets its coroutine replaced and keeps the
    /// NPCs it has already collected.
    /// </summary>
    private void AddNpcCreateInfo(string rGUID, IEnumerator rCoroutine)
    {
        NpcCreateInfo value = null;
        if (mCreateNpcInfos.TryGetValue(rGUID, out value))
        {
            value.Coroutine = rCoroutine;
            return;
        }
        value = new NpcCreateInfo
        {
            GUID = rGUID,
            Coroutine = rCoroutine
        };
        mCreateNpcInfos.Add(rGUID, value);
    }

    /// <summary>
    /// Appends the NPC, which may be null, and creates the entry or its list on first use.
    /// </summary>
    private void AddNpcCreateInfo(string rGUID, MainCityTomNpc rNpc)
    {
        NpcCreateInfo value = null;
        if (mCreateNpcInfos.TryGetValue(rGUID, out value))
        {
            if (value.Npces == null)
            {
                value.Npces = new List<MainCityTomNpc>();
            }
            value.Npces.Add(rNpc);
            return;
        }
        value = new NpcCreateInfo
        {
            GUID = rGUID
        };
        List<MainCityTomNpc> list = new List<MainCityTomNpc>();
        list.Add(rNpc);
        value.Npces = list;
        mCreateNpcInfos.Add(rGUID, value);
    }

    /// <summary>
    /// Both AddNpcCreateInfo overloads create or update the same entry, so it does not matter
    /// whether the first spawned NPC registers before or after the coroutine does. The returned
    /// GUID is the handle for StopCreateSequence. The same rActions array is passed to every spawn,
    /// so a "Stand01" written into it by CreateNpc stays in place for later spawns.
    /// </summary>
    public string CreateNpcSequence(int nCount, Vector2 rIntervalRange, float fScale, string rPathID, int nFps, float fSpeed, Vector3 rOffset, int nActionIndex, string rAtlasName, Action rAnimCompleted, params string[] rActions)
    {
        string rGUID = Guid.NewGuid().ToString();
        IEnumerator enumerator = CreateNpcSequence_Sync(nCount, rIntervalRange, fScale, rPathID, nFps, fSpeed, rOffset, nActionIndex, rAtlasName, delegate (MainCityTomNpc rNpc)
        {
            AddNpcCreateInfo(rGUID, rNpc);
        }, rAnimCompleted, rActions);
        Hugula.PLua.coroutine.StartCoroutine(enumerator);
        AddNpcCreateInfo(rGUID, enumerator);
        return rGUID;
    }

    /// <summary>
    /// Like CreateNpcSequence, but every NPC's path gets rLastPos appended as its final point.
    /// </summary>
    public string CreateNpcSequence_Dynamic_Pos(int nCount, Vector2 rIntervalRange, float fScale, string rPathID, int nFps, float fSpeed, Vector3 rLastPos, Vector3 rOffset, int nActionIndex, string rAtlasName, Action rAnimCompleted, params string[] rActions)
    {
        string rGUID = Guid.NewGuid().ToString();
        IEnumerator enumerator = CreateNpcSequence_Dynamic_Pos_Sync(nCount, rIntervalRange, fScale, rPathID, nFps, fSpeed, rLastPos, rOffset, nActionIndex, rAtlasName, delegate (MainCityTomNpc rNpc)
        {
            AddNpcCreateInfo(rGUID, rNpc);
        }, rAnimCompleted, rActions);
        Hugula.PLua.coroutine.StartCoroutine(enumerator);
        AddNpcCreateInfo(rGUID, enumerator);
        return rGUID;
    }

    /// <summary>
    /// An unknown key does nothing. Otherwise the coroutine is stopped, each spawned NPC is cleared
    /// and removed from mNpces, and the entry is dropped, so the same key cannot be stopped twice.
    /// </summary>
    public void StopCreateSequence(string rSequenceKey)
    {
        NpcCreateInfo value = null;
        if (mCreateNpcInfos.TryGetValue(rSequenceKey, out value))
        {
            Hugula.PLua.coroutine.StopCoroutine(value.Coroutine);
            value.Coroutine = null;
            // Npces stays null when nothing spawned, and holds null for a spawn on an unknown path.
            if (value.Npces != null)
            {
                for (int i = 0; i < value.Npces.Count; i++)
                {
                    if (value.Npces[i] != null)
                    {
                        value.Npces[i].Clear();
                        mNpces.Remove(value.Npces[i]);
                    }
                    value.Npces[i] = null;
                }
                value.Npces.Clear();
            }
            mCreateNpcInfos.Remove(rSequenceKey);
        }
    }

    /// <summary>
    /// The path follower calls this when a one-way NPC reaches its end; the NPC stays listed in any
    /// sequence entry that holds it.
    /// </summary>
    public void DestoryOneNpc(MainCityTomNpc rNpc)
    {
        rNpc.Clear();
        mNpces.Remove(rNpc);
    }

    public void DestroyOneHero(MainCityTomHero rHero)
    {
        rHero.Destroy();
        mHeroes.Remove(rHero);
    }

    public void DestoryAllHeroes()
    {
        if (mHeroes == null)
        {
            return;
        }
        for (int i = 0; i < mHeroes.Count; i++)
        {
            if (mHeroes[i] != null)
            {
                mHeroes[i].Destroy();
            }
        }
        mHeroes.Clear();
    }

    /// <summary>
    /// Army NPCs held by ArmyManager are cleared as well, through DestroyArmyNpces.
    /// </summary>
    public void DestoryAllNpcs()
    {
        if (mNpces == null)
        {
            return;
        }
        for (int i = 0; i < mNpces.Count; i++)
        {
            if (mNpces[i] != null)
            {
                mNpces[i].Clear();
            }
            mNpces[i] = null;
        }
        mNpces.Clear();
        DestroyArmyNpces();
    }

    public void DestroyArmyNpces()
    {
        if (ArmyManager != null)
        {
            ArmyManager.ClearAllNpces();
        }
    }

    /// <summary>
    /// Scale is uniform: an fScale of 0.5 gives (0.5, 0.5, 0.5). The NPC starts at the path's first
    /// raw waypoint and gets a random start frame. On a BehaveType 1 path the caller's
    /// rActions[nActionIndex] is overwritten with "Stand01". Returns null and logs when the path id
    /// is unknown.
    /// </summary>
    public MainCityTomNpc CreateNpc(float fScale, string rPathID, int nFps, float fSpeed, Vector3 rOffset, int nActionIndex, string rAtlasName, Action rAnimCompleted, params string[] rActions)
    {
        MainCityPath path = GetPath(rPathID);
        if (path == null)
        {
            Debug.LogFormat("Can not find path: {0}", rPathID);
            return null;
        }
        MainCityTomNpc mainCityTomNpc = new MainCityTomNpc(Color.white);
        mainCityTomNpc.AtlasName = rAtlasName.ToLower();
        mainCityTomNpc.Offset = rOffset;
        if (path.BehaveType == 1)
        {
            rActions[nActionIndex] = "Stand01";
        }
        mainCityTomNpc.SetStatus(Vector3.one * fScale, path.Positions[0], nFps, true, nActionIndex);
        AddSprite(mainCityTomNpc);
        mainCityTomNpc.Play(rActions);
        // Passing false and Vector3.zero means no extra end point is appended to the path.
        mainCityTomNpc.StartPathFinding(path, fSpeed, false, Vector3.zero, rOffset, rAnimCompleted);
        mainCityTomNpc.RandomFrame();
        mNpces.Add(mainCityTomNpc);
        return mainCityTomNpc;
    }

    /// <summary>
    /// Heroes are not registered with the sprite renderer; they are only path-started here and
    /// ticked through OnUpdate in Update.
    /// </summary>
    public MainCityTomHero CreateHero(WAnimationRoleHero rAnimHero, string rPathID, float fSpeed, Vector3 rOffset, Vector3 rRootOffset)
    {
        MainCityPath path = GetPath(rPathID);
        if (path == null)
        {
            Debug.LogFormat("Can not find path: {0}", rPathID);
            return null;
        }
        MainCityTomHero mainCityTomHero = new MainCityTomHero(rAnimHero);
        mainCityTomHero.StartPathFinding(path, fSpeed, rOffset, rRootOffset);
        mHeroes.Add(mainCityTomHero);
        return mainCityTomHero;
    }

    /// <summary>
    /// Identical to CreateNpc except that path finding is started with rPos as an appended final
    /// point.
    /// </summary>
    public MainCityTomNpc CreateNpc_Dynamic_Pos(float fScale, string rPathID, int nFps, float fSpeed, Vector3 rPos, Vector3 rOffset, int nActionIndex, string rAtlasName, Action rAnimCompleted, params string[] rActions)
    {
        MainCityPath path = GetPath(rPathID);
        if (path == null)
        {
            Debug.LogFormat("Can not find path: {0}", rPathID);
            return null;
        }
        MainCityTomNpc mainCityTomNpc = new MainCityTomNpc(Color.white);
        mainCityTomNpc.AtlasName = rAtlasName.ToLower();
        mainCityTomNpc.Offset = rOffset;
        if (path.BehaveType == 1)
        {
            rActions[nActionIndex] = "Stand01";
        }
        mainCityTomNpc.SetStatus(Vector3.one * fScale, path.Positions[0], nFps, true, nActionIndex);
        AddSprite(mainCityTomNpc);
        mainCityTomNpc.Play(rActions);
        mainCityTomNpc.StartPathFinding(path, fSpeed, true, rPos, rOffset, rAnimCompleted);
        mainCityTomNpc.RandomFrame();
        mNpces.Add(mainCityTomNpc);
        return mainCityTomNpc;
    }

    /// <summary>
    /// No path following: the NPC always stands at rPos, and rActions[nActionIndex] is overwritten
    /// with "Stand01". It is still added to mNpces, so Update ticks it and DestoryAllNpcs clears
    /// it.
    /// </summary>
    public MainCityTomNpc CreateNpc_NoPath(float fScale, Vector3 rPos, int nFps, float fSpeed, Vector3 rOffset, int nActionIndex, string rAtlasName, Action rAnimCompleted, params string[] rActions)
    {
        MainCityTomNpc mainCityTomNpc = new MainCityTomNpc(Color.white);
        mainCityTomNpc.AtlasName = rAtlasName.ToLower();
        mainCityTomNpc.Offset = rOffset;
        rActions[nActionIndex] = "Stand01";
        mainCityTomNpc.SetStatus(Vector3.one * fScale, rPos, nFps, true, nActionIndex);
        AddSprite(mainCityTomNpc);
        mainCityTomNpc.Play(rActions);
        mainCityTomNpc.RandomFrame();
        mNpces.Add(mainCityTomNpc);
        return mainCityTomNpc;
    }

    /// <summary>
    /// Does nothing when no ArmyManager is assigned; otherwise all arguments are forwarded to it
    /// unchanged.
    /// </summary>
    public void CreatArmyNpces(int nSoldierType, int nNpcAddNum, float fScale, int nFps, float fSpeed, string rAtlasName, Action rAnimCompleted, params string[] rActions)
    {
        if (ArmyManager == null)
        {
            return;
        }
        ArmyManager.AddNpc(nSoldierType, nNpcAddNum, fScale, nFps, fSpeed, rAtlasName, rAnimCompleted, rActions);
    }

    public int GetPathCount()
    {
        if (Paths == null)
        {
            return 0;
        }
        return Paths.Count;
    }

    /// <summary>
    /// Returns an empty string for a missing list or an index outside 0 to Count - 1.
    /// </summary>
    public string GetPathID(int nIndex)
    {
        if (Paths == null)
        {
            return string.Empty;
        }
        if (nIndex < 0 || nIndex >= Paths.Count)
        {
            return string.Empty;
        }
        return Paths[nIndex].PathID;
    }

    /// <summary>
    /// -1 means there is no path list or no path with that id, so callers can tell it apart from a
    /// real behaviour code.
    /// </summary>
    public int GetPathBehave(string rPathID)
    {
        if (Paths == null)
        {
            return -1;
        }
        MainCityPath mainCityPath = Paths.Find((MainCityPath rItem) => rItem.PathID.Equals(rPathID));
        if (mainCityPath == null)
        {
            return -1;
        }
        return mainCityPath.BehaveType;
    }

    public Vector3 GetCurrentArmyPosition(int nArmyType, int nCurCount)
    {
        if (ArmyManager == null)
        {
            return Vector3.zero;
        }
        return ArmyManager.GetCurrentPosition(nArmyType, nCurCount);
    }

    public int GetCurrentArmySoldierCount(int nArmyType)
    {
        if (ArmyManager == null)
        {
            return 0;
        }
        return ArmyManager.GetCurrentArmySoldierCount(nArmyType);
    }

    /// <summary>
    /// The entry is only queued; nothing spawns until PlayArmyNpcAnims runs.
    /// </summary>
    public void AddArmyAnimInfo(string rBuildPathID, int nSoldierType, Vector3 rLastPos, int nAddArmyCount, int nMaxQueueCount)
    {
        if (mArmyAnimInfos == null)
        {
            return;
        }
        ArmyAnimInfo item = new ArmyAnimInfo
        {
            BuildPathID = rBuildPathID,
            SoldierType = nSoldierType,
            LastPos = rLastPos,
            AddArmyCount = nAddArmyCount
        };
        mArmyAnimInfos.Add(item);
    }

    /// <summary>
    /// Example: queued entries (type 2, 30), (type 2, 90) and (type 1, 5) merge into type 2 with
    /// 100 soldiers (120 is capped) and type 1 with 5. Each group then starts its own
    /// dynamic-position sequence, and the queue is emptied. rActions must hold at least one
    /// element, because element 0 is replaced.
    /// </summary>
    public void PlayArmyNpcAnims(Vector2 rIntervalRange, float fScale, int nFps, float fSpeed, Vector3 rOffset, int nActionIndex, string rAtlasName, Action rAnimCompleted, params string[] rActions)
    {
        if (mArmyAnimInfos == null)
        {
            return;
        }
        List<ArmyAnimInfo> mergedInfos = new List<ArmyAnimInfo>();
        for (int i = 0; i < mArmyAnimInfos.Count; i++)
        {
            ArmyAnimInfo armyAnimInfo = mergedInfos.Find((ArmyAnimInfo rItem) => rItem.SoldierType == mArmyAnimInfos[i].SoldierType);
            if (armyAnimInfo != null)
            {
                armyAnimInfo.AddArmyCount += mArmyAnimInfos[i].AddArmyCount;
            }
            else
            {
                armyAnimInfo = new ArmyAnimInfo
                {
                    BuildPathID = mArmyAnimInfos[i].BuildPathID,
                    SoldierType = mArmyAnimInfos[i].SoldierType,
                    LastPos = mArmyAnimInfos[i].LastPos,
                    AddArmyCount = mArmyAnimInfos[i].AddArmyCount
                };
                mergedInfos.Add(armyAnimInfo);
            }
            // The cap is applied after every addition, so no group ever starts more than 100
            // spawns.
            if (armyAnimInfo.AddArmyCount > 100)
            {
                armyAnimInfo.AddArmyCount = 100;
            }
        }
        for (int j = 0; j < mergedInfos.Count; j++)
        {
            ArmyAnimInfo mergedInfo = mergedInfos[j];
            // A fresh copy per group keeps each soldier-name override out of the caller's array
            // and out of the other groups.
            List<string> typeActions = new List<string>(rActions);
            typeActions[0] = SOLDIER_TYPE[mergedInfo.SoldierType - 1];
            CreateNpcSequence_Dynamic_Pos(mergedInfo.AddArmyCount, rIntervalRange, fScale, mergedInfo.BuildPathID, nFps, fSpeed, mergedInfo.LastPos, rOffset, nActionIndex, rAtlasName, rAnimCompleted, typeActions.ToArray());
        }
        mArmyAnimInfos.Clear();
    }

    /// <summary>
    /// Only NPCs on BehaveType 4 paths are affected, and ResetPath acts only on those currently
    /// resting at the end of a leg.
    /// </summary>
    public void ResetAllPaths()
    {
        if (mNpces == null)
        {
            return;
        }
        for (int i = 0; i < mNpces.Count; i++)
        {
            if (mNpces[i] != null && mNpces[i].PathFinding != null && mNpces[i].PathFinding.BehaveType == 4)
            {
                mNpces[i].PathFinding.ResetPath();
            }
        }
    }
}
