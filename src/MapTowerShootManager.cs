/*
 * Plays periodic attack effects on the world map for registered fortresses, towers and marching
 * troops. Awake creates a fixed set of effect objects: one for the king city at kingCityPos, four
 * for fortresses and four for towers, plus a pool for troop hit effects. Update runs two
 * independent timers. Each time one reaches its interval, it starts a coroutine that moves the
 * effect objects onto the registered targets. Callers register and unregister targets through the
 * Add and Remove methods. RemoveAll stops every running coroutine and hides all effects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

/**
 * 箭塔射击管理器
 */
[SLua.CustomLuaClass]
public class MapTowerShootManager : MonoBehaviour {
    public GameObject fortressAttackPrefab;
    public GameObject kingCityUnderAttackPrefab;
    public GameObject towerAttackPrefab;
    public GameObject troopUnderAttackPrefab;
    /// <summary>
    /// Intervals and durations are seconds of scaled time, since Update adds Time.deltaTime and the
    /// coroutines use WaitForSeconds.
    /// </summary>
    public float fortressAttackInterval = 30f;
    public float fortressAttackDuration = 6f;
    public Vector3 kingCityPos = new Vector3(635, 0, 635);
    public float towerAttackInterval = 30f;
    public float towerAttackDuration = 6f;
    public float troopUnderAttackDuration = 1f;

    private float fortressAttackTime;
    private float towerAttackTime;
    private GameObject kingCityUnderAttackObj;
    private List<GameObject> fortresses = new List<GameObject>();
    private List<GameObject> towers = new List<GameObject>();
    private List<Marchingline> marchings = new List<Marchingline>();
    private List<GameObject> fortressAttackObjs = new List<GameObject>();
    private List<GameObject> towerAttackObjs = new List<GameObject>();
    /// <summary>
    /// Pooled objects are created inactive under this transform and destroyed when the pool
    /// discards them.
    /// </summary>
    private EasyObjectPool<GameObject> troopUnderAttackObjPools;

    private void Awake() {
        troopUnderAttackObjPools = new EasyObjectPool<GameObject>(
            () => {
                var obj = GameObject.Instantiate(troopUnderAttackPrefab);
                obj.transform.SetParent(transform, true);
                obj.SetActive(false);
                return obj;
            },
            (o) => {
                GameObject.Destroy(o);
            });

        kingCityUnderAttackObj = GameObject.Instantiate(kingCityUnderAttackPrefab);
        kingCityUnderAttackObj.transform.SetParent(transform, true);
        kingCityUnderAttackObj.transform.position = kingCityPos;
        kingCityUnderAttackObj.SetActive(false);

        // RemoveAll hides exactly four slots of each kind, matching these loops.
        for (int i = 0; i < 4; i++) {
            var attackObj = GameObject.Instantiate(fortressAttackPrefab);
            attackObj.transform.SetParent(transform, true);
            attackObj.SetActive(false);
            fortressAttackObjs.Add(attackObj);
        }

        for (int i = 0; i < 4; i++) {
            var attackObj = GameObject.Instantiate(towerAttackPrefab);
            attackObj.transform.SetParent(transform, true);
            attackObj.SetActive(false);
            towerAttackObjs.Add(attackObj);
        }
    }

    public void AddFortress(GameObject fortress) {
        // A fortress already listed is ignored, so each fortress fills at most one effect slot.
        if (fortresses.IndexOf(fortress) == -1) {
            fortresses.Add(fortress);
        }
    }

    public void RemoveForterss(GameObject fortress) {
        fortresses.Remove(fortress);
    }

    public void AddTower(GameObject tower, Marchingline marching) {
        // Duplicates are checked by marching line, not by tower, so one tower can be listed once
        // per marching line, and a null marching line is rejected.
        if (marchings.IndexOf(marching) == -1 && marching != null) {
            towers.Add(tower);
            marchings.Add(marching);
        }
    }

    public void RemoveTower(GameObject tower, Marchingline marching) {
        // The tower and the marching line are removed independently, each by its first match.
        towers.Remove(tower);
        marchings.Remove(marching);
    }

    public void RemoveAll() {
        // Stopping coroutines first keeps a running attack from showing effects again after they
        // are hidden here.
        StopAllCoroutines();
        towers.Clear();
        fortresses.Clear();
        marchings.Clear();
        for (int i = 0; i < 4; i++) {
            towerAttackObjs[i].gameObject.SetActive(false);
            fortressAttackObjs[i].gameObject.SetActive(false);
        }
        kingCityUnderAttackObj.gameObject.SetActive(false);
        troopUnderAttackObjPools.Clear();
    }

    private void Update() {
        fortressAttackTime += Time.deltaTime;
        towerAttackTime += Time.deltaTime;
        // The timer resets to zero instead of subtracting the interval, so any overshoot is
        // dropped.
        if (fortressAttackTime >= fortressAttackInterval) {
            fortressAttackTime = 0f;
            StartCoroutine(YieldFortressAttack());
        }
        if (towerAttackTime >= towerAttackInterval) {
            towerAttackTime = 0f;
            StartCoroutine(YieldTowerAttack());
        }
    }

    /// <summary>
    /// Fortress i uses effect slot i, so only the first four fortresses show the effect.
    /// </summary>
    IEnumerator YieldFortressAttack() {
        if (fortresses.Count > 0) {
            for (int i = 0; i < fortresses.Count && i < fortressAttackObjs.Count; i++) {
                // The slot is hidden and the coroutine waits to the end of the frame before
                // showing it again, so the effect restarts even if it is still active from the
                // last cycle.
                fortressAttackObjs[i].gameObject.SetActive(false);
                yield return new WaitForEndOfFrame();
                // The list may shrink or a fortress may be destroyed during the wait, so it is
                // checked again; a skipped slot stays hidden.
                if (i >= fortresses.Count || fortresses[i] == null) {
                    continue;
                }
                fortressAttackObjs[i].transform.position = fortresses[i].transform.position;
                fortressAttackObjs[i].gameObject.SetActive(true);
            }
            // Fortress effects stay on until the next cycle hides them; after the duration, the
            // king city effect is switched off and, a frame later, back on.
            yield return new WaitForSeconds(fortressAttackDuration);
            kingCityUnderAttackObj.SetActive(false);
            yield return new WaitForEndOfFrame();
            kingCityUnderAttackObj.SetActive(true);
        }
    }

    IEnumerator YieldTowerAttack() {
        if (towers.Count > 0) {
            // A pooled list records towers already handled this cycle, so a tower registered with
            // several marching lines gets one effect.
            var allTowers = Hugula.Utils.ListPool<GameObject>.Get();
            int index = 0;
            // index counts filled slots separately from i, so at most four distinct towers are
            // shown, and a tower found null after the wait does not use up a slot.
            for (int i = 0; i < towers.Count && index < towerAttackObjs.Count; i++) {
                if (allTowers.IndexOf(towers[i]) == -1) {
                    allTowers.Add(towers[i]);
                } else {
                    continue;
                }
                towerAttackObjs[index].gameObject.SetActive(false);
                yield return new WaitForEndOfFrame();
                if (i >= towers.Count || towers[i] == null) {
                    continue;
                }
                towerAttackObjs[index].transform.position = towers[i].transform.position;
                towerAttackObjs[index].gameObject.SetActive(true);
                index++;
            }
            Hugula.Utils.ListPool<GameObject>.Release(allTowers);
            yield return new WaitForSeconds(towerAttackDuration);
            // After the duration, each registered marching line gets a short hit effect at its
            // current3D position.
            for (int i = 0; i < marchings.Count; i++) {
                StartCoroutine(YieldShowMarchingUnderAttack(marchings[i].current3D));
            }
        }
    }

    IEnumerator YieldShowMarchingUnderAttack(Vector3 pos) {
        // Each hit effect comes from the pool, is shown for troopUnderAttackDuration seconds, then
        // is hidden and returned.
        var o = troopUnderAttackObjPools.Get();
        o.transform.position = pos;
        o.gameObject.SetActive(true);
        yield return new WaitForSeconds(troopUnderAttackDuration);
        o.gameObject.SetActive(false);
        troopUnderAttackObjPools.PushBack(o);
    }
}
