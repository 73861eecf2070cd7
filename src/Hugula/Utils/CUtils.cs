using System;
using UnityEngine;
using SLua;

namespace Hugula.Utils
{
    /// <summary>
    /// Path and file-name helpers shared by the loader and the game.
    /// </summary>
    [CustomLuaClass]
    public static class CUtils
    {
        /// <summary>
        /// The folder the packed streaming assets are unpacked into on first run, inside the
        /// persistent data path.
        /// </summary>
        public static string uncompressStreamingAssetsPath
        {
            get { return PathCombine(GetRealPersistentDataPath(), "uncompressed"); }
        }

        /// <summary>
        /// Where downloaded and hot-fixed files live. The loader looks here first.
        /// </summary>
        public static string GetRealPersistentDataPath()
        {
            return Application.persistentDataPath;
        }

        /// <summary>
        /// Joins two path parts with a single '/', e.g. ("a/", "/b") gives "a/b".
        /// </summary>
        public static string PathCombine(string path1, string path2)
        {
            return path1.TrimEnd('/', '\\') + "/" + path2.TrimStart('/', '\\');
        }

        /// <summary>
        /// A local path becomes a file:// URL for WWW; a string that already has a scheme is kept.
        /// </summary>
        public static string CheckWWWUrl(string url)
        {
            if (url.IndexOf("://", StringComparison.Ordinal) == -1)
                return "file://" + url;
            return url;
        }

        /// <summary>
        /// Asset bundle files are named in lower case, so a name maps to its file as
        /// "Terrain_1.u3d" to "terrain_1.u3d".
        /// </summary>
        public static string GetRightFileName(string fileName)
        {
            return fileName.ToLowerInvariant();
        }

        /// <summary>
        /// The name a bundle is cached and counted under: its url without any query string.
        /// </summary>
        public static string GetAssetBundleName(string url)
        {
            int query = url.IndexOf('?');
            if (query >= 0)
                return url.Substring(0, query);
            return url;
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC; a local or unspecified time is taken as local.
        /// </summary>
        public static int ConvertDateTimeInt(DateTime time)
        {
            return (int)new DateTimeOffset(time).ToUnixTimeSeconds();
        }

        /// <summary>
        /// The key a bundle name is counted and cached by (CRequest.keyHashCode).
        /// </summary>
        internal static int GetKeyHashCode(string assetBundleName)
        {
            return assetBundleName.GetHashCode();
        }
    }
}
