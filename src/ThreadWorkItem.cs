using System;

/// <summary>
/// One piece of work for ThreadWorkManager: work runs on a worker thread with the item as its
/// argument, then callBack runs on the main thread from the frame loop.
/// </summary>
public class ThreadWorkItem
{
    public Action<System.Object> work;
    public Action callBack;
}
