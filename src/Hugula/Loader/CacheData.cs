using UnityEngine;

namespace Hugula.Loader
{
    /// <summary>
    /// A loaded asset bundle kept by CacheManager.
    /// </summary>
    public class CacheData
    {
        public AssetBundle assetBundle;

        internal CacheData(AssetBundle assetBundle)
        {
            this.assetBundle = assetBundle;
        }
    }
}
