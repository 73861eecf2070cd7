using SLua;
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// work runs the query and callBack delivers it. Finish calls err only when error is set and calls
/// suc regardless, so both may fire.
/// </summary>
public class SQLThreadQueryWorkItem : ThreadWorkItem
{
    public string error;
    public SQLite sqlite;
    public string sql;
    public object[] parms;
    public object[] res;
    public object returnArg;
    public Action<object[], object> suc;
    public Action<string, object> err;

    public SQLThreadQueryWorkItem()
    {
        work = Work;
        callBack = Finish;
    }

    public void Work(System.Object arg)
    {
        // Failures do not throw here. SyncQuery logs them, leaves the message in sqlite.error (read
        // under the lock, before another call can replace it) and returns a possibly partial array.
        lock (SQLite.Locker)
        {
            res = sqlite.SyncQuery(sql, parms);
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
            suc(res, returnArg);
        }
    }
}
