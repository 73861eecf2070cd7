using System;
using System.Collections.Generic;

/// <summary>
/// One EasyObjectPool per type. Create registers the type's pool with its create and clear
/// delegates (the sprite classes register theirs from their static constructors).
/// </summary>
public static class SuperObjectPool
{
    private static Dictionary<Type, object> pools = new Dictionary<Type, object>();

    public static void Create<T>(EasyObjectPool<T>.OPCreateDelegate createFunc, EasyObjectPool<T>.OPClearDelegate clearFunc)
    {
        pools[typeof(T)] = new EasyObjectPool<T>(createFunc, clearFunc);
    }
}
