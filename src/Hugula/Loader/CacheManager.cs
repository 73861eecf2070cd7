using System.Collections.Generic;
using Hugula.Utils;
using UnityEngine;
using SLua;

namespace Hugula.Loader
{
    /// <summary>
    /// The asset bundles the loader has loaded, by bundle name. A bundle stays until its count
    /// in CountMananger falls to zero and ABDelayUnloadManager unloads it.
    /// </summary>
    [CustomLuaClass]
    public static class CacheManager
    {
        private static Dictionary<int, CacheData> caches = new Dictionary<int, CacheData>();

        public static bool Contains(string assetBundleName)
        {
            return caches.ContainsKey(CUtils.GetKeyHashCode(assetBundleName));
        }

        /// <summary>
        /// The cached bundle, or null when it is not loaded.
        /// </summary>
        public static CacheData GetCache(string assetBundleName)
        {
            CacheData cache;
            caches.TryGetValue(CUtils.GetKeyHashCode(assetBundleName), out cache);
            return cache;
        }

        internal static void Add(string assetBundleName, AssetBundle assetBundle)
        {
            caches[CUtils.GetKeyHashCode(assetBundleName)] = new CacheData(assetBundle);
        }

        /// <summary>
        /// Unloads the bundle; the assets already taken from it stay.
        /// </summary>
        internal static void Unload(int keyHashCode)
        {
            CacheData cache;
            if (caches.TryGetValue(keyHashCode, out cache))
            {
                caches.Remove(keyHashCode);
                cache.assetBundle.Unload(false);
            }
        }

        internal static void Clear()
        {
            foreach (CacheData cache in caches.Values)
                cache.assetBundle.Unload(false);
            caches.Clear();
        }
    }
}
