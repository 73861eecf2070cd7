/*
 * Alternates a sunny particle object with a rain or snow object on a timer. Awake shows the sunny
 * effect and starts the timer. Update flips the state each time more than intervalTime seconds
 * have passed, Play restarts the cycle from a newly chosen state, and Stop hides both objects and
 * stops the flipping.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 主城天气管理
/// </summary>
[CustomLuaClass]
public class MainCityWeatherManager : MonoBehaviour {
    public Camera mainCamera;
    //下雨下雪的粒子
    public GameObject mainEffect;
    //晴天的粒子
    public GameObject sunnyEffect;
    //两个状态切换间隔
    public float intervalTime = 0;
    private float startTime;
    private bool isPlay = false;
    private bool isSunnyDay = false;
    // Use this for initialization
    void Awake () {
        if (mainEffect != null)
            mainEffect.SetActive(false);
        if (sunnyEffect != null)
            sunnyEffect.SetActive(true);
        isPlay = true;
        startTime = Time.time;
    }
	// Update is called once per frame
	void Update () {
        //播放切换
        if (isPlay == false)
            return;
        // With intervalTime 5, the state flips on the first frame past 5 s and the timer restarts
        // from that frame; with 0 it flips on almost every frame.
        if (Time.time - startTime > intervalTime)
        {
            startTime = Time.time;
            isSunnyDay = !isSunnyDay;
            SetSunnyDayActive(isSunnyDay);
            SetMainWeatherActive(!isSunnyDay);
        }
	}
    /// <summary>
    /// 播放天气状态
    /// </summary>
    public void Play()
    {
        isSunnyDay = TMathf.GetChance(0f);
        SetSunnyDayActive(isSunnyDay);
        SetMainWeatherActive(!isSunnyDay);
        isPlay = true;
        startTime = Time.time;
    }
    /// <summary>
    /// stop
    /// </summary>
    public void Stop()
    {
        SetSunnyDayActive(false);
        SetMainWeatherActive(false);
        isPlay = false;
    }
    /// <summary>
    /// Both setters ignore an unassigned effect, so either object may be left empty in the
    /// inspector.
    /// </summary>
    private void SetSunnyDayActive(bool bActive)
    {
        if (sunnyEffect == null)
            return;
        sunnyEffect.SetActive(bActive);
    }

    private void SetMainWeatherActive(bool bActive)
    {
        if (mainEffect == null)
            return;
        mainEffect.SetActive(bActive);
    }
}
