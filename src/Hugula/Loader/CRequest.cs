using System;
using Hugula.Utils;
using SLua;

namespace Hugula.Loader
{
    /// <summary>
    /// One load: the bundle (vUrl) and asset to load, or the url of a web request. The loader
    /// calls OnComplete when it succeeds and OnEnd when it fails, never both, then puts the
    /// request back in the pool, so a callback must not keep it.
    /// </summary>
    [CustomLuaClass]
    public class CRequest
    {
        private static ObjectPool<CRequest> pool = new ObjectPool<CRequest>(null, m_ActionOnRelease);

        /// <summary>
        /// The bundle file relative to the asset folders, or the url of a web request.
        /// </summary>
        public string vUrl;
        public string assetName;
        public Type assetType;

        /// <summary>
        /// The loaded asset, or the text a web request received; null when it failed.
        /// </summary>
        public object data;
        public object userData;

        /// <summary>
        /// A WWWForm here makes a web request a POST of that form.
        /// </summary>
        public object head;

        /// <summary>
        /// Among the requests waiting in the same frame, higher priorities load first.
        /// </summary>
        public int priority;
        public Action<CRequest> OnComplete;
        public Action<CRequest> OnEnd;

        /// <summary>
        /// The group this request belongs to, told when the request ends.
        /// </summary>
        internal BundleGroundQueue group;

        /// <summary>
        /// The key of the bundle, for CountMananger and CacheManager.
        /// </summary>
        public int keyHashCode
        {
            get { return CUtils.GetKeyHashCode(CUtils.GetAssetBundleName(vUrl)); }
        }

        public static CRequest Get()
        {
            return pool.Get();
        }

        internal static void Release(CRequest req)
        {
            pool.Release(req);
        }

        private static void m_ActionOnRelease(CRequest req)
        {
            req.vUrl = null;
            req.assetName = null;
            req.assetType = null;
            req.data = null;
            req.userData = null;
            req.head = null;
            req.priority = 0;
            req.OnComplete = null;
            req.OnEnd = null;
            req.group = null;
        }
    }
}
