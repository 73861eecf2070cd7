/*
 * Exercises the map side in the frame loop: the drag camera, the world map and its terrain
 * queries, marching lines, sprite meshes, thumbnail tiles and the main city's NPCs. The
 * constructor fixes an 800 x 600 screen, an empty touch input, a height map registered as
 * T2MHeightMap, and a soldier atlas bundle. Helpers then build rigs, renderers, lines and NPC
 * managers. Tests drive them with Frame, which sets touches and ticks once, with Ticks, and with
 * Lua functions run through Call. Dispose restores the statics changed here, because they outlive
 * each test instance: screen size, input, bundle registry and the click and drag handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Hugula.UGUIExtend;
using SLua;
using UnityEngine;
using Xunit;

/// <summary>
/// The map camera, the world map, marching lines, sprite meshes and the main city's
/// NPCs, in the frame loop and from Lua.
/// </summary>
public class MapTests : IDisposable
{
	readonly string assets = Path.Combine(Path.GetTempPath(), "map-" + Guid.NewGuid().ToString("N"));
	/// <summary>
	/// The static cache builds the large height-map buffer only once and shares it among all tests.
	/// </summary>
	static BytesAsset heightMap;

	public MapTests()
	{
		EngineLoop.Reset();
		Input.Reset();
		AssetBundle.ClearRegistry();
		Directory.CreateDirectory(assets);
		Application.streamingAssetsPath = assets;
		Screen.width = 800;
		Screen.height = 600;
		Resources.Register("T2MHeightMap", HeightMap());
		Bundle("soldier", Atlas());
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		Input.Reset();
		AssetBundle.ClearRegistry();
		Directory.Delete(assets, true);
		Screen.width = 1280;
		Screen.height = 720;
		UGUIEvent.onClickHandle = delegate { };
		UGUIEvent.onDragHandle = delegate { };
	}

	// Height 10 everywhere but 20 at cell (1, 0); cell (5, 5) is block, water and tree, area 2, level 3.
	static BytesAsset HeightMap()
	{
		if (heightMap == null)
		{
			// The buffer holds 4 bytes of float height per cell for 1280 x 1280 cells, followed by
			// one flag byte per cell.
			byte[] b = new byte[1280 * 1280 * 5];
			for (int i = 0; i < 1280 * 1280; i++)
			{
				// Cell index i = z * 1280 + x, so i == 1 is cell (1, 0).
				BitConverter.GetBytes(i == 1 ? 20f : 10f).CopyTo(b, i * 4);
			}
			// 4N + 5 * 1280 + 5 is the flag byte of cell (5, 5) in the same row-major order.
			b[1280 * 1280 * 4 + 5 * 1280 + 5] = 1 | 2 | 4 | 2 << 3 | 3 << 5;
			heightMap = new BytesAsset { bytes = b };
		}
		return heightMap;
	}

	void Bundle(string name, UnityEngine.Object asset)
	{
		// The bundle file is name.u3d and its one asset is stored under the bare name.
		AssetBundle.Register(Path.Combine(assets, name + ".u3d")).AddAsset(name, asset);
	}

	// Frames 0-3 walk, 4-7 run, 8-9 stand; frame i has uv x = i.
	static TomAtlas Atlas()
	{
		TomAtlas a = new TomAtlas();
		for (int i = 0; i < 10; i++)
		{
			a.datas.Add(new TomAtlasSpriteData
			{
				vertices = new[] { new Vector3(-0.5f, 0, 0), new Vector3(0.5f, 1, 0), new Vector3(0.5f, 0, 0), new Vector3(-0.5f, 1, 0) },
				uvs = new[] { new Vector2(i, 0), new Vector2(i, 1), new Vector2(i, 0), new Vector2(i, 1) }
			});
		}
		string[] actions = { "Walk", "Run", "Stand01" };
		for (int i = 0; i < 3; i++)
		{
			// Starts i * 4 with lengths 4, 4 and 2 give frames 0-3, 4-7 and 8-9.
			a.anims.Add(new SerializableTomAnimInfo { name = "bubing/" + actions[i], start = i * 4, length = i < 2 ? 4 : 2 });
		}
		return a;
	}

	static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
	{
		// The check is on the distance between the two points, so every axis shares one tolerance.
		Assert.True((expected - actual).magnitude <= tolerance, "expected " + expected + " got " + actual);
	}

	static void Ticks(int n)
	{
		for (int i = 0; i < n; i++)
		{
			EngineLoop.Tick();
		}
	}

	static void Frame(params Touch[] touches)
	{
		Input.SetTouches(touches);
		EngineLoop.Tick();
	}

	static Touch T(int id, float x, float y, TouchPhase phase)
	{
		return new Touch { fingerId = id, position = new Vector2(x, y), phase = phase };
	}

	static Vector3 Ground(Camera cam, float x, float y)
	{
		// This is where the ray through the screen point meets the ground plane at height 0.
		return T2MMath.GetPlaneCrossPoint(cam.ScreenPointToRay(new Vector3(x, y, 0)), 0);
	}

	// The map scene's rig: the camera 20 up and 20 back, looking down at 45 degrees, over (50, 50).
	static DragCamera Rig(out Camera cam)
	{
		GameObject camGo = new GameObject("camera");
		camGo.tag = "MainCamera";
		cam = camGo.AddComponent<Camera>();
		GameObject rig = new GameObject("rig");
		camGo.transform.SetParent(rig.transform, false);
		camGo.transform.localPosition = new Vector3(0, 20, -20);
		camGo.transform.localRotation = Quaternion.Euler(45, 0, 0);
		rig.transform.localPosition = new Vector3(50, 0, 50);
		DragCamera dc = rig.AddComponent<DragCamera>();
		// The rig's x and z stay within this rectangle, as the clamp to 100 in the drag test
		// shows.
		dc.clipRange = new Rect(0, 0, 100, 100);
		return dc;
	}

	static DynamicTomRenderer Sprites()
	{
		DynamicTomRenderer d = new GameObject("sprites").AddComponent<DynamicTomRenderer>();
		// Each dynamic renderer gets its own camera object.
		d.renderCamera = new GameObject("camera").AddComponent<Camera>();
		return d;
	}

	static WAnimationRolePic Role(DynamicTomRenderer sprites)
	{
		WAnimationRolePic r = new WAnimationRolePic(Color.white);
		r.SetStatus(Vector3.one, Vector3.zero, 10, false, 1);
		// The role draws from the soldier bundle registered in the constructor. Walk plays frames
		// 0-3, so its uv x stays between 0 and 3.
		sprites.AddAnimationSprite("soldier", r);
		r.Play("bubing", "Walk");
		return r;
	}

	static Marchingline Line()
	{
		Marchingline m = new GameObject("march").AddComponent<Marchingline>();
		// The line object carries a MeshFilter, because tests read the ribbon mesh from it.
		m.line = Drawn("line");
		m.troopBoxGameObject = new GameObject("troop");
		return m;
	}

	static GameObject Drawn(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<MeshFilter>();
		go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find(name));
		return go;
	}

	static Mesh MeshOf(Transform t)
	{
		return t.GetComponent<MeshFilter>().sharedMesh;
	}

	MainCityTomNpcManager Npcs(params MainCityPath[] paths)
	{
		Hugula.PLua.coroutine = new GameObject("coroutines").AddComponent<Hugula.Coroutines>();
		MainCityTomNpcManager m = new GameObject("npcs").AddComponent<MainCityTomNpcManager>();
		m.DynamicTomRenderer = Sprites();
		m.Paths = new List<MainCityPath>(paths);
		return m;
	}

	static object Call(LuaSvr svr, string function, params object[] args)
	{
		// The chunk returns an anonymous function, which is then called with the C# arguments in
		// order.
		return ((LuaFunction)svr.doString("return " + function)).call(args);
	}

	static MainCityPath Route(string id, int behave, params Vector3[] points)
	{
		// The BehaveType values used below are 1 for a post that stands, 2 for a road walked once,
		// 3 for a patrol that turns back, and 4 for a path whose walkers stand first.
		return new MainCityPath { PathID = id, BehaveType = behave, Positions = new List<Vector3>(points) };
	}

	[Fact]
	public void DragCameraPansWithOneFingerCoastsToAStopZoomsWithTwoAndKeepsItsLimits()
	{
		Camera cam;
		Transform rig = Rig(out cam).transform;
		DragCamera dc = rig.GetComponent<DragCamera>();
		// The ground point under the first touch is taken before the drag moves the rig.
		Vector3 pressed = Ground(cam, 400, 300);
		Frame(T(1, 400, 300, TouchPhase.Began));
		Frame(T(1, 300, 300, TouchPhase.Moved));
		// The ground point pressed stays under the finger.
		Near(pressed, Ground(cam, 300, 300));
		Frame(T(1, 300, 300, TouchPhase.Ended));
		// An empty frame after the release lets the rig coast. After 60 ticks it has gone over a
		// unit further, and one more tick no longer moves it.
		Frame();
		float released = rig.localPosition.x;
		Ticks(60);
		float stopped = rig.localPosition.x;
		EngineLoop.Tick();
		Assert.True(stopped > released + 1);
		Assert.Equal(stopped, rig.localPosition.x);

		Frame(T(1, 400, 300, TouchPhase.Began));
		// A drag far to the left would push the rig past the clip rectangle, so x stops at its
		// right edge, 100.
		Frame(T(1, -800, 100, TouchPhase.Moved));
		Assert.Equal(100f, rig.localPosition.x);
		Frame(T(1, -800, 100, TouchPhase.Ended));

		// Closing by 100 px of 2 x the 1000 px diagonal adds 0.05 of the 0.4 range.
		Frame(T(1, 300, 300, TouchPhase.Began), T(2, 500, 300, TouchPhase.Began));
		Frame(T(1, 350, 300, TouchPhase.Moved), T(2, 450, 300, TouchPhase.Moved));
		// The camera's local offset scales with currentScale: 20 * 1.02 = 20.4 on y and on -z.
		Assert.Equal(1.02f, dc.currentScale, 4);
		Near(new Vector3(0, 20.4f, -20.4f), cam.transform.localPosition);
		// Spreading the fingers to 2000 px apart would go below the range, so the scale clamps at
		// 0.8 and the offset becomes 16.
		Frame(T(1, -600, 300, TouchPhase.Moved), T(2, 1400, 300, TouchPhase.Moved));
		Assert.Equal(0.8f, dc.currentScale);
		Near(new Vector3(0, 16, -16), cam.transform.localPosition);
	}

	[Fact]
	public void DragCameraFromLuaScalesAndMovesInsideItsRangesReportsThemAndStaysWhenLocked()
	{
		Camera cam;
		DragCamera dc = Rig(out cam);
		// One tick before the Lua calls lets the camera component start first.
		EngineLoop.Tick();
		LuaSvr svr = new LuaSvr();
		Lua_DragCamera.reg(svr.luaState);
		LuaFunction setup = (LuaFunction)svr.doString(@"return function(dc, far, near, p)
			scales = {}
			dc.onCameraScale = function(s) scales[#scales + 1] = s end
			dc.farClipRange, dc.nearClipRange, dc.clipRangeFollowScale = far, near, true
			dc:ScaleCameraDistance(0.5)
			dc:MoveTo(p)
		end");
		setup.call(dc, new Rect(0, 0, 100, 100), new Rect(0, 0, 60, 60), new Vector3(0, 5, 100));
		// At the nearest scale the clip rect is the near size centred on the far one.
		Assert.Equal(new Rect(20, 20, 60, 60), dc.clipRange);
		Assert.Equal(new Vector3(20, 0, 80), dc.transform.localPosition);
		Call(svr, "function(dc) dc:ScaleCameraDistance(5) end", dc);
		Assert.Equal(1.2f, dc.currentScale);
		Assert.Equal(new Rect(0, 0, 100, 100), dc.clipRange);
		// onCameraScale gets the position within the range: 0 at the nearest scale and 1 at the
		// farthest.
		Assert.Equal("0.0 1.0", svr.doString("return table.concat(scales, ' ')"));

		Frame(T(1, 400, 300, TouchPhase.Began));
		Frame(T(1, 300, 300, TouchPhase.Moved));
		Assert.True(dc.transform.localPosition.x > 20);
		Frame(T(1, 300, 300, TouchPhase.Ended));
		Input.SetTouches();
		// StopEase cancels the coasting left from the drag, so the held position is not changed by
		// easing. locked then ignores both pan and pinch.
		Call(svr, "function(dc) dc:StopEase() dc.locked = true end", dc);
		Vector3 at = dc.transform.localPosition;
		Frame(T(1, 400, 300, TouchPhase.Began));
		Frame(T(1, 100, 100, TouchPhase.Moved));
		Frame(T(1, 300, 300, TouchPhase.Moved), T(2, 500, 300, TouchPhase.Began));
		Assert.Equal(at, dc.transform.localPosition);
		Assert.Equal(1.2f, dc.currentScale);

		// Calling with a dot instead of a colon passes 2 as self, which the binding rejects.
		LuaException e = Assert.Throws<LuaException>(() => Call(svr, "function(dc) dc.ScaleCameraDistance(2) end", dc));
		Assert.Contains("bad self", e.Message);
	}

	[Fact]
	public void ATapOnADragObjectClicksItAndADragCarriesItOverTheTerrainWhileTheCameraStays()
	{
		Camera cam;
		DragCamera dc = Rig(out cam);
		GameObject house = new GameObject("house");
		house.transform.localPosition = new Vector3(50, 0, 50);
		// The box collider lets the touch ray hit the house.
		house.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		DragObject drag = house.AddComponent<DragObject>();
		drag.offset = new Vector3(0, 5, 1);
		object clicked = null;
		List<object> dragged = new List<object>();
		UGUIEvent.onClickHandle = (o, p) => clicked = o;
		UGUIEvent.onDragHandle = (o, p) => dragged.Add(o);
		Frame(T(1, 400, 300, TouchPhase.Began));
		// A move of 2 px by 1 px still counts as a tap, so the click handler receives the house
		// GameObject.
		Frame(T(1, 402, 301, TouchPhase.Ended));
		Assert.Same(house, clicked);

		Frame(T(1, 400, 300, TouchPhase.Began));
		Frame(T(1, 500, 400, TouchPhase.Moved));
		Vector3 floor = Ground(cam, 500, 400);
		// The floor point plus the offset's x and z, raised to the terrain's height (10 - 6.12).
		Near(new Vector3(floor.x, 3.88f, floor.z + 1), house.transform.localPosition);
		Assert.Equal(new Vector3(50, 0, 50), dc.transform.localPosition);
		// The drag handler is raised once, with the DragObject component rather than its
		// GameObject.
		Assert.Equal(new object[] { drag }, dragged);
		Frame(T(1, 500, 400, TouchPhase.Ended));

		// With dragging off, the same gesture pans the camera instead.
		drag.canDrag = false;
		Frame(T(1, 400, 300, TouchPhase.Began));
		Frame(T(1, 300, 300, TouchPhase.Moved));
		Assert.True(dc.transform.localPosition.x > 50);
	}

	[Fact]
	public void TheWorldMapFromLuaLoadsTheTwoByTwoTilesAroundThePointReusesThemAndWrapsTheMap()
	{
		foreach (string id in new[] { "0_0", "1_0", "0_1", "1_1", "2_0", "2_1", "3_15", "4_15", "3_0", "4_0" })
		{
			Bundle("terrain_" + id, new GameObject("ground_" + id));
		}
		WorldMapTreeRendererData trees = new WorldMapTreeRendererData();
		// There is one quad prefab and two tree positions, so the tile's tree mesh repeats the
		// quad's triangles with indices offset by 4.
		trees.prefabs = new[] { new TreeMeshPrefab { vertices = new Vector3[4], uvs = new Vector2[4], triangles = new[] { 0, 1, 2, 2, 1, 3 } } };
		trees.childrenPos = new[] { new Vector3(1, 0, 1), new Vector3(5, 0, 5) };
		trees.childrenIndex = new byte[] { 0, 0 };
		Bundle("tree_0_0", trees);
		Camera cam;
		DragCamera dc = Rig(out cam);
		GameObject root = new GameObject("world");
		// The root is kept inactive while the fields are wired, so the components' activation
		// callbacks run only once everything is set.
		root.SetActive(false);
		WeatherManager weather = root.AddComponent<WeatherManager>();
		weather.cf = dc.gameObject;
		weather.snow = Drawn("snow");
		weather.rain = Drawn("rain");
		weather.rainSplash = Drawn("splash");
		weather.dust = Drawn("dust").AddComponent<ParticleSystem>();
		weather.jintouflare = new GameObject("flare");
		weather.jintouflare.AddComponent<ParticleSystemPlayer>();
		WorldMap map = root.AddComponent<WorldMap>();
		map.mainCamTrans = dc.transform;
		map.rCamera = cam;
		map.weatherManager = weather;
		map.bround = new[] { new GameObject("s"), new GameObject("w"), new GameObject("n"), new GameObject("e") };
		map.broundSize = new Vector4(0, 0, 1280, 1280);
		root.SetActive(true);

		LuaSvr svr = new LuaSvr();
		Lua_WorldMap.reg(svr.luaState);
		LuaFunction go = (LuaFunction)svr.doString(@"starts, loaded = '', 0
			return function(m, x, y)
				m.OnStartLoad = function(n) starts = starts .. n .. ' ' end
				m.OnLoaded = function() loaded = loaded + 1 end
				m:GoTo(x, y, nil)
			end");
		Func<string> tiles = () =>
		{
			List<string> names = new List<string>();
			foreach (TerrainSprite t in map.sprites)
			{
				Assert.Equal(2, t.transform.childCount);
				// Each tile is listed as its name after the first eight characters, then @x,z of
				// its position. Sorting makes the result independent of the sprites' order.
				names.Add(t.o.name.Substring(8) + "@" + t.transform.localPosition.x + "," + t.transform.localPosition.z);
			}
			names.Sort();
			return string.Join(" ", names);
		};
		go.call(map, 100.0, 100.0);
		EngineLoop.Tick();
		// The first GoTo starts 4 tile loads and raises OnLoaded once they have arrived.
		Assert.Equal("4 ", svr.doString("return starts"));
		Assert.Equal(1d, svr.doString("return loaded"));
		Assert.Equal("0_0@0,0 0_1@0,80 1_0@80,0 1_1@80,80", tiles());
		// Child 1 is the cloned ground and child 0 the tree mesh.
		Assert.Equal("ground_0_0(Clone)", map.sprites[0].transform.GetChild(1).name);
		Assert.Equal(new[] { 0, 1, 2, 2, 1, 3, 4, 5, 6, 6, 5, 7 }, MeshOf(map.sprites[0].transform.GetChild(0)).triangles);

		// 130 lies past the middle of tile 1, so the block moves one tile east and keeps two tiles.
		go.call(map, 130.0, 100.0);
		EngineLoop.Tick();
		// Only the 2 new tiles are loaded.
		Assert.Equal("4 2 ", svr.doString("return starts"));
		Assert.Equal(2d, svr.doString("return loaded"));
		Assert.Equal("1_0@80,0 1_1@80,80 2_0@160,0 2_1@160,80", tiles());
		// A move inside the same block starts no load, even without a tick.
		go.call(map, 130.0, 110.0);
		Assert.Equal("4 2 ", svr.doString("return starts"));

		// Outside the map the tiles repeat every 1284 units and the border pieces show.
		go.call(map, -1000.0, 1300.0);
		EngineLoop.Tick();
		// Since -1000 + 1284 = 284, the point lies in tile 3 (240-320), drawn at 240 - 1284 =
		// -1044. Since 1300 - 1284 = 16, it lies in tile 0, drawn at 1284, next to tile 15 at 15 *
		// 80 = 1200.
		Assert.Equal("3_0@-1044,1284 3_15@-1044,1200 4_0@-964,1284 4_15@-964,1200", tiles());
		// The border pieces are ordered s, w, n, e, and only w and n show at this point.
		Assert.Equal(new[] { false, true, true, false }, Array.ConvertAll(map.bround, b => b.activeSelf));
	}

	[Fact]
	public void ATileLetGoReleasesItsTreeBundleAndAnEmptiedBatchItsMesh()
	{
		Bundle("terrain_0_0", new GameObject("ground"));
		Bundle("tree_0_0", new WorldMapTreeRendererData { prefabs = new TreeMeshPrefab[0], childrenPos = new Vector3[0], childrenIndex = new byte[0] });
		GameObject world = new GameObject("world");
		world.SetActive(false);
		TerrainSprite tile = new TerrainSprite(world.AddComponent<WorldMap>());
		tile.Reload(new Vector2i(0, 0));
		EngineLoop.Tick();
		tile.Dispose();
		// 31 ticks outlast the 30-frame delay restored by LoaderTests, so the released tree bundle
		// leaves the cache.
		Ticks(31);
		Assert.False(Hugula.Loader.CacheManager.Contains("tree_0_0.u3d"));

		Atlas atlas = new GameObject("atlas").AddComponent<Atlas>();
		atlas.Mat = new Material(Shader.Find("atlas"));
		GameObject go = new GameObject("house");
		go.SetActive(false);
		MapEnvBuildRenderer house = go.AddComponent<MapEnvBuildRenderer>();
		house.atlas = atlas;
		house.sprite = Sprite.Create(new Texture2D(8, 8), new Rect(0, 0, 8, 8), Vector2.zero);
		go.SetActive(true);
		Mesh mesh = MeshOf(_MEBManager.CreateOne(atlas).transform);
		go.SetActive(false);
		EngineLoop.Tick();
		// Unity's == treats a destroyed object as null, so this passes once the emptied batch has
		// destroyed its mesh.
		Assert.True(mesh == null);
	}

	[Fact]
	public void TerrainQueriesReadTheHeightMapCellBlendingHeightsAndWrappingOutsideTheMap()
	{
		// Halfway between heights 10 and 20 gives 15, and the queries sit 6.12 below the raw
		// heights, so 15 - 6.12 = 8.88. A plain cell gives 10 - 6.12 = 3.88.
		Assert.Equal(8.88f, WorldMap.GetHeightAt(new Vector3(0.5f, 0, 0)), 4);
		Assert.Equal(3.88f, WorldMap.GetHeightAt(new Vector3(700, 0, 700)), 4);
		// The 1 x 1 rectangle at the origin reaches the 20 of cell (1, 0), so 20 - 6.12 = 13.88.
		Assert.Equal(13.88f, WorldMap.GetHeightWithRect(new Vector3(0, 0, 0), 1, 1), 4);
		Assert.Equal(new Vector3(3, 5, 3), WorldMap.GetWorldPosition(new Vector3(3, 0, 3), 5));
		// 1289.5 wraps to 5.5 on the 1284 period; 1282 clamps to the last cell.
		foreach (float x in new[] { 5.5f, 1289.5f })
		{
			Vector3 p = new Vector3(x, 0, 5.2f);
			Assert.True(WorldMap.IsBlockAt(p));
			Assert.True(WorldMap.GetWaterInfo(p));
			Assert.True(WorldMap.GetIsTree(p));
			Assert.Equal(2, WorldMap.GetAreaInfo(p));
			Assert.Equal(3, WorldMap.GetAreaLevel(p));
		}
		// The neighbouring cell (6, 5) has no flags set, so every query reads false or 0.
		Vector3 q = new Vector3(6.5f, 0, 5.5f);
		Assert.False(WorldMap.IsBlockAt(q) || WorldMap.GetWaterInfo(q) || WorldMap.GetIsTree(q));
		Assert.Equal(0, WorldMap.GetAreaInfo(q) + WorldMap.GetAreaLevel(q));
		// A point with x beyond the last cell and a negative z still reads a plain height.
		Assert.Equal(3.88f, WorldMap.GetHeightAt(new Vector3(1282, 0, -3)), 4);
	}

	[Fact]
	public void AMarchingLineFromLuaSpendsItsSegmentsInTurnCarriesItsTroopAndEndsOnce()
	{
		DynamicTomRenderer sprites = Sprites();
		Marchingline m = Line();
		List<WAnimationRolePic> roles = new List<WAnimationRolePic>();
		for (int i = 0; i < 3; i++)
		{
			roles.Add(Role(sprites));
			// Each role sits one unit further behind the head: offsets 0, -1 and -2 on z.
			m.troop.AddRole(roles[i], new Vector3(0, 0, -i));
		}
		LuaSvr svr = new LuaSvr();
		Lua_Marchingline.reg(svr.luaState);
		Lua_MarchingLineMoveData.reg(svr.luaState);
		Call(svr, @"function(m, a, b, c)
			over, m.ctrl = '', 'army'
			m.TimeOverEvent = function(ctrl) over = over .. ctrl end
			m:CreateLine(a, b, a, { MarchingLineMoveData(2, 1), MarchingLineMoveData(0.5, 2) }, c, false, false)
		end", m, new Vector3(10, 0, 10), new Vector3(20, 0, 10), Color.white);
		// Flat ground: the ribbon is its end cross-sections, 0.7 wide, on the terrain.
		Mesh ribbon = MeshOf(m.line.transform);
		Assert.Equal(4, ribbon.vertices.Length);
		// Half of the 0.7 width puts the edge at 10 - 0.35 = 9.65, at the terrain's 3.88.
		Near(new Vector3(20, 3.88f, 9.65f), ribbon.vertices[3]);
		Ticks(15);
		Near(new Vector3(11, 0, 10), m.current3D, 0.05f);
		// At 11 units, the first two roles, with offsets 0 and -1, are shown, and the third is not
		// yet.
		Assert.Equal("Run", roles[0].actions[1]);
		Assert.True(roles[1].active);
		Assert.False(roles[2].active);
		Ticks(15);
		Near(new Vector3(12, 0, 10), m.current3D, 0.05f);
		Near(new Vector3(11, 0, 10), roles[1].localPosition, 0.05f);
		Ticks(60);
		Assert.Equal("Walk", roles[0].actions[1]);
		Assert.True(roles[2].active);
		// The troop ends at x = 13, lifted to the terrain's height.
		Near(new Vector3(13, 3.88f, 10), m.troopBoxGameObject.transform.position, 0.05f);
		Assert.Equal("army", svr.doString("return over"));
		EngineLoop.Tick();
		// A further tick does not raise TimeOverEvent again.
		Assert.Equal("army", svr.doString("return over"));
	}

	[Fact]
	public void AMarchingLineGivenNoSegmentsMidRouteStaysWhereItIsPlacedWithoutErrors()
	{
		Marchingline m = Line();
		m.CreateLine(new Vector3(10, 0, 10), new Vector3(20, 0, 10), new Vector3(10, 0, 10), new[] { new MarchingLineMoveData(3, 10) }, Color.white, false, false);
		Ticks(30);
		// The line is redrawn mid-route at (12, 0, 10) with no segments at all.
		m.CreateLine(new Vector3(10, 0, 10), new Vector3(20, 0, 10), new Vector3(12, 0, 10), null, Color.white, false, false);
		TextWriter stderr = Console.Error;
		StringWriter log = new StringWriter();
		// Standard error is captured to check that no Marchingline message is written. finally
		// restores it even if a tick throws.
		Console.SetError(log);
		try
		{
			Ticks(30);
		}
		finally
		{
			Console.SetError(stderr);
		}
		Assert.DoesNotContain("Marchingline", log.ToString());
		Assert.Equal(new Vector3(12, 0, 10), m.current3D);
	}

	[Fact]
	public void ADynamicTomRendererDrawsEachSpriteAsAQuadOfItsAtlasAndReleasesTheRendererWithItsLastSprite()
	{
		DynamicTomRenderer sprites = Sprites();
		WAnimationRolePic a = Role(sprites);
		WAnimationRolePic b = Role(sprites);
		b.localPosition = new Vector3(5, 0, 0);
		// Both sprites share the one child renderer that the first sprite created.
		Assert.Equal(1, sprites.transform.childCount);
		Mesh mesh = MeshOf(sprites.transform.GetChild(0));
		Ticks(2);
		Assert.Equal(8, mesh.vertices.Length);
		// Each quad uses 2, 0, 1, 2, 3, 0, and the second quad's indices are shifted by its 4
		// vertices.
		Assert.Equal(new[] { 2, 0, 1, 2, 3, 0, 6, 4, 5, 6, 7, 4 }, mesh.triangles);
		// Sprite b sits at x = 5 and its first corner is at -0.5, giving 4.5.
		Near(new Vector3(4.5f, 0, 0), mesh.vertices[4]);
		Assert.InRange(mesh.uv[0].x, 0, 3);
		a.IPlay(WRoleActionDefine.Run);
		EngineLoop.Tick();
		Assert.InRange(mesh.uv[0].x, 4, 7);
		a.active = false;
		EngineLoop.Tick();
		// The inactive sprite keeps its four vertices in the mesh, zeroed.
		Assert.Equal(new Vector3[4], mesh.vertices[0..4]);

		sprites.RemoveAnimationSprite(a);
		// Removing the same sprite twice is harmless. The mesh then shrinks to b's quad alone.
		sprites.RemoveAnimationSprite(a);
		EngineLoop.Tick();
		Assert.Equal(4, mesh.vertices.Length);
		Near(new Vector3(4.5f, 0, 0), mesh.vertices[0]);
		sprites.RemoveAnimationSprite(b);
		EngineLoop.Tick();
		// Removing the last sprite also removes its renderer child.
		Assert.Equal(0, sprites.transform.childCount);
	}

	[Fact]
	public void TheNpcManagerFromLuaSpawnsASequenceThatWalksItsPathAndLeavesAtTheEnd()
	{
		MainCityTomNpcManager m = Npcs(Route("road", 2, Vector3.zero, new Vector3(6, 0, 0), new Vector3(6, 0, 6)));
		LuaSvr svr = new LuaSvr();
		Lua_MainCityTomNpcManager.reg(svr.luaState);
		LuaFunction start = (LuaFunction)svr.doString(@"done = 0
			return function(m, n, every, offset)
				return m:CreateNpcSequence(n, every, 1, 'road', 10, 0.05, offset, 1, 'Soldier', function() done = done + 1 end, 'bubing', 'Walk')
			end");
		// CreateNpcSequence returns a key, used later to stop the sequence.
		string key = (string)start.call(m, 3, new Vector2(0.5f, 0.5f), Vector3.zero);
		Transform renderers = m.DynamicTomRenderer.transform;
		Mesh mesh = MeshOf(renderers.GetChild(0));
		// 0.05 a 1/60 s step is 3 units a second.
		Ticks(10);
		Assert.Equal(4, mesh.vertices.Length);
		Near(new Vector3(1, 0, 0), mesh.vertices[0] + new Vector3(0.5f, 0, 0), 0.05f);
		Ticks(50);
		// 12 vertices mean three NPCs, one quad each.
		Assert.Equal(12, mesh.vertices.Length);
		// It turns north within a unit of the corner, not on it.
		Assert.Equal(5.1f, mesh.vertices[0].x + 0.5f, 2);
		Assert.Equal(0.9f, mesh.vertices[0].z, 2);
		Ticks(90);
		// done counts the onDone callback once per NPC that reached the end, and the emptied
		// renderer is gone.
		Assert.Equal(3d, svr.doString("return done"));
		Assert.Equal(0, renderers.childCount);

		// An unknown path gives no NPC.
		Assert.Null(Call(svr, "function(m, o) return m:CreateNpc(1, 'nowhere', 10, 0.05, o, 1, 'Soldier', nil, 'bubing', 'Walk') end", m, Vector3.zero));
		key = (string)start.call(m, 5, new Vector2(0.5f, 0.5f), Vector3.zero);
		Ticks(20);
		// Stopping the same key twice is harmless.
		Call(svr, "function(m, k) m:StopCreateSequence(k) m:StopCreateSequence(k) end", m, key);
		Ticks(30);
		Assert.Equal(5d, svr.doString("return done"));
		Assert.Equal(0, renderers.childCount);

		// A city sprite joins a role group from Lua and stands at the group's position plus its offset.
		Lua_CRoleGroup.reg(svr.luaState);
		MainCityTomNpc npc = (MainCityTomNpc)Call(svr, "function(m, o) return m:CreateNpc(1, 'road', 10, 0.05, o, 1, 'Soldier', nil, 'bubing', 'Walk') end", m, Vector3.zero);
		Call(svr, "function(n, o, p) local g = CRoleGroup() g:AddRole(n, o) g.position = p end", npc, new Vector3(1, 0, 0), new Vector3(2, 0, 3));
		// The group's position (2, 0, 3) plus the offset (1, 0, 0) gives (3, 0, 3).
		Assert.Equal(new Vector3(3, 0, 3), npc.localPosition);
	}

	[Fact]
	public void NpcsOnPatrolTurnBackAtTheEndWaitersStandFirstAndPostsStandStill()
	{
		MainCityTomNpcManager m = Npcs(Route("patrol", 3, Vector3.zero, new Vector3(3, 0, 0)),
			Route("wait", 4, new Vector3(0, 0, 10), new Vector3(3, 0, 10)), Route("post", 1, new Vector3(7, 0, 7)));
		MainCityTomNpc patrol = m.CreateNpc(1, "patrol", 10, 0.05f, new Vector3(2, 0, 0), 1, "Soldier", null, "bubing", "Walk");
		MainCityTomNpc waiter = m.CreateNpc(1, "wait", 10, 0.05f, Vector3.zero, 1, "Soldier", null, "bubing", "Walk");
		MainCityTomNpc post = m.CreateNpc(1, "post", 10, 0.05f, Vector3.zero, 1, "Soldier", null, "bubing", "Walk");
		// The offset's x puts the patrol 2 to the right of its way: +z when walking +x.
		EngineLoop.Tick();
		Near(new Vector3(0.1f, 0, 2), patrol.localPosition, 0.02f);
		Ticks(25);
		Assert.True(patrol.localPosition.x < 2.9f);
		// The patrol has turned back before reaching x = 3.
		Assert.True(patrol.dir.x < 0);
		Assert.Equal("Stand01", waiter.actions[1]);
		// The waiter stands at 5 fps and stays put until ResetAllPaths lets it walk.
		Assert.Equal(5, waiter.fps);
		Vector3 waiting = waiter.localPosition;
		EngineLoop.Tick();
		Assert.Equal(waiting, waiter.localPosition);
		m.ResetAllPaths();
		EngineLoop.Tick();
		Near(new Vector3(0.1f, 0, 10), waiter.localPosition, 0.02f);
		Assert.Equal("Stand01", post.actions[1]);
		// The post stands on its single point, whatever the offset given.
		Assert.Equal(new Vector3(7, 0, 7), post.localPosition);
	}

	[Fact]
	public void NpcsStepPastAWaypointInAFrameHitchStillTurnOrStopThere()
	{
		MainCityTomNpcManager m = Npcs(Route("road", 2, Vector3.zero, new Vector3(4.5f, 0, 0), new Vector3(4.5f, 0, 4.5f)),
			Route("wait", 4, new Vector3(0, 0, 10), new Vector3(4.5f, 0, 10)));
		MainCityTomNpc walker = m.CreateNpc(1, "road", 10, 0.05f, Vector3.zero, 1, "Soldier", null, "bubing", "Walk");
		MainCityTomNpc waiter = m.CreateNpc(1, "wait", 10, 0.05f, Vector3.zero, 1, "Soldier", null, "bubing", "Walk");
		// One-second frames step 3 units: from 3 to 6, past the corner at 4.5 without coming within 1 of it.
		for (int i = 0; i < 3; i++)
		{
			// Each tick passes a one-second step.
			EngineLoop.Tick(1);
		}
		// Tick 1 reaches 3 and tick 2 reaches 6, past the corner. Tick 3 then turns north from
		// there, giving (6, 0, 3) rather than a point measured from the corner.
		Near(new Vector3(6, 0, 3), walker.localPosition);
		Assert.Equal("Stand01", waiter.actions[1]);
	}

	[Fact]
	public void StoppingASequenceDropsItsNpcsAlsoWhenItSpawnedNoneOrOnAnUnknownPath()
	{
		MainCityTomNpcManager m = Npcs(Route("road", 2, Vector3.zero, new Vector3(6, 0, 0)));
		string none = m.CreateNpcSequence(0, Vector2.one, 1, "road", 10, 0.05f, Vector3.zero, 1, "Soldier", null, "bubing", "Walk");
		string lost = m.CreateNpcSequence(2, Vector2.zero, 1, "nowhere", 10, 0.05f, Vector3.zero, 1, "Soldier", null, "bubing", "Walk");
		string road = m.CreateNpcSequence(2, new Vector2(0.1f, 0.1f), 1, "road", 10, 0.05f, Vector3.zero, 1, "Soldier", null, "bubing", "Walk");
		Ticks(5);
		m.StopCreateSequence(none);
		m.StopCreateSequence(lost);
		m.StopCreateSequence(road);
		// The private mNpces list is read by reflection. After the three stops it must hold no
		// NPC, including those of the zero-count sequence and the unknown-path sequence.
		object kept = typeof(MainCityTomNpcManager).GetField("mNpces", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m);
		Assert.Empty((List<MainCityTomNpc>)kept);
	}

	[Fact]
	public void AThumbnailTileFromLuaStretchesTheSharedQuadOverItsSpriteOnItsAtlasPage()
	{
		ThumbnailTileManager tiles = new GameObject("tiles").AddComponent<ThumbnailTileManager>();
		tiles.TileAtlasTex = new Texture2D(64, 64);
		tiles.TileAtlasTex2 = new Texture2D(64, 64);
		tiles.TileAtlas = new ThumbnailTileAtlas();
		// On the 64 px second page, the rectangle (16, 32, 16, 16) maps to uv x 0.25-0.5 and y
		// 0.5-0.75.
		Sprite grass = Sprite.Create(tiles.TileAtlasTex2, new Rect(16, 32, 16, 16), Vector2.zero);
		grass.name = "grass";
		tiles.TileAtlas.sprites.Add(grass);
		GameObject go = new GameObject("tile");
		ThumbnailTileRenderer tile = go.AddComponent<ThumbnailTileRenderer>();
		tile.MeshFilter = go.AddComponent<MeshFilter>();
		tile.MeshRenderer = go.AddComponent<MeshRenderer>();
		LuaSvr svr = new LuaSvr();
		Lua_ThumbnailTileManager.reg(svr.luaState);
		Lua_ThumbnailTileRenderer.reg(svr.luaState);
		Call(svr, @"function(tiles, tile, offset, pos)
			tiles:Build()
			tile.TileName, tile.Width, tile.Height = 'grass', 2, 3
			tile.Offset, tile.OffsetPos = offset, pos
			tile:ReBuild()
		end", tiles, tile, new Vector2(10, 20), new Vector3(0, 1, 0));
		Mesh mesh = tile.MeshFilter.sharedMesh;
		// Offset places the quad at x = 10, z = 20, and it stretches 2 wide and 3 deep, at
		// OffsetPos's height of 1.
		Assert.Equal(new[] { new Vector3(10, 1, 20), new Vector3(12, 1, 20), new Vector3(12, 1, 23), new Vector3(10, 1, 23) }, mesh.vertices);
		Assert.Equal(new[] { new Vector2(0.25f, 0.5f), new Vector2(0.5f, 0.5f), new Vector2(0.5f, 0.75f), new Vector2(0.25f, 0.75f) }, mesh.uv);
		// The sprite lies on the second texture, so it uses the second material.
		Assert.Same(tiles.TileMaterials[1], tile.MeshRenderer.sharedMaterial);
		// A string assigned to a Vector3 property raises a LuaException.
		Assert.Throws<LuaException>(() => Call(svr, "function(tile) tile.OffsetPos = 'up' end", tile));
	}

	[Fact]
	public void SpriteMendsTomArraysAndListsRebuildTrianglesNpcsKeepTheirPaceSoldiersWithoutAPathStand()
	{
		GameObject go = new GameObject("tom");
		go.SetActive(false);
		// The renderer is configured while its GameObject is inactive and initialised after
		// activation.
		TomRenderer tom = go.AddComponent<TomRenderer>();
		tom.atlas = new[] { Atlas() };
		tom.isCreateShadowRenderer = false;
		tom.renderCamera = new GameObject("camera").AddComponent<Camera>();
		go.SetActive(true);
		tom.Init();
		TomSprite a = new TomSprite(Color.white), b = new TomSprite(Color.white), c = new TomSprite(Color.white);
		tom.AddChild(a);
		tom.AddChild(new[] { b, c });
		EngineLoop.Tick();
		Mesh mesh = MeshOf(go.transform);
		// Three sprites give 3 * 4 = 12 vertices and 3 * 6 = 18 indices.
		Assert.Equal(12, mesh.vertices.Length);
		Assert.Equal(18, mesh.triangles.Length);
		tom.RemoveChild(new List<TomSprite> { a, b });
		EngineLoop.Tick();
		// Only c's quad is left.
		Assert.Equal(new[] { 2, 0, 1, 2, 3, 0 }, mesh.triangles);
		// The list overload tells whether any of the sprites was removed, not just the last.
		Assert.True(tom.RemoveChild(new List<TomSprite> { c, a }));

		// A world-map NPC takes 2 s over its path.
		GameObject world = new GameObject("world");
		world.SetActive(false);
		WorldMap.instance = world.AddComponent<WorldMap>();
		WorldMap.instance.dynamicTomRender = Sprites();
		// The path repeats its first and last points.
		Vector3[] path = { Vector3.zero, Vector3.zero, new Vector3(10, 0, 0), new Vector3(10, 0, 10), new Vector3(10, 0, 10) };
		WNpcSprite npc = WNpcSprite.CreateOneS(Vector3.zero, 2f, 1f, path, 10, false, 0, 1, "soldier", "bubing", "Walk");
		Ticks(30);
		Near(new Vector3(10, 0, 0), npc.localPosition, 0.5f);
		Ticks(30);
		Near(new Vector3(10, 0, 10), npc.localPosition, 0.5f);

		MCTomRendererManager city = new GameObject("city").AddComponent<MCTomRendererManager>();
		city.dynamicTomRenderer = Sprites();
		string[] actions = { "bubing", "Walk" };
		// The soldier gets an empty path, and the actions array is changed in place.
		MainCityTomSoldier idle = MainCityTomSoldier.CreateOne(1, new Vector3[0], 10, 2, false, false, 1, "soldier", actions);
		Ticks(2);
		// Without a path, the soldier sets the action name to Stand01 and stays at the origin.
		Assert.Equal("Stand01", actions[1]);
		Assert.Equal(Vector3.zero, idle.localPosition);
	}

	[Fact]
	public void MarchMendsANewRouteTurnsTheTroopAndMoreThanFourTowersAllFireTheirRounds()
	{
		DynamicTomRenderer sprites = Sprites();
		Marchingline m = Line();
		WAnimationRolePic lead = Role(sprites), rear = Role(sprites);
		m.troop.AddRole(lead, Vector3.zero);
		m.troop.AddRole(rear, new Vector3(0, 0, -1));
		m.CreateLine(new Vector3(10, 0, 10), new Vector3(20, 0, 10), new Vector3(10, 0, 10), new[] { new MarchingLineMoveData(3, 10) }, Color.white, false, false);
		Ticks(30);
		// The route is renewed from the current point toward (13, 0, 20).
		m.UpdateLineStatus(m.current3D, new Vector3(13, 0, 20), new[] { new MarchingLineMoveData(3, 10) });
		Ticks(30);
		Near(new Vector3(13, 0, 13), m.current3D, 0.05f);
		Near(new Vector3(0, 1, 0), m.troop.dir2);
		// The rear role sits one unit behind the head along the new northward heading.
		Near(new Vector3(13, 0, 12), rear.localPosition, 0.05f);

		GameObject go = new GameObject("towers");
		go.SetActive(false);
		MapTowerShootManager towers = go.AddComponent<MapTowerShootManager>();
		towers.fortressAttackPrefab = new GameObject("f");
		towers.kingCityUnderAttackPrefab = new GameObject("k");
		towers.towerAttackPrefab = new GameObject("t");
		towers.troopUnderAttackPrefab = new GameObject("x");
		towers.fortressAttackInterval = towers.towerAttackInterval = 1;
		towers.fortressAttackDuration = towers.towerAttackDuration = 0.5f;
		go.SetActive(true);
		// There are five fortresses, and five towers each aimed at its own marching line at x = i.
		for (int i = 0; i < 5; i++)
		{
			towers.AddFortress(new GameObject("f" + i));
			Marchingline target = Line();
			target.current3D = new Vector3(i, 0, 7);
			towers.AddTower(new GameObject("t" + i), target);
		}
		Ticks(50);
		// Four fortress and four tower effects, the royal city's, and one at each line.
		string shown = "";
		for (int i = 0; i < go.transform.childCount; i++)
		{
			Transform t = go.transform.GetChild(i);
			// Each child adds its name's first letter, or - if it is inactive. Effects named x
			// also add their x position, so each can be matched to its line.
			shown += (t.gameObject.activeSelf ? t.name[0] : '-') + (t.name[0] == 'x' ? t.position.x.ToString() : "");
		}
		Assert.Equal("kffffttttx0x1x2x3x4", shown);
	}
}
