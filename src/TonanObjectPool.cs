using System;
using System.Collections.Generic;

/// <summary>
/// A pool of plain objects. SetCreateFunc gives the factory and makes preCreate objects up front;
/// Get takes a free one or makes a new one; PushBack returns one; Clear drops the free ones.
/// </summary>
public class TonanObjectPool<T>
{
    private Func<T> createFunc;
    private Stack<T> free = new Stack<T>();

    public void SetCreateFunc(Func<T> createFunc, int preCreate)
    {
        this.createFunc = createFunc;
        for (int i = 0; i < preCreate; i++)
        {
            free.Push(createFunc());
        }
    }

    public T Get()
    {
        if (free.Count > 0)
        {
            return free.Pop();
        }
        return createFunc();
    }

    public void PushBack(T obj)
    {
        free.Push(obj);
    }

    public void Clear()
    {
        free.Clear();
    }
}
