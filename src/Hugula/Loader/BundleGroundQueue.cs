using System;
using System.Collections.Generic;
using Hugula.Utils;

namespace Hugula.Loader
{
    /// <summary>
    /// Requests loaded together. Each request still gets its own callbacks; once every one has
    /// ended, onComplete gets true if any failed. The group then goes back to the pool.
    /// </summary>
    public class BundleGroundQueue
    {
        private static ObjectPool<BundleGroundQueue> pool = new ObjectPool<BundleGroundQueue>(null, m_ActionOnRelease);

        /// <summary>
        /// Given to every request of the group when the group is loaded.
        /// </summary>
        public int priority;
        public Action<bool> onComplete;

        internal List<CRequest> requests = new List<CRequest>();
        private int ended;
        private bool anyFailed;

        public static BundleGroundQueue Get()
        {
            return pool.Get();
        }

        public void Enqueue(CRequest req)
        {
            req.group = this;
            requests.Add(req);
        }

        internal void OnRequestEnd(bool failed)
        {
            anyFailed |= failed;
            ended++;
            if (ended == requests.Count)
            {
                if (onComplete != null)
                    onComplete(anyFailed);
                pool.Release(this);
            }
        }

        private static void m_ActionOnRelease(BundleGroundQueue group)
        {
            group.priority = 0;
            group.onComplete = null;
            group.requests.Clear();
            group.ended = 0;
            group.anyFailed = false;
        }
    }
}
