/*
 * Runs a singleton weather cycle for the world map. Update holds each state for a set time, then
 * re-rolls isToRain every frame from TMathf.GetChance; a change ramps rainPower between 0 and 1 at
 * one unit per second. While isRain is true, UpdatePos turns rain, splash, snow or dust on
 * according to the area at cf's local position and scales their shader power by area level and
 * rainPower. The Fade coroutines interpolate a material float over time.
 */
using UnityEngine;
using System.Collections;

public class WeatherManager : MonoBehaviour {

    /// <summary>
    /// Set in Awake and cleared in OnDestroy.
    /// </summary>
    public static WeatherManager instance;

    enum WeatherType
    {
        RainSnow,
        Normal
    }
    public GameObject cf;
    public GameObject snow;
    public GameObject rain;
    public GameObject rainSplash;
    public ParticleSystem dust;

    public GameObject jintouflare;
    ParticleSystemPlayer _jintouflare;

    /// <summary>
    /// Shared materials, so each change here reaches every renderer that uses them.
    /// </summary>
    Material snowMat;
    Material rainMat;
    Material rainSplashMat;
    Material dustMat;

    Coroutine snowFadec;
    Coroutine rainFadec;
    Coroutine rainSplashFadec;

    float startTime = 0;
    bool isRain = false;
    bool isToRain = false;
    float rainPower = 0;

	// Use this for initialization
	void Awake () {
        instance = this;
        snowMat = snow.GetComponent<MeshRenderer>().sharedMaterial;
        rainMat = rain.GetComponent<MeshRenderer>().sharedMaterial;
        rainSplashMat = rainSplash.GetComponent<MeshRenderer>().sharedMaterial;
        dustMat = dust.GetComponent<Renderer>().sharedMaterial;
        ShaderRefresh.RefeshMat(snowMat);
        ShaderRefresh.RefeshMat(rainMat);
        ShaderRefresh.RefeshMat(rainSplashMat);
        ShaderRefresh.RefeshMat(dustMat);
        snow.gameObject.SetActive(false);
        rain.gameObject.SetActive(false);
        dust.gameObject.SetActive(false);

        // The flare instance is parented to the main camera with its local transform kept, so it
        // follows the view.
        _jintouflare = GameObject.Instantiate<GameObject>(jintouflare).GetComponent<ParticleSystemPlayer>();
        _jintouflare.transform.SetParent(Camera.main.transform, false);
    }

    void OnDestroy()
    {
        instance = null;
    }

	void Start () {
        // startTime stays 0, so the first roll comes once Time.time reaches 50.
        isRain = false;
        rainPower = 0;
	}

    void Update()
    {
        // A pending change moves rainPower one unit per second; isRain flips only once the ramp
        // reaches 0 or 1, and startTime restarts the hold then. The flare is shown during the ramp
        // down and hidden during the ramp up.
        if (isRain != isToRain)
        {
            if (isRain)
            {
                rainPower -= Time.deltaTime;
                _jintouflare.Show();
                if (rainPower <= 0f)
                {
                    rainPower = 0f;
                    startTime = Time.time;
                    isRain = false;
                }
            }
            else
            {
                rainPower += Time.deltaTime;
                _jintouflare.Hide();
                if (rainPower >= 1f)
                {
                    rainPower = 1f;
                    startTime = Time.time;
                    isRain = true;
                }
            }
        }else{
            // Hold time before re-rolling: 50 seconds when clear, 30 when raining; past it,
            // isToRain is rolled again every frame until it differs.
            float time = 50f;
            if (isRain)
            {
                time = 30;
            }
            if(Time.time-startTime>=time)
            {
                isToRain = TMathf.GetChance(0.15f);
            }
        }
        // Effects follow rainPower only while isRain is true, which includes the ramp down; during
        // the ramp up rain and dust stay off.
        if (isRain)
        {
            UpdatePos(cf.transform.localPosition);
        }
        else
        {
            if (rain)
                rain.SetActive(false);
            if (dust)
                dust.gameObject.SetActive(false);
        }
    }

    public void UpdatePos(Vector3 pos)
    {

        int areaType = WorldMap.GetAreaInfo(pos);//0云 1沙漠 2海 3雪山 
        int lv = WorldMap.GetAreaLevel(pos);
        // Power scales with area level out of 7 and with rainPower. Example: level 3 at full power
        // gives rain 3/7, about 0.43, and splash 1.5 times that, about 0.64.
        float maxLv = 7;
        if (areaType == 0 || areaType == 2)
        {
            if (rainPower > 0)
            {
                if (rain)
                    rain.SetActive(true);
                if (rainMat)
                    rainMat.SetFloat(ShaderNameIDCache._Power, 1f * lv / maxLv * rainPower);
                if (rainSplashMat)
                    rainSplashMat.SetFloat(ShaderNameIDCache._Power, 1.5f * lv / maxLv * rainPower);
            }
            else
            {
                if (rain)
                    rain.SetActive(false);
                if (rainMat)
                    rainMat.SetFloat(ShaderNameIDCache._Power, 0);
                if (rainSplashMat)
                    rainSplashMat.SetFloat(ShaderNameIDCache._Power, 0);
            }
        }
        else
        {
            if (rain)
                rain.SetActive(false);
            if (rainMat)
                rainMat.SetFloat(ShaderNameIDCache._Power, 0);
            if (rainSplashMat)
                rainSplashMat.SetFloat(ShaderNameIDCache._Power, 0);
        }
        if (areaType == 3)
        {
            if (rainPower > 0)
            {
                if (snow)
                    snow.gameObject.SetActive(true);
                if (snowMat)
                    snowMat.SetFloat(ShaderNameIDCache._Power, 1f * lv / maxLv * rainPower);
            }
            else
            {
                if (snow)
                    snow.gameObject.SetActive(false);
                if (snowMat)
                    snowMat.SetFloat(ShaderNameIDCache._Power, 0);
            }
        }
        else
        {
            if (snow)
                snow.gameObject.SetActive(false);
            if (snowMat)
                snowMat.SetFloat(ShaderNameIDCache._Power, 0);
        }

        // Dust needs area type 1 with a level above 0; its colour, alpha included, is white scaled
        // by the same factor.
        if (areaType == 1 && lv > 0 && rainPower > 0)
        {
            if (dust)
                dust.gameObject.SetActive(true);
            if (dustMat)
                dustMat.SetColor(ShaderNameIDCache._Color, Color.white * lv / maxLv * rainPower);
        }
        else
        {
            if (dust)
                dust.gameObject.SetActive(false);
        }
    }

    private void FadeInRain(float duration)
    {
        // rainFadec and rainSplashFadec are started and stopped together, so checking one covers
        // both.
        if (rainFadec != null)
        {
            StopCoroutine(rainFadec);
            StopCoroutine(rainSplashFadec);
        }
        rainFadec = StartCoroutine(Fade(rain, rainMat, ShaderNameIDCache._Power, rainMat.GetFloat(ShaderNameIDCache._Power), 1f, duration, true));
        rainSplashFadec = StartCoroutine(Fade(rainSplash, rainSplashMat, ShaderNameIDCache._Power, rainSplashMat.GetFloat(ShaderNameIDCache._Power), 1.5f, duration, true));
    }

    private void FadeOutRain(float duration)
    {
        if (rainFadec != null)
        {
            StopCoroutine(rainFadec);
            StopCoroutine(rainSplashFadec);
        }
        rainFadec = StartCoroutine(Fade(rain, rainMat, ShaderNameIDCache._Power, rainMat.GetFloat(ShaderNameIDCache._Power), 0f, duration, false));
        rainSplashFadec = StartCoroutine(Fade(rainSplash, rainSplashMat, ShaderNameIDCache._Power, rainSplashMat.GetFloat(ShaderNameIDCache._Power), 0f, duration, true));
    }

    private void FadeInSnow(float duration)
    {
        if (snowFadec != null)
        {
            StopCoroutine(snowFadec);
        }
        snowFadec = StartCoroutine(Fade(snow, snowMat, ShaderNameIDCache._Power, snowMat.GetFloat(ShaderNameIDCache._Power), 1f, duration, true));
    }

    private void FadeOutSnow(float duration)
    {
        if (snowFadec != null)
        {
            StopCoroutine(snowFadec);
        }
        snowFadec = StartCoroutine(Fade(snow, snowMat, ShaderNameIDCache._Power, snowMat.GetFloat(ShaderNameIDCache._Power), 0f, duration, false));
    }

    /// <summary>
    /// Linear from to to: v = to - (to - from) * remaining / total. Example: 0 to 1 over 2 s, after
    /// 0.5 s remaining is 1.5 and v is 0.25. A duration of 0 or less skips the loop, leaving the
    /// float unset and only applying activeEnd.
    /// </summary>
    System.Collections.IEnumerator Fade(GameObject obj, Material mat,int key, float from,float to,float duration,bool activeEnd)
    {
        obj.SetActive(true);
        var total = duration;
        while (duration>0)
        {
            duration-=Time.deltaTime;
            var v = to - (to - from) * duration / total;
            mat.SetFloat(key, v);
            // Steps once per frame, after rendering.
            yield return new WaitForEndOfFrame();
        }
        obj.SetActive(activeEnd);
    }
}
