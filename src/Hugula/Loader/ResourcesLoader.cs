using System;
using System.Collections.Generic;
using System.Linq;
using Hugula.Utils;
using UnityEngine;
using SLua;

namespace Hugula.Loader
{
    /// <summary>
    /// Loads assets from asset bundles and runs web requests. Requests finish in the frame loop,
    /// never before the call returns: each frame the waiting loads run, higher priority first,
    /// and finished web requests report back.
    /// A bundle is looked for under the persistent data path (hot fixes) first, then in the
    /// unpacked streaming assets, then in the streaming assets; with no bundle the asset comes
    /// from Resources. A bundle whose content cannot be read gives a blank stand-in for a sprite,
    /// texture or prefab. Anything else not found ends the request through OnEnd.
    /// </summary>
    [CustomLuaClass]
    public class ResourcesLoader : MonoBehaviour
    {
        private static ResourcesLoader instance;

        private static List<CRequest> waiting = new List<CRequest>();

        private static List<KeyValuePair<CRequest, WWW>> webLoads = new List<KeyValuePair<CRequest, WWW>>();

        public static void LoadAsset(CRequest req)
        {
            CheckInstance();
            waiting.Add(req);
        }

        public static void LoadAsset(string abName, string assetName, Type assetType, Action<CRequest> onComplete, Action<CRequest> onEnd, int priority)
        {
            CRequest req = CRequest.Get();
            req.vUrl = abName;
            req.assetName = assetName;
            req.assetType = assetType;
            req.OnComplete = onComplete;
            req.OnEnd = onEnd;
            req.priority = priority;
            LoadAsset(req);
        }

        /// <summary>
        /// Loads every request of the group at the group's priority.
        /// </summary>
        public static void LoadGroupAsset(BundleGroundQueue group)
        {
            for (int i = 0; i < group.requests.Count; i++)
            {
                group.requests[i].priority = group.priority;
                LoadAsset(group.requests[i]);
            }
        }

        /// <summary>
        /// Fetches vUrl, as a POST of head when head is a WWWForm. data gets the text received.
        /// When HttpDns.GetHttpDsnIp is set, the host is first resolved through it.
        /// </summary>
        public static void UnityWebRequest(CRequest req)
        {
            CheckInstance();
            if (HttpDns.GetHttpDsnIp != null)
            {
                HttpDns.GetHttpDsnIp(new Uri(req.vUrl).Host, (host, ip) =>
                {
                    UriBuilder url = new UriBuilder(req.vUrl);
                    url.Host = ip;
                    StartWebLoad(req, url.Uri.AbsoluteUri);
                });
            }
            else
            {
                StartWebLoad(req, req.vUrl);
            }
        }

        private static void StartWebLoad(CRequest req, string url)
        {
            webLoads.Add(new KeyValuePair<CRequest, WWW>(req, new WWW(url, req.head as WWWForm)));
        }

        private static void CheckInstance()
        {
            if (instance == null)
            {
                GameObject go = new GameObject("ResourcesLoader");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<ResourcesLoader>();
            }
        }

        void Update()
        {
            // Loads asked for by the callbacks below wait for the next frame.
            CRequest[] loads = waiting.OrderByDescending(r => r.priority).ToArray();
            waiting.Clear();
            for (int i = 0; i < loads.Length; i++)
                Load(loads[i]);

            KeyValuePair<CRequest, WWW>[] done = webLoads.Where(kv => kv.Value.isDone).ToArray();
            webLoads.RemoveAll(kv => kv.Value.isDone);
            for (int i = 0; i < done.Length; i++)
            {
                WWW www = done[i].Value;
                if (www.error == null)
                    done[i].Key.data = www.text;
                End(done[i].Key, www.error == null);
                www.Dispose();
            }

            ABDelayUnloadManager.Update();
        }

        /// <summary>
        /// The loader's state goes with it: pending requests are dropped and the bundles unloaded.
        /// </summary>
        void OnDestroy()
        {
            if (!ReferenceEquals(instance, this))
                return;
            instance = null;
            waiting.Clear();
            for (int i = 0; i < webLoads.Count; i++)
                webLoads[i].Value.Dispose();
            webLoads.Clear();
            CacheManager.Clear();
            CountMananger.Clear();
            ABDelayUnloadManager.Clear();
        }

        private static void Load(CRequest req)
        {
            string abName = CUtils.GetAssetBundleName(req.vUrl);
            CacheData cache = CacheManager.GetCache(abName);
            AssetBundle bundle = cache != null ? cache.assetBundle : LoadBundle(req.vUrl);
            if (cache == null && bundle != null)
                CacheManager.Add(abName, bundle);

            Type type = req.assetType ?? typeof(UnityEngine.Object);
            if (bundle != null)
                req.data = LoadFromBundle(bundle, req.assetName, type);
            else
                req.data = Resources.Load(req.assetName, type);
            End(req, req.data != null);
        }

        private static AssetBundle LoadBundle(string url)
        {
            string[] roots = { CUtils.GetRealPersistentDataPath(), CUtils.uncompressStreamingAssetsPath, Application.streamingAssetsPath };
            for (int i = 0; i < roots.Length; i++)
            {
                AssetBundle bundle = AssetBundle.LoadFromFile(CUtils.PathCombine(roots[i], url));
                if (bundle != null)
                    return bundle;
            }
            return null;
        }

        private static object LoadFromBundle(AssetBundle bundle, string assetName, Type type)
        {
            if (type == typeof(UnityEngine.Object[]))
                return bundle.LoadAllAssets();
            UnityEngine.Object asset = bundle.LoadAsset(assetName, type);
            // No asset of the bundle can be read: the art is unknown here.
            if (asset == null && bundle.GetAllAssetNames().Length == 0)
                return Placeholder(assetName, type);
            return asset;
        }

        private static UnityEngine.Object Placeholder(string assetName, Type type)
        {
            UnityEngine.Object placeholder = null;
            if (type == typeof(Sprite))
                placeholder = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
            else if (type == typeof(Texture2D) || type == typeof(Texture))
                placeholder = new Texture2D(1, 1);
            else if (type == typeof(GameObject) || type == typeof(UnityEngine.Object))
                placeholder = new GameObject(assetName);
            if (placeholder != null)
                placeholder.name = assetName;
            return placeholder;
        }

        private static void End(CRequest req, bool loaded)
        {
            if (loaded)
            {
                if (req.OnComplete != null)
                    req.OnComplete(req);
            }
            else if (req.OnEnd != null)
            {
                req.OnEnd(req);
            }
            if (req.group != null)
                req.group.OnRequestEnd(!loaded);
            CRequest.Release(req);
        }
    }
}
