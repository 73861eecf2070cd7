using System;
using System.IO;
using Hugula;
using SLua;
using UnityEngine;
using Xunit;

/// <summary>
/// The start registers every binder of BindCustom, so an entry script reaches the game's classes
/// through each kind of binding with no reg of its own.
/// </summary>
public class BindCustomTests : IDisposable
{
	readonly string assets = Path.Combine(Path.GetTempPath(), "bind-" + Guid.NewGuid().ToString("N"));

	public BindCustomTests()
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

	[Fact]
	public void TheEntryScriptReachesEveryKindOfBindingAfterTheStart()
	{
		File.WriteAllText(Path.Combine(assets, "main.lua"), @"
			local v = Vector3i()
			local list = System.Collections.Generic.List_1_int(16)
			item = TListItemClickable
			results = table.concat({tostring(v.x), list.Capacity, DateTimeUtil.ToTimeStamp('1970-01-02 00:00:00'),
				Hugula.PLua.instance.enterLua, tostring(Hugula.ReferGameObjects ~= nil)}, ',')
			button = function(btn)
				btn.interactableChanged = function(on) changed = tostring(on) end
			end
			ok, err = pcall(DateTimeUtil.ToTimeStamp, {})");
		GameObject boot = new GameObject("Boot");
		LoadingFirst loading = boot.AddComponent<LoadingFirst>();
		loading.enabled = false;
		boot.AddComponent<PlayMovie>()._begin = loading;
		for (int i = 0; i < 3; i++)
		{
			EngineLoop.Tick();
		}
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
	}
}
