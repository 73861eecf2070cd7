using System.Collections.Generic;

namespace Hugula.Utils
{
    /// <summary>
    /// Reusable lists. A released list is emptied, so Get always hands out an empty one.
    /// </summary>
    public static class ListPool<T>
    {
        private static readonly ObjectPool<List<T>> s_ListPool = new ObjectPool<List<T>>(null, l => l.Clear());

        public static List<T> Get()
        {
            return s_ListPool.Get();
        }

        public static void Release(List<T> toRelease)
        {
            s_ListPool.Release(toRelease);
        }
    }
}
