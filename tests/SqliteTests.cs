/*
 * Drives a SQLite database from Lua through the Lua_SQLite binding, with a fresh temp directory
 * and LuaSvr for each test. The constructor opens a global db connection, and Dispose clears it
 * before deleting the directory. Sync queries return one flat table: the column count, then the
 * row count including the name row, then the column names, then each row's values. Flat turns that
 * table into a comma string for the asserts. Async answers arrive only while EngineLoop ticks,
 * which TickUntil drives.
 */
using System;
using System.IO;
using System.Threading;
using SLua;
using UnityEngine;
using Xunit;

/// <summary>
/// SQLite storage: a Lua script opens a database file through Lua_SQLite, writes and reads it, and
/// gets async answers from the frame loop; SqlTest does the same from its Start.
/// </summary>
public class SqliteTests : IDisposable
{
	readonly string dir = Path.Combine(Path.GetTempPath(), "sqlite-" + Guid.NewGuid().ToString("N"));
	readonly LuaSvr svr = new LuaSvr();

	public SqliteTests()
	{
		// The loop is reset here and in Dispose, so each test starts with its own frame state.
		EngineLoop.Reset();
		Directory.CreateDirectory(dir);
		// Registration must come first, so that SQLite() exists for the chunk below.
		Lua_SQLite.reg(svr.luaState);
		// db is a Lua global, shared by every later doString of the same test.
		svr.doString("db = SQLite() db:InitConnection('" + Path.Combine(dir, "game.db") + "')");
	}

	public void Dispose()
	{
		svr.doString("db:ClearConnection()");
		EngineLoop.Reset();
		Directory.Delete(dir, true);
	}

	// The async work runs on a worker thread; its callbacks come from ThreadWorkManager.Update.
	object TickUntil(string global)
	{
		// Polls at most 400 times with 5 ms sleeps, about 2 s in all, and returns null if the
		// global never appears. The global is read before each wait, so a value already set
		// returns without a tick.
		object r = null;
		for (int i = 0; i < 400 && (r = svr.doString("return " + global)) == null; i++)
		{
			Thread.Sleep(5);
			EngineLoop.Tick();
		}
		return r;
	}

	/// <summary>
	/// Appended after a chunk that sets r. The tostring calls make numbers and strings join alike.
	/// </summary>
	const string Flat = "local s = {} for i = 1, #r do s[i] = tostring(r[i]) end return table.concat(s, ',')";

	[Fact]
	public void LuaCreatesInsertsWithParametersQueriesAndGetsTheAsyncAnswerFromTheFrameLoop()
	{
		// SyncExecute binds its extra arguments to @a0, @a1 in order, while SyncExecute1 takes
		// them as a single table.
		svr.doString(@"db:SyncExecute('CREATE TABLE hero (id INTEGER, name TEXT)')
			db:SyncExecute('INSERT INTO hero VALUES (@a0, @a1)', 1, 'guan')
			db:SyncExecute1('INSERT INTO hero VALUES (@a0, @a1)', {2, 'zhang'})");
		// Two columns and three rows (the name row plus two), then id, name, and the two rows.
		Assert.Equal("2,3,id,name,1,guan,2,zhang", svr.doString("r = db:SyncQuery('SELECT * FROM hero ORDER BY id')" + Flat));
		Assert.Equal("2,2,id,name,2,zhang", svr.doString("r = db:SyncQuery1('SELECT * FROM hero WHERE id > @a0', {1})" + Flat));

		// The arguments are: result callback, no error callback, an arg passed back, the SQL, then
		// its parameters. r[5] and r[6] are the first row's values, because entries 1 to 4 hold
		// the two counts and the two names.
		svr.doString(@"db:ASyncQuery(function(r, arg) got = arg .. ':' .. r[5] .. ',' .. r[6] end, nil, 'req7',
			'SELECT name, id FROM hero WHERE id = @a0', 2)");
		// Nothing is answered until a frame tick runs the callback.
		Assert.Null(svr.doString("return got"));
		Assert.Equal("req7:zhang,2", TickUntil("got"));
	}

	[Fact]
	public void SqlTestStartWritesItsRowIntoTheDatabaseFile()
	{
		// SqlTest's database file is written into the current directory, so that directory points
		// at dir for one tick and is restored even if Start throws.
		string cwd = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(dir);
		try
		{
			new GameObject("sql").AddComponent<SqlTest>();
			EngineLoop.Tick();
		}
		finally
		{
			Directory.SetCurrentDirectory(cwd);
		}
		// The shared db is re-pointed at the file that SqlTest wrote.
		svr.doString("db:ClearConnection() db:InitConnection('" + Path.Combine(dir, "tonan31.db") + "')");
		// Seven columns a to g and two rows: the names plus one row of 1s.
		Assert.Equal("7,2,a,b,c,d,e,f,g,1,1,1,1,1,1,1", svr.doString("r = db:SyncQuery('SELECT * FROM test')" + Flat));
	}

	[Fact]
	public void RowsWithANullAreDroppedWholeAndFailedSqlReachesTheErrCallbackOnlyForItsOwnCall()
	{
		svr.doString(@"db:SyncExecute('CREATE TABLE t (a INTEGER, b TEXT, c TEXT)')
			local ins = 'INSERT INTO t VALUES (@a0, @a1, @a2)'
			db:SyncExecute(ins, 1, 'x', 'y') db:SyncExecute(ins, 2, nil, 'z') db:SyncExecute(ins, 3, 'p', nil)
			db:SyncExecute(ins, nil, 'q', 'w') db:SyncExecute(ins, 5, 'v', 'u')");
		// The row count counts the name row as well.
		Assert.Equal("3,3,a,b,c,1,x,y,5,v,u", svr.doString("r = db:SyncQuery('SELECT * FROM t ORDER BY a')" + Flat));

		// Expected order: the failing insert reports err and then suc, and the failing query
		// reports err and then its row callback with an empty table. The good insert reports only
		// suc, and callbacks run in the order the calls were queued.
		svr.doString(@"calls = ''
			local function suc(arg) calls = calls .. ' suc ' .. arg end
			local function err(e, arg) calls = calls .. ' err ' .. arg .. ' ' .. e end
			db:ASyncExecute(suc, err, 'bad', 'INSERT INTO missing VALUES (1)')
			db:ASyncExecute(suc, err, 'good', 'INSERT INTO t VALUES (6, @a0, @a0)', 'k')
			db:ASyncQuery(function(r, arg) calls = calls .. ' rows ' .. #r end, err, 'q', 'SELECT * FROM nowhere')
			db:ASyncQuery(function(r, arg) done = true end, err, 'last', 'SELECT 1')");
		// The SELECT 1 is queued last, so waiting for done also waits out the three calls before
		// it.
		TickUntil("done");
		Assert.Equal(" err bad SQLite Error 1: 'no such table: missing'. suc bad suc good err q SQLite Error 1: 'no such table: nowhere'. rows 0",
			svr.doString("return calls"));
	}
}
