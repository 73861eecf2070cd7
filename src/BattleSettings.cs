using UnityEngine;

/// <summary>
/// The battle scene's tuning, read by the roles through ins, which is set in Awake and cleared in
/// OnDestroy. root, logData and soldierRenderer are set by BattleEntry.Play for the battle being
/// played. soldierSettings is indexed by kind; heroSettings by camp plus kind / 2.
/// </summary>
public class BattleSettings : MonoBehaviour
{
    public static BattleSettings ins;
    public static Transform root;
    public static BattleLogData logData;
    public static TomRenderer soldierRenderer;

    public BattleSoldierSetting[] soldierSettings;
    public BattleSoldierSetting[] heroSettings;
    public float scale = 1;
    public Vector2 deathDelayTime;
    public float deathAlphaSpeed = 2;
    public float joinTime;
    public float joinSpeed;
    public float soldierEffectRunLastTime;

    void Awake()
    {
        ins = this;
    }

    void OnDestroy()
    {
        ins = null;
    }
}
