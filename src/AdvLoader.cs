/*
 * Loads assets through pooled, cancellable loader objects. A caller takes an instance with Get,
 * starts LoadPrefabScript or LoadIcon, and ends it with Kill, which returns the instance to the
 * pool. Every request goes through the private Load, which sends a CRequest to ResourcesLoader and
 * records the bundle in abName. A Kill that arrives while isLoading is true is deferred: the
 * completion handler runs Kill instead of the caller's callback. Icon loads try a bundle file in
 * the persistent data path first, then the shared icons bundle, then a bundle named after the
 * icon.
 */
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;
using Hugula.Loader;
using Hugula.Utils;
using System;
using SLua;
using System.IO;

public class AdvLoader
{

    public static Dictionary<UnityEngine.Object, int> loadedMap = new Dictionary<UnityEngine.Object, int>();

    /// <summary>
    /// Kill uses this to decide whether to decrement the bundle count; only the Icon case skips the
    /// decrement.
    /// </summary>
    enum AdvLoaderType
    {
        Normal,
        Icon_HotFix,
        Icon
    }

    /// <summary>
    /// The pool behind Get and Release; m_ActionOnRelease is passed as its release action and
    /// resets an instance through Dispose.
    /// </summary>
    private static ObjectPool<AdvLoader> pool = new ObjectPool<AdvLoader>(m_ActionOnGet, m_ActionOnRelease);

    private string m_assetName = string.Empty;
    private string abName = string.Empty;

    private bool isNeedKill = false;//是否需要被kill掉
    public bool isLoading = false;//正在加载

    /// <summary>
    /// Kept so that a deferred kill can still invoke it once loading finishes.
    /// </summary>
    private Action killCallBack;//killed的时候触发

    private AdvLoaderType type;

    private const string icons_abname = "icons";



    private Sprite loadedSprite;
    private Texture2D loadedTex;

    static void AddLoadedCount(UnityEngine.Object o)
    {
    }

    static void RemoveLoadedCount(UnityEngine.Object o)
    {
    }

    private static void m_ActionOnGet(AdvLoader ad)
    {
    }

    /// <summary>
    /// 回收时重置状态
    /// </summary>
    private static void m_ActionOnRelease(AdvLoader ad)
    {
        ad.Dispose();
    }

    /// <summary>
    /// 获取Advloader
    /// </summary>
    /// <returns></returns>
    public static AdvLoader Get()
    {
        return pool.Get(); ;
    }

    /// <summary>
    /// 释放AdvLoader
    /// </summary>
    public static void Release(AdvLoader toRelease)
    {
        pool.Release(toRelease);
    }

    /// <summary>
    /// 重置状态
    /// </summary>
    public void Dispose()
    {
        // Returns every field to its initial value, so a pooled instance brings no bundle name,
        // pending kill or asset reference into its next use.
        type = AdvLoaderType.Normal;
        abName = string.Empty;
        m_assetName = string.Empty;
        isNeedKill = false;
        isLoading = false;
        killCallBack = null;
        loadedSprite = null;
        loadedTex = null;
    }

    /// <summary>
    /// kill加载任务
    /// </summary>
    public void Kill(System.Action killCallBack)
    {
        // Nothing has been requested yet, so there is no count to undo; the callback is not
        // invoked and the instance stays out of the pool.
        if (string.IsNullOrEmpty(this.abName))
        {
            return;
        }

        this.killCallBack = killCallBack;
        if (!isLoading)
        {
            // Balances the CountMananger.Add that the Load handler made when the request ended.
            if (type != AdvLoaderType.Icon)
            {
                int count = CountMananger.Subtract(abName);
            }

            if (loadedSprite != null) RemoveLoadedCount(loadedSprite);
            if (loadedTex != null) RemoveLoadedCount(loadedTex);

            if (this.killCallBack != null) this.killCallBack();
            // Release comes last because it leads to Dispose, which clears abName and
            // killCallBack.
            Release(this);
        }
        else
        {
            // The request is still running; the handler in Load sees this flag and repeats Kill
            // when the request ends.
            isNeedKill = true;
        }
    }

    /// <summary>
    /// 加载脚本组件
    /// </summary>
    /// <param name="assetbundleName"></param>
    /// <param name="assetName"></param>
    /// <param name="callBack"></param>
    public void LoadPrefabScript<T>(string assetbundleName, string assetName, System.Action<T> callBack) where T : UnityEngine.Object
    {
        type = AdvLoaderType.Normal;
        m_assetName = assetName;
        // The callback gets null both when the prefab fails to load and when the prefab has no T
        // component.
        Load<UnityEngine.GameObject>(assetbundleName, assetName, (o) =>
        {
            if (o == null)
            { callBack(null); return; }
            var t = o.GetComponent<T>();
            callBack(t);
        });
    }

    /// <summary>
    /// 加载icon
    /// </summary>
    /// <param name="assetName"></param>
    /// <param name="callBack"></param>
    public void LoadIcon(string assetName, System.Action<Sprite, Texture2D> callBack)
    {

        // A bundle file for this icon under the persistent data path takes precedence over the
        // shared icons bundle.
        string hotfixName = CUtils.GetRightFileName(assetName + ".u3d");
        hotfixName = Path.Combine(CUtils.GetRealPersistentDataPath(), hotfixName);
        if (File.Exists(hotfixName))
        {
            type = AdvLoaderType.Icon_HotFix;
            LoadIconDirectly(assetName, callBack);
        }
        else
        {
            type = AdvLoaderType.Icon;
            string iname = CUtils.GetRightFileName(icons_abname + ".u3d");
            iname = CUtils.GetAssetBundleName(iname);
            // When the icons bundle is already cached, both assets are read synchronously and
            // callBack runs before LoadIcon returns.
            if (CacheManager.Contains(iname))
            {
                var cache = CacheManager.GetCache(iname);
                var s = cache.assetBundle.LoadAsset<Sprite>(assetName);
                // An icon that is missing from the shared bundle falls back to a bundle named
                // after the icon.
                if (s == null) { LoadIconDirectly(assetName, callBack); return; }
                loadedSprite = s;
                AddLoadedCount(s);

                // The optional companion texture carries the sprite's name plus "_alpha", for
                // example "shop" and "shop_alpha"; callBack gets null when it is absent.
                var tex = cache.assetBundle.LoadAsset<Texture2D>(assetName + "_alpha");
                if (tex != null)
                {
                    loadedTex = tex;
                    AddLoadedCount(tex);
                }
                callBack(s, tex);
            }
            else
            {
                Load<Sprite>(icons_abname, assetName, (s) =>
                {
                    if (s == null) { LoadIconDirectly(assetName, callBack); return; }
                    loadedSprite = s;
                    AddLoadedCount(s);

                    // The alpha texture is requested only after the sprite arrives, so the two
                    // loads run one after the other.
                    Load<Texture2D>(icons_abname, assetName + "_alpha", (tex) =>
                    {
                        if (tex != null)
                        {
                            loadedTex = tex;
                            AddLoadedCount(tex);
                        }
                        callBack(s, tex);
                    });

                });
            }
        }

    }


    //直接加载
    void LoadIconDirectly(string assetName, System.Action<Sprite, Texture2D> callBack)
    {
        // Setting Normal makes Kill decrement the count for this icon's own bundle.
        type = AdvLoaderType.Normal;
        // The bundle and the asset share the icon's name; every object is requested as one array
        // and sorted below.
        Load<UnityEngine.Object[]>(assetName, assetName, (objs) =>
        {
            Sprite s = null; Texture2D tex = null;
            if (objs != null)
            {
                for (int i = 0; i < objs.Length; i++)
                {
                    var o = objs[i];
                    // The last Sprite in the array wins; any other object whose name ends in
                    // "_alpha" is cast with as, which gives null if it is not a Texture2D.
                    if (o is Sprite)
                        s = o as Sprite;
                    else if (o.name.EndsWith("_alpha"))
                        tex = o as Texture2D;
                }
            }
            callBack(s, tex);
        });
    }

    void Load<T>(string assetbundleName, string assetName, System.Action<T> callBack)
    {
        // abName keeps only the most recent bundle, and Kill later decrements that one.
        string ab = CUtils.GetRightFileName(assetbundleName + ".u3d");
        this.abName = CUtils.GetAssetBundleName(ab);
        // Only the bare file name is sent, so "ui/icon.png" is requested as "icon".
        assetName = Path.GetFileNameWithoutExtension(assetName);
        var oldAssetName = m_assetName;
        var r = CRequest.Get();
        r.vUrl = ab;
        r.assetName = assetName;
        r.assetType = typeof(T);
        // One handler serves both OnComplete and OnEnd, so the same steps follow either outcome
        // the request reports.
        System.Action<CRequest> handler = (req) =>
        {
            // Each request that ends increments the count for its key; Kill balances it with
            // Subtract.
            int count = CountMananger.Add(req.keyHashCode);
            isLoading = false;
            // A kill requested during loading is carried out here instead of delivering the
            // result; isLoading is already false, so Kill takes its immediate path.
            if (isNeedKill)
            {
                isNeedKill = false;
                Kill(this.killCallBack);
            }
            else
            {
                callBack((T)req.data);
            }
        };
        r.OnComplete = handler;
        r.OnEnd = handler;
        // Set before LoadAsset so that a Kill arriving before the request ends is deferred rather
        // than releasing this instance early.
        isLoading = true;
        ResourcesLoader.LoadAsset(r);
    }


}
