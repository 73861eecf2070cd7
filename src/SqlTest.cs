/*
 * Runs one synchronous round trip at start: it creates a table, inserts a row of 1s, reads back
 * the rows with a = 1, logs the elapsed realtime seconds and closes the connection.
 */
using SLua;
using UnityEngine;

public class SqlTest : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // @a0 to @a6 match the names SyncExecute binds, in argument order.
        string sql = "insert into test (a, b, c, d, e, f, g) values(@a0, @a1, @a2, @a3, @a4,@a5,@a6)";
        string sqlQuery = "select * from test where a = @a0";
        string createTable = @"CREATE TABLE IF NOT EXISTS test (a INTEGER,b INTEGER,c INTEGERd,d INTEGERd,e TEXT, f TEXT, g TEXT)";
        SQLite sq = new SQLite();
        sq.InitConnection("tonan31.db");

        var startTime = Time.realtimeSinceStartup;
        sq.SyncExecute(createTable);
        sq.SyncExecute(sql, 1, 1, 1, 1, 1, 1, 1);
        // Each run adds another matching row; on a fresh file o reports 7 columns and a row count
        // of 2.
        object[] o = sq.SyncQuery(sqlQuery, 1);

        Debug.Log(Time.realtimeSinceStartup - startTime);

        sq.ClearConnection();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
