using System;
using System.IO;
using System.Threading.Tasks;
using Hugula;
using SLua;
using UnityEngine;
using Xunit;

/// <summary>
/// The start: the boot scene's PlayMovie hands on to LoadingFirst, which starts PLua and runs the
/// entry script from the streaming assets.
/// </summary>
public class StartTests : IDisposable
{
	readonly string assets = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));

	public StartTests()
	{
		EngineLoop.Reset();
		LoadingFirst.errorMsg = null;
		Directory.CreateDirectory(assets);
		Application.streamingAssetsPath = assets;
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		LoadingFirst.errorMsg = null;
		Directory.Delete(assets, true);
	}

	void Boot(int frames)
	{
		Program.Boot(assets, null);
		for (int i = 0; i < frames; i++)
		{
			EngineLoop.Tick();
		}
	}

	/// <summary>The host's start with no frame count, as the README gives it; it must end by itself.</summary>
	static int Start(params string[] args)
	{
		Task<int> run = Task.Run(() => Program.Main(args));
		Assert.True(run.Wait(10000), "the start did not end");
		return run.Result;
	}

	[Fact]
	public void BootSceneRunsTheEntryScriptThroughLoadingFirstAndPLua()
	{
		File.WriteAllText(Path.Combine(assets, "main.lua"), "started = (started or 0) + 1");
		Boot(3);
		Assert.Null(LoadingFirst.errorMsg);
		Assert.Equal(1.0, PLua.instance.luaSvr.doString("return started"));
		Assert.NotNull(PLua.coroutine);
	}

	[Fact]
	public void AMissingOrFailingEntryScriptSetsTheFirstLoadErrorAndEndsTheStartWithOne()
	{
		Assert.Equal(1, Start(assets));
		Assert.Contains("main.lua", LoadingFirst.errorMsg);

		EngineLoop.Reset();
		LoadingFirst.errorMsg = null;
		File.WriteAllText(Path.Combine(assets, "main.lua"), "error('boom')");
		Assert.Equal(1, Start(assets));
		Assert.Contains("boom", LoadingFirst.errorMsg);
	}

	[Fact]
	public void ScriptsReachPLuaThroughItsBindingAndAWrongArgumentIsALuaError()
	{
		File.WriteAllText(Path.Combine(assets, "main.lua"), "");
		Boot(3);
		LuaSvr svr = PLua.instance.luaSvr;
		Lua_Hugula_PLua.reg(svr.luaState);
		Assert.Equal("main", svr.doString("return Hugula.PLua.instance.enterLua"));
		svr.doString("Hugula.PLua.instance.enterLua = 'other'");
		Assert.Equal("other", PLua.instance.enterLua);
		Assert.Same(PLua.instance, svr.doString("return Hugula.PLua.instance"));
		LuaException e = Assert.Throws<LuaException>(() => svr.doString("Hugula.PLua.instance.enterLua = {}"));
		Assert.Contains("string", e.Message);
		Assert.Equal(true, svr.doString("return not pcall(Hugula.PLua.instance.DoMain, Hugula.PLua.instance)"));
	}

	/// <summary>
	/// The start registers every binder of BindCustom, so an entry script reaches the game's classes
	/// through each kind of binding with no reg of its own.
	/// </summary>
	[Fact]
	public void TheEntryScriptReachesEveryKindOfBindingAfterTheStart()
	{
		File.WriteAllText(Path.Combine(assets, "main.lua"), @"
			local v = Vector3i()
			local list = System.Collections.Generic.List_1_int(16)
			results = table.concat({tostring(v.x), list.Capacity, DateTimeUtil.ToTimeStamp('1970-01-02 00:00:00'),
				Hugula.PLua.instance.enterLua, tostring(Hugula.ReferGameObjects ~= nil)}, ',')
			button = function(btn)
				btn.interactableChanged = function(on) changed = tostring(on) end
			end
			ok, err = pcall(DateTimeUtil.ToTimeStamp, {})
			wait = UnityEngine.WaitForSeconds(0.5)
			waitOk, waitErr = pcall(UnityEngine.WaitForSeconds, {})");
		Boot(3);
		Assert.Null(LoadingFirst.errorMsg);
		LuaSvr svr = PLua.instance.luaSvr;
		Assert.Equal("0,16,86400,main,true", svr.doString("return results"));

		// An instance member inherited through the parent's table: TListItem's id on a clickable item.
		TListItemClickable item = new GameObject("item").AddComponent<TListItemClickable>();
		((LuaFunction)svr.doString("return function(it) it.id = 7 end")).call(item);
		Assert.Equal(7, item.id);

		// A delegate set from Lua and raised by C#.
		TButton btn = new GameObject("btn").AddComponent<TButton>();
		((LuaFunction)svr.doString("return button")).call(btn);
		btn.interactable = false;
		Assert.Equal("false", svr.doString("return changed"));

		Assert.Equal(false, svr.doString("return ok"));
		Assert.Contains("String expected, got table", (string)svr.doString("return tostring(err)"));
		Assert.IsType<WaitForSeconds>(svr.doString("return wait"));
		Assert.Equal(false, svr.doString("return waitOk"));
		Assert.Contains("expected, got table", (string)svr.doString("return tostring(waitErr)"));
	}
}
