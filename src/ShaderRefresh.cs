using UnityEngine;

/// <summary>
/// A material loaded from an asset bundle keeps the shader built into the bundle; this binds it
/// to the shader of the same name that the running player holds.
/// </summary>
public static class ShaderRefresh
{
    public static void RefeshMat(Material mat)
    {
        if (mat == null || mat.shader == null)
            return;
        mat.shader = Shader.Find(mat.shader.name);
    }
}
