using System.Collections.Generic;
using Hugula.Utils;
using SLua;

namespace Hugula.Loader
{
    /// <summary>
    /// How many users hold each loaded bundle. Callers add one when a load of theirs completes
    /// and subtract it when they let go; at zero the bundle is handed to ABDelayUnloadManager.
    /// </summary>
    [CustomLuaClass]
    public static class CountMananger
    {
        private static Dictionary<int, int> counts = new Dictionary<int, int>();

        /// <summary>
        /// Counts one more user and keeps the bundle from a pending unload. Returns the new count.
        /// </summary>
        public static int Add(int keyHashCode)
        {
            int count;
            counts.TryGetValue(keyHashCode, out count);
            count++;
            counts[keyHashCode] = count;
            ABDelayUnloadManager.Remove(keyHashCode);
            return count;
        }

        /// <summary>
        /// Counts one user less. Returns the new count; at zero or below the count is dropped and
        /// the bundle unloads after the delay.
        /// </summary>
        public static int Subtract(int keyHashCode)
        {
            int count;
            counts.TryGetValue(keyHashCode, out count);
            count--;
            if (count <= 0)
            {
                counts.Remove(keyHashCode);
                ABDelayUnloadManager.Add(keyHashCode);
            }
            else
            {
                counts[keyHashCode] = count;
            }
            return count;
        }

        /// <summary>
        /// As Subtract(int), for the bundle of that name.
        /// </summary>
        public static int Subtract(string assetBundleName)
        {
            return Subtract(CUtils.GetKeyHashCode(assetBundleName));
        }

        internal static void Clear()
        {
            counts.Clear();
        }
    }
}
