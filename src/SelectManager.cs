using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// Shows a selection effect on the selected objects of the map. Each selection is a copy of
/// selectEffectPrefab under its object, scaled and tinted as asked; the colour tween multiplies
/// every tint, so all selections pulse together.
/// </summary>
[CustomLuaClass]
public class SelectManager : ColorAnimation
{
    public GameObject selectEffectPrefab;

    Dictionary<GameObject, GameObject> effects = new Dictionary<GameObject, GameObject>();
    Dictionary<GameObject, Color> colors = new Dictionary<GameObject, Color>();
    Color tint = Color.white;

    /// <summary>
    /// Selecting an object again replaces its effect.
    /// </summary>
    public void AddSelect(GameObject target, Color color, Vector3 scale)
    {
        RemoveSelect(target);
        GameObject effect = GameObject.Instantiate<GameObject>(selectEffectPrefab);
        effect.transform.SetParent(target.transform, false);
        effect.transform.localScale = scale;
        effects.Add(target, effect);
        colors.Add(target, color);
        SetColor(effect, color * tint);
    }

    public void RemoveSelect(GameObject target)
    {
        GameObject effect;
        if (effects.TryGetValue(target, out effect))
        {
            GameObject.Destroy(effect);
            effects.Remove(target);
            colors.Remove(target);
        }
    }

    protected override void TweenPlayIntervarl(float value)
    {
        tint = Color.Lerp(from, to, value);
        foreach (var item in effects)
        {
            SetColor(item.Value, colors[item.Key] * tint);
        }
    }

    static void SetColor(GameObject effect, Color color)
    {
        Renderer[] renderers = effect.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            renderers[i].material.color = color;
        }
    }
}
