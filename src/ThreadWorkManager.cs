using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// Runs the added items' work off the main thread, one after another in the order they were added.
/// Finished items wait in a queue, and Update calls their callBack on the main thread.
/// </summary>
public class ThreadWorkManager : MonoBehaviour
{
    private static ThreadWorkManager _instance;

    private Task last = Task.CompletedTask;
    private Queue<ThreadWorkItem> done = new Queue<ThreadWorkItem>();

    public static ThreadWorkManager instance
    {
        get
        {
            if (_instance == null)
            {
                var g = new GameObject("ThreadWorkManager");
                _instance = g.AddComponent<ThreadWorkManager>();
            }
            return _instance;
        }
    }

    public void AddWork(ThreadWorkItem item)
    {
        last = last.ContinueWith(t => Run(item), TaskScheduler.Default);
    }

    void Run(ThreadWorkItem item)
    {
        if (item.work != null)
        {
            item.work(item);
        }
        lock (done)
        {
            done.Enqueue(item);
        }
    }

    void Update()
    {
        while (true)
        {
            ThreadWorkItem item;
            lock (done)
            {
                if (done.Count == 0)
                {
                    return;
                }
                item = done.Dequeue();
            }
            if (item.callBack != null)
            {
                item.callBack();
            }
        }
    }
}
