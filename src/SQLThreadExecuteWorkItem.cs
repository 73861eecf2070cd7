using SLua;
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Same pattern as the query item. Finish may call both err and suc.
/// </summary>
public class SQLThreadExecuteWorkItem : ThreadWorkItem
{
    public string error;
    public SQLite sqlite;
    public string sql;
    public object[] parms;
    public object returnArg;
    public Action<System.Object> suc;
    public Action<string, System.Object> err;


    public SQLThreadExecuteWorkItem()
    {
        work = Work;
        callBack = Finish;
    }

    public void Work(System.Object arg)
    {
        // SyncExecute does not throw; its failure message is read under the lock, before another
        // call can replace it. suc still runs after a failed statement.
        lock (SQLite.Locker)
        {
            sqlite.SyncExecute(sql, parms);
            error = sqlite.error;
        }
    }

    public void Finish()
    {
        if (error != null && err != null)
        {
            err(error, returnArg);
        }

        if (suc != null)
        {
            suc(returnArg);
        }

    }
}
