/*
 * Switches scene fog on with this component's settings when it is enabled and off when it is
 * disabled. ApplyFog writes the colour, mode and distances to RenderSettings even when it turns
 * fog off. SetFog does the reverse: it copies the current RenderSettings into the fields, so a
 * later ApplyFog restores them.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class MainCityFogManager : MonoBehaviour
{
    public Color FogColor;

    public FogMode FogMode;

    public float FogStart;

    public float FogEnd;

    #region MonoBehaviour
    void OnEnable()
    {
        ApplyFog(true);
    }

    void OnDisable()
    {
        ApplyFog(false);
    }
    #endregion

    public void ApplyFog(bool bActive)
    {
        RenderSettings.fog = bActive;
        RenderSettings.fogColor = FogColor;
        RenderSettings.fogMode = FogMode;
        RenderSettings.fogStartDistance = FogStart;
        RenderSettings.fogEndDistance = FogEnd;
    }

    public void SetFog()
    {
        FogColor = RenderSettings.fogColor;
        FogMode = RenderSettings.fogMode;
        FogStart = RenderSettings.fogStartDistance;
        FogEnd = RenderSettings.fogEndDistance;
    }
}
