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
        // SyncExecute swallows errors, so suc still runs after a failed statement.
        sqlite.SyncExecute(sql, parms);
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
