/*
 * Keeps one _MEBInnerRenderer per atlas, keyed by the atlas instance ID and created on demand.
 * MapEnvBuildRenderer calls AddSprite on enable, RemoveSprite on disable and UpdateSprite after
 * changes. When the last sprite leaves, the renderer's object is destroyed and its entry dropped.
 * SetRendererLayers moves the batch objects that are still on the Default layer.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 管理
/// </summary>
[SLua.CustomLuaClass]
public class _MEBManager
{
    static Dictionary<int, _MEBInnerRenderer> map = new Dictionary<int, _MEBInnerRenderer>();

    public static _MEBInnerRenderer CreateOne(Atlas atlas)
    {
        _MEBInnerRenderer innerRender;
        int key = atlas.GetInstanceID();
        // A destroyed renderer compares equal to null under Unity's equality, so its stale entry
        // is dropped and a fresh renderer is built below.
        if (map.ContainsKey(key) && map[key] == null)
        {
            map.Remove(key);
        }
        if (map.ContainsKey(key))
        {
            innerRender = map[key];
        }
        else
        {
            var go = new GameObject("Dynamic_MEBInnerRenderer_" + key);
            innerRender = go.AddComponent<_MEBInnerRenderer>();
            innerRender.key = key;
            innerRender.Init(atlas);
            map.Add(key, innerRender);
        }
        return innerRender;
    }

    public static void AddSprite(MapEnvBuildRenderer sprite)
    {
        var innerRender = CreateOne(sprite.atlas);
        innerRender.AddSprite(sprite);
    }

    public static void RemoveSprite(MapEnvBuildRenderer sprite)
    {
        _MEBInnerRenderer innerRender = null;
        // A sprite without an atlas was never batched, so there is nothing to remove.
        if(sprite.atlas == null)
            return;
        int key = sprite.atlas.GetInstanceID();
        if (map.ContainsKey(key))
        {
            innerRender = map[key];
        }
        if (innerRender == null)
        {
            return;
        }
        innerRender.RemoveSprite(sprite);
        if (innerRender.children.Count == 0)
        {
            // Destroy runs later in the frame, so by the time the renderer's OnDestroy calls
            // ClearRender the key is already gone.
            GameObject.Destroy(innerRender.gameObject);
            map.Remove(key);
        }
    }

    public static void UpdateSprite(MapEnvBuildRenderer sprite)
    {
        if(sprite.atlas ==null)
        {
            Debug.LogWarning("atlas missing " + sprite.gameObject.name);
            return;
        }
        // If no renderer exists yet for this atlas, CreateOne makes an empty one just to carry the
        // rebuild flag.
        var innerRender = CreateOne(sprite.atlas);
        innerRender.markRebuild = true;
    }

    public static void ClearRender(int key)
    {
        _MEBInnerRenderer innerRender = null;
        if (map.ContainsKey(key))
        {
            innerRender = map[key];
        }
        // Only an empty renderer is destroyed; one that still has children is kept.
        if (innerRender != null && innerRender.children.Count == 0)
        {
            GameObject.Destroy(innerRender.gameObject);
            map.Remove(key);
        }
    }

    /// <summary>
    /// 设置地图渲染分层
    /// </summary>
    /// <param name="rLayerName">层名</param>
    public static void SetRendererLayers(string rLayerName)
    {
        if (map == null)
        {
            return;
        }
        foreach (var g in map)
        {
            var o = g.Value;
            if (o == null || o.gameObject == null)
            {
                continue;
            }
        // Only objects on Default are moved, so a layer applied once stays in place, and passing
        // "Default" changes nothing.
        if(o.gameObject.layer == LayerMask.NameToLayer("Default") && rLayerName.Equals("Default")==false)
        {o.gameObject.layer = LayerMask.NameToLayer(rLayerName);}
        }
    }
}
