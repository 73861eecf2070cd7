using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draws animated sprites of any atlas. Each atlas gets its own child TomRenderer, made for the
/// atlas's first sprite (the renderer loads the atlas) and released after its last one leaves.
/// </summary>
public class DynamicTomRenderer : MonoBehaviour
{
    public Camera renderCamera;
    public int sortOrder = 0;
    public Vector3 bounds = new Vector3(1280, 100, 1280);

    Dictionary<string, TomRenderer> renderers = new Dictionary<string, TomRenderer>();

    public void AddAnimationSprite(string atlasName, TomAnimationSprite sprite)
    {
        TomRenderer r;
        if (!renderers.TryGetValue(atlasName, out r))
        {
            GameObject go = new GameObject(atlasName);
            go.transform.SetParent(transform, false);
            go.layer = gameObject.layer;
            r = go.AddComponent<TomRenderer>();
            r.CreateWithDynamic(this, renderCamera, sortOrder, atlasName, bounds);
            renderers.Add(atlasName, r);
        }
        r.AddChild(sprite);
    }

    /// <summary>
    /// A sprite that is on no renderer (never added, or removed already) is ignored.
    /// </summary>
    public void RemoveAnimationSprite(TomAnimationSprite sprite)
    {
        TomRenderer r = sprite.parentRenderer;
        if (r == null || !r.RemoveChild(sprite))
        {
            return;
        }
        sprite.parentRenderer = null;
        if (r.children.Count == 0)
        {
            renderers.Remove(r.dynamicAtlasName);
            r.ClearDynamicRenderer();
        }
    }
}
