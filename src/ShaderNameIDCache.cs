/*
 * Turns shader property names into int ids once, when the class is first initialized, so code can
 * set material properties by id instead of looking up the string each time.
 */
using UnityEngine;

/// <summary>
/// Shader property ids, looked up once.
/// </summary>
public static class ShaderNameIDCache
{
    public static readonly int _MainTex = Shader.PropertyToID("_MainTex");
    public static readonly int _AlphaTex = Shader.PropertyToID("_AlphaTex");
    public static readonly int _Tex1 = Shader.PropertyToID("_Tex1");
    public static readonly int _AlphaTex1 = Shader.PropertyToID("_AlphaTex1");
    public static readonly int _Lut = Shader.PropertyToID("_Lut");
    public static readonly int _Color = Shader.PropertyToID("_Color");
    public static readonly int _TintColor = Shader.PropertyToID("_TintColor");
    public static readonly int _LightMapColor = Shader.PropertyToID("_LightMapColor");
    public static readonly int _Alpha = Shader.PropertyToID("_Alpha");
    public static readonly int _Power = Shader.PropertyToID("_Power");
    public static readonly int _Speed = Shader.PropertyToID("_Speed");
    public static readonly int _Gap = Shader.PropertyToID("_Gap");
    public static readonly int _ClipRect = Shader.PropertyToID("_ClipRect");
    /// <summary>
    /// The string passed is the exact property name, so delta has no leading underscore and must
    /// match the name used in the shader.
    /// </summary>
    public static readonly int delta = Shader.PropertyToID("delta");
}
