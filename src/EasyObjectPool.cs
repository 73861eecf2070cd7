using System.Collections.Generic;

/// <summary>
/// Get hands out a free object, or makes one with the create delegate when none is free; PushBack
/// makes it free again. Clear passes every object the pool made, free or in use, to the clear
/// delegate and forgets them, so later Gets create afresh.
/// </summary>
public class EasyObjectPool<T>
{
    public delegate T OPCreateDelegate();
    public delegate void OPClearDelegate(T obj);

    private OPCreateDelegate createFunc;
    private OPClearDelegate clearFunc;
    private List<T> all = new List<T>();
    private Stack<T> free = new Stack<T>();

    public EasyObjectPool(OPCreateDelegate createFunc, OPClearDelegate clearFunc)
    {
        this.createFunc = createFunc;
        this.clearFunc = clearFunc;
    }

    public T Get()
    {
        if (free.Count > 0)
        {
            return free.Pop();
        }
        T obj = createFunc();
        all.Add(obj);
        return obj;
    }

    public void PushBack(T obj)
    {
        free.Push(obj);
    }

    public void Clear()
    {
        for (int i = 0; i < all.Count; i++)
        {
            clearFunc(all[i]);
        }
        all.Clear();
        free.Clear();
    }
}
