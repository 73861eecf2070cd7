/*
 * Loads assets through Hugula's loader against bundles registered in memory under a temporary
 * streaming-assets folder. Each test registers bundles with AssetBundle.Register and AddAsset,
 * starts loads through AdvLoader, ResourcesLoader or a group queue, and ticks EngineLoop to let
 * them finish. The constructor and Dispose clear the bundle registry and loop. Dispose also puts
 * back the static unload delay that the last test lowers.
 */
using System;
using System.IO;
using Hugula.Loader;
using SLua;
using UnityEngine;
using Xunit;

/// <summary>
/// Asset loading through Hugula's loader: loads finish in the frame loop from the registered
/// bundles, missing assets end through OnEnd, and a released bundle unloads after a delay.
/// </summary>
public class LoaderTests : IDisposable
{
	/// <summary>
	/// Each test instance gets its own folder name, so parallel or repeated runs don't share files.
	/// </summary>
	readonly string assets = Path.Combine(Path.GetTempPath(), "loader-" + Guid.NewGuid().ToString("N"));

	public LoaderTests()
	{
		EngineLoop.Reset();
		AssetBundle.ClearRegistry();
		Directory.CreateDirectory(assets);
		// Bundle paths passed as bare file names resolve under this folder.
		Application.streamingAssetsPath = assets;
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		AssetBundle.ClearRegistry();
		// delayClearFrameCount is static, so the 2 set by the last test would otherwise reach
		// later tests.
		ABDelayUnloadManager.delayClearFrameCount = 30;
		Directory.Delete(assets, true);
	}

	AssetBundle Bundle(string file, string assetName, UnityEngine.Object asset)
	{
		// The bundle is registered by full path and resolved by file name, for example icons.u3d,
		// with the asset stored under its own name.
		AssetBundle bundle = AssetBundle.Register(Path.Combine(assets, file));
		bundle.AddAsset(assetName, asset);
		return bundle;
	}

	static CRequest Request(string url, string assetName, Action<CRequest> onComplete)
	{
		CRequest req = CRequest.Get();
		req.vUrl = url;
		req.assetName = assetName;
		req.assetType = typeof(GameObject);
		req.OnComplete = onComplete;
		return req;
	}

	[Fact]
	public void AdvLoaderLoadsAnIconInTheFrameLoopThenFromTheKeptBundleAndAnUnknownOneAsNull()
	{
		Sprite hero = Sprite.Create(new Texture2D(8, 8), new Rect(0, 0, 8, 8), Vector2.zero);
		Texture2D alpha = new Texture2D(8, 8);
		Bundle("icons.u3d", "hero", hero).AddAsset("hero_alpha", alpha);

		Sprite got = null;
		Texture2D gotAlpha = null;
		AdvLoader.Get().LoadIcon("hero", (s, a) => { got = s; gotAlpha = a; });
		// Nothing arrives within the LoadIcon call itself. It takes two ticks for the sprite and
		// its hero_alpha texture to arrive.
		Assert.Null(got);
		EngineLoop.Tick();
		EngineLoop.Tick();
		Assert.Same(hero, got);
		Assert.Same(alpha, gotAlpha);

		got = null;
		AdvLoader.Get().LoadIcon("hero", (s, a) => got = s);
		// The bundle is now kept, so a second load completes inside the call with no tick.
		Assert.Same(hero, got);

		bool called = false;
		// An unknown icon still calls back after one tick, with a null sprite.
		AdvLoader.Get().LoadIcon("ghost", (s, a) => { called = true; got = s; });
		EngineLoop.Tick();
		Assert.True(called);
		Assert.Null(got);
	}

	[Fact]
	public void LuaRequestsEndThroughOnCompleteOrOnEnd()
	{
		Bundle("hero.u3d", "hero", new GameObject("hero"));
		LuaSvr svr = new LuaSvr();
		Lua_Hugula_Loader_CRequest.reg(svr.luaState);
		Lua_Hugula_Loader_ResourcesLoader.reg(svr.luaState);
		svr.doString(@"
			local function load(url, name)
				local req = Hugula.Loader.CRequest.Get()
				req.vUrl = url
				req.assetName = name
				req.OnComplete = function(r) loaded = (loaded or '') .. r.assetName end
				req.OnEnd = function(r) ended = (ended or '') .. r.assetName end
				Hugula.Loader.ResourcesLoader.LoadAsset(req)
			end
			load('hero.u3d', 'hero')
			load('hero.u3d', 'villain')
			load('nothing.u3d', 'nothing')");
		// One tick ends all three requests. hero completes, while the missing asset villain and
		// the missing bundle nothing.u3d end through OnEnd in request order.
		Assert.Null(svr.doString("return loaded"));
		EngineLoop.Tick();
		Assert.Equal("hero", svr.doString("return loaded"));
		Assert.Equal("villainnothing", svr.doString("return ended"));
	}

	[Fact]
	public void UnreadableArtLoadsAsABlankStandInAndAGroupReportsAMissingMember()
	{
		// The bundle file is empty, yet the dynamic loader still places one child under the
		// holder.
		File.WriteAllBytes(Path.Combine(assets, "boat.u3d"), new byte[0]);
		GameObject holder = new GameObject("holder");
		holder.AddComponent<PrefabDynamicLoader>().prefabName = "Boat";
		EngineLoop.Tick();
		Assert.Equal(1, holder.transform.childCount);

		Bundle("terrain_1.u3d", "terrain_1", new GameObject("terrain_1"));
		object terrain = null;
		bool? failed = null;
		BundleGroundQueue group = BundleGroundQueue.Get();
		// The group reports true for a failure, because tree_1.u3d is missing, while terrain_1
		// still completes on its own.
		group.onComplete = f => failed = f;
		group.Enqueue(Request("terrain_1.u3d", "terrain_1", r => terrain = r.data));
		group.Enqueue(Request("tree_1.u3d", "tree_1", null));
		ResourcesLoader.LoadGroupAsset(group);
		EngineLoop.Tick();
		Assert.NotNull(terrain);
		Assert.True(failed);
	}

	[Fact]
	public void AReleasedBundleUnloadsAfterTheDelayUnlessCountedAgainFirst()
	{
		// With a two-frame delay, a released bundle stays cached for one tick and is gone after
		// the second.
		ABDelayUnloadManager.delayClearFrameCount = 2;
		Bundle("hero.u3d", "hero", new GameObject("hero"));
		AdvLoader first = AdvLoader.Get();
		first.LoadPrefabScript<Transform>("hero", "hero", t => { });
		EngineLoop.Tick();
		first.Kill(null);

		// The second load starts before the first release has had its frames, so the bundle stays
		// cached through three ticks.
		AdvLoader second = AdvLoader.Get();
		second.LoadPrefabScript<Transform>("hero", "hero", t => { });
		for (int i = 0; i < 3; i++)
		{
			EngineLoop.Tick();
		}
		Assert.True(CacheManager.Contains("hero.u3d"));

		second.Kill(null);
		EngineLoop.Tick();
		Assert.True(CacheManager.Contains("hero.u3d"));
		EngineLoop.Tick();
		Assert.False(CacheManager.Contains("hero.u3d"));
	}
}
