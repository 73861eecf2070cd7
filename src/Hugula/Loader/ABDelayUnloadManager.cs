using System.Collections.Generic;
using UnityEngine;

namespace Hugula.Loader
{
    /// <summary>
    /// Unloads a bundle nobody counts any more, delayClearFrameCount frames after its count fell
    /// to zero, unless it is counted again before then. The loader ticks it every frame.
    /// </summary>
    public static class ABDelayUnloadManager
    {
        public static int delayClearFrameCount = 30;

        private static Dictionary<int, int> unloadFrames = new Dictionary<int, int>();
        private static List<int> due = new List<int>();

        internal static void Add(int keyHashCode)
        {
            unloadFrames[keyHashCode] = Time.frameCount + delayClearFrameCount;
        }

        internal static void Remove(int keyHashCode)
        {
            unloadFrames.Remove(keyHashCode);
        }

        internal static void Update()
        {
            foreach (KeyValuePair<int, int> kv in unloadFrames)
            {
                if (Time.frameCount >= kv.Value)
                    due.Add(kv.Key);
            }
            for (int i = 0; i < due.Count; i++)
            {
                unloadFrames.Remove(due[i]);
                CacheManager.Unload(due[i]);
            }
            due.Clear();
        }

        internal static void Clear()
        {
            unloadFrames.Clear();
        }
    }
}
