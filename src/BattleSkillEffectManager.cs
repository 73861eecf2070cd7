using UnityEngine;
using System.Collections;

/// <summary>
/// Singleton set in Awake and cleared in OnDestroy. Each soldier skill gets a copy of
/// soldierSkillPrefab that follows the soldier for showTime seconds.
/// </summary>
public class BattleSkillEffectManager : MonoBehaviour
{
    public static BattleSkillEffectManager instance;

    public GameObject soldierSkillPrefab;
    public float showTime = 1;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    public void AddSoldierSkill(BattleSoldier soldier)
    {
        GameObject o = Instantiate(soldierSkillPrefab);
        o.transform.SetParent(transform);
        ParticleSystemPlayer player = o.GetComponent<ParticleSystemPlayer>();
        player.PlayOnce(0f);
        StartCoroutine(YieldFollow(o, soldier));
    }

    IEnumerator YieldFollow(GameObject o, BattleSoldier soldier)
    {
        float time = 0;
        while (time < showTime)
        {
            o.transform.position = soldier.position;
            time += Time.deltaTime;
            yield return null;
        }
        Destroy(o);
    }
}
