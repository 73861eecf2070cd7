/*
 * Maps hero action events to particle effects. All effects start hidden, and each item whose
 * event_action matches is shown, scaled to the current size and played once after its delay.
 */
using UnityEngine;

public class BattleHeroEffectManager : MonoBehaviour
{
    public BattleHeroEffectItem[] items;
    public float rootScaleOrg = 1.5f;

    void Awake()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].relativeEffect.gameObject.SetActive(false);
        }
    }

    public void ReceiveHeroActionEvent(HeroActionDefine action)
    {
        for (int i = 0; i < items.Length; i++)
        {
            // Several items may share an action, and each match plays.
            if (items[i].event_action == action)
            {
                PlayItem(items[i]);
            }
        }
    }

    void PlayItem(BattleHeroEffectItem item)
    {
        item.relativeEffect.gameObject.SetActive(true);
        // The scale is relative to rootScaleOrg; a lossy x scale of 3 with the default 1.5 gives
        // 2.
        float s = (transform.lossyScale.x) / (rootScaleOrg);
        item.relativeEffect.Scale(s);
        item.relativeEffect.PlayOnce(item.delay);
    }
}

[System.Serializable]
public class BattleHeroEffectItem
{
    public HeroActionDefine event_action;
    public ParticleSystemPlayer relativeEffect;
    public float delay;
}
