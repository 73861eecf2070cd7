/*
 * Pools two projectile kinds and flies them along a ballistic arc. ShootOnce takes an object from
 * the arrow pool for kind 0 or the fire pool for kind 1, and ignores other kinds. YieldShoot then
 * places the object, moves it toward the target at a constant speed while simulating gravity for
 * the given time, and returns it to its pool. The static instance is set in Awake and OnEnable and
 * cleared in OnDestroy, and disabling clears both pools.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AIBattleBulletManager : MonoBehaviour
{
    /// <summary>
    /// Reached by roles that fire projectiles; it is null after this component is destroyed.
    /// </summary>
    public static AIBattleBulletManager instance;

    public GameObject arrowPrefab;
    public GameObject firePrefab;

    EasyObjectPool<GameObject> pool;
    EasyObjectPool<GameObject> poolFire;

    public Material[] mats;

    void Awake()
    {
        instance = this;
        pool = new EasyObjectPool<GameObject>(
            new EasyObjectPool<GameObject>.OPCreateDelegate(CreateOne),
            new EasyObjectPool<GameObject>.OPClearDelegate(DisposeOne));
        poolFire = new EasyObjectPool<GameObject>(
            new EasyObjectPool<GameObject>.OPCreateDelegate(CreateFire),
            new EasyObjectPool<GameObject>.OPClearDelegate(DisposeOne));
    }

    void OnDestroy()
    {
        instance = null;
    }

    void OnEnable()
    {
        instance = this;
    }

    void OnDisable()
    {
        pool.Clear();
        poolFire.Clear();
    }

    void DisposeOne(GameObject o)
    {
        Destroy(o);
    }

    GameObject CreateOne()
    {
        GameObject o = Hugula.Utils.LuaHelper.Instantiate(arrowPrefab);
        o.transform.parent = transform;
        // Pooled objects are created inactive under this manager and are activated only after
        // YieldShoot has placed them.
        o.gameObject.SetActive(false);
        return o;
    }

    GameObject CreateFire()
    {
        GameObject o = Hugula.Utils.LuaHelper.Instantiate(firePrefab);
        o.transform.parent = transform;
        o.gameObject.SetActive(false);
        return o;
    }

    public void ShootOnce(Vector3 from, Vector3 to, float time, int kind, int color)
    {
        if (kind == 0)
        {
            GameObject go = pool.Get();
            // The color argument is not passed on; only kind picks the pool and the behaviour.
            StartCoroutine(YieldShoot(go, from, to, time, pool, kind));
        }
        else if (kind == 1)
        {
            GameObject go = poolFire.Get();
            StartCoroutine(YieldShoot(go, from, to, time, poolFire, kind));
        }
    }

    IEnumerator YieldShoot(GameObject o, Vector3 from, Vector3 to, float time, EasyObjectPool<GameObject> pool, int kind)
    {
        Transform t = o.transform;
        t.position = from;
        yield return new WaitForEndOfFrame();
        // Activation waits until the end of the frame in which the object was moved to from.
        o.gameObject.SetActive(true);

        float distance = Vector3.Distance(from, to);
        // The speed is chosen so the straight-line motion covers from-to in exactly time seconds;
        // dir includes any height difference.
        float speed = distance / time;

        // Both bounds are ints, so the integer overload returns 10 to 14.
        float g = UnityEngine.Random.Range(10, 15);
        // The launch velocity is set so vertical speed reaches zero at mid-flight and the arc
        // returns to the straight line at time. Example: time 1.5 and g 12 give speedY 9, with an
        // apex 3.375 units above the line after 0.75 s.
        float speedY = g * time / 2;

        Vector3 dir = to - from;
        dir.Normalize();
        while (true)
        {
            t.position += dir * speed * Time.deltaTime + new Vector3(0, 1, 0) * speedY * Time.deltaTime;
            speedY -= Time.deltaTime * g;

            time -= Time.deltaTime;
            // The last frame may overshoot slightly, because the step uses the full deltaTime.
            if (time <= 0)
            {
                break;
            }
            yield return new WaitForEndOfFrame();
        }


        if (kind == 1)
        {
            // Kind 1 objects must have a child named baozha with a ParticleSystemPlayer; the
            // object stays active 0.5 s longer so the effect can play.
            ParticleSystemPlayer player = o.transform.Find("baozha").GetComponent<ParticleSystemPlayer>();
            player.PlayOnce(0f);
            yield return new WaitForSeconds(0.5f);
        }

        o.SetActive(false);
        // The object returns to the pool that was passed in, which is the one it was taken from in
        // ShootOnce.
        pool.PushBack(o);
    }
}
