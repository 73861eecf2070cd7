/*
 * Wraps one Mono.Data.Sqlite connection and a single reused command. The sync calls take the
 * static Locker, bind arguments as @a0, @a1 and so on, and record a failure in error instead of
 * throwing. SyncQuery flattens its result into one object array. The async calls only package
 * their arguments into a work item for ThreadWorkManager, which runs the matching sync call later
 * and passes error and results to the callbacks.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Data;
using SLua;

[CustomLuaClass]
public class SQLite : ThreadWorkItem
{
    /// <summary>
    /// Static, so statements on every SQLite instance, even on different files, go through this one
    /// lock.
    /// </summary>
    public static object Locker = new object();
    private SqliteConnection DBConnection;
    private SqliteCommand DBCommand;
    // The failure message of the last sync call, or null; the async work items pass it to err.
    public string error;

    public SQLite()
    {
    }

    public void InitConnection(string filename)
    {
        // On failure the exception is only logged; DBCommand stays null, and later calls fail into
        // error.
        try
        {
            DBConnection = new SqliteConnection("URI=file:" + filename);
            DBConnection.Open();
            DBCommand = new SqliteCommand(DBConnection);
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    public void ClearConnection()
    {
        lock (Locker)
        {
            try
            {
                // Runs under Locker so no statement is using the command while it is disposed.
                DBCommand.Dispose();
                DBConnection.Dispose();
                DBConnection.Close();
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
            }
        }
    }

    public void SyncExecute(string sql, params System.Object[] args)
    {
        SyncExecute1(sql, args);
    }


    /// <summary>
    /// Same as SyncExecute but takes the array directly; a null array throws inside the try and
    /// ends up in error.
    /// </summary>
    public void SyncExecute1(string sql, System.Object[] args)
    {
        lock (Locker)
        {
            try
            {
                error = null;
                DBCommand.CommandText = sql;
                DBCommand.Parameters.Clear();
                for (int i = 0; i < args.Length; i++)
                {
                    // Arguments bind by position, e.g. args[1] becomes @a1, so the SQL must use
                    // those names.
                    DBCommand.Parameters.Add(new SqliteParameter("@a" + i, args[i]));
                }
                // Errors are not thrown: the message is left in error.
                DBCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }
    }


    /**
    * res[0] colunm count,
    * res[1] row count,
    * res[2...] colunm name
      ...     row value
     */
    public object[] SyncQuery(string sql, params System.Object[] args)
    {
        return SyncQuery1(sql, args);
    }

    public object[] SyncQuery1(string sql, System.Object[] args)
    {
        lock (Locker)
        {
            List<System.Object> res = new List<System.Object>();
            try
            {
                error = null;
                DBCommand.CommandText = sql;
                DBCommand.Parameters.Clear();
                for (int i = 0; i < args.Length; i++)
                {
                    DBCommand.Parameters.Add(new SqliteParameter("@a" + i, args[i]));
                }
                using SqliteDataReader reader = DBCommand.ExecuteReader();
                int fieldCount = reader.FieldCount;
                // The layout is [column count, row count, column names..., row values...]. With 2
                // columns and 3 rows that is [2, 4, "a", "b", then six values]. The count starts
                // at 1, so it is one more than the rows kept.
                res.Add(fieldCount);
                for (int i = 0; i < fieldCount; i++)
                {
                    res.Add(reader.GetName(i));
                }
                int rowCount = 1;
                while (reader.Read())
                {
                    for (int i = 0; i < fieldCount; i++)
                    {
                        var _val = reader.GetValue(i);
                        //cant's pass DBNull.Value
                        if (typeof(DBNull) == _val.GetType())
                        {
                            // A row holding any NULL is dropped: the i values already added for it
                            // are removed, and this decrement cancels the increment below. For a
                            // row (5, NULL), the 5 is removed at i = 1.
                            rowCount--;
                            res.RemoveRange(res.Count - i, i);
                            break;
                        }
                        res.Add(_val);
                    }
                    rowCount++;
                }
                // Inserted only on success. If anything throws earlier, the array lacks this slot,
                // and it is empty when the failure comes before the reader.
                res.Insert(1, rowCount);
                reader.Close();
            }
            catch (Exception e)
            {
                error = e.Message;
                Debug.LogError(e.ToString());
            }
            return res.ToArray();
        }
    }

    public void ASyncExecute(Action<System.Object> suc, Action<string, System.Object> err, System.Object returnArg, string sql, params System.Object[] args)
    {
        ASyncExecute1(suc, err, returnArg, sql, args);
    }

    public void ASyncExecute1(Action<System.Object> suc, Action<string, System.Object> err, System.Object returnArg, string sql, System.Object[] args)
    {
        SQLThreadExecuteWorkItem sqw = new SQLThreadExecuteWorkItem();
        sqw.suc = suc;
        sqw.err = err;
        sqw.sqlite = this;
        sqw.sql = sql;
        sqw.parms = args;
        sqw.returnArg = returnArg;
        // Nothing runs here; ThreadWorkManager decides when the item executes. Its Finish calls
        // err when error is set and suc in both cases, each with returnArg unchanged.
        ThreadWorkManager.instance.AddWork(sqw);
    }

    public void ASyncQuery(Action<System.Object[], System.Object> suc, Action<string, System.Object> err, System.Object returnArg, string sql, params System.Object[] args)
    {
        // The same hand-off for queries; suc receives the array in SyncQuery's layout.
        SQLThreadQueryWorkItem sqw = new SQLThreadQueryWorkItem();
        sqw.suc = suc;
        sqw.err = err;
        sqw.sqlite = this;
        sqw.sql = sql;
        sqw.parms = args;
        sqw.returnArg = returnArg;
        ThreadWorkManager.instance.AddWork(sqw);
    }

}
