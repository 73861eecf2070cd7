using System;
using System.Collections.Generic;
using System.Linq;
using Hugula.UGUIExtend;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.EventSystems.ExecuteEvents;

/// <summary>Lists, layouts, tables, ticker, pages, groups, buttons and triggers.</summary>
public class UiListTests : IDisposable
{
	public UiListTests()
	{
		EngineLoop.Reset();
		Input.Reset();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		Input.Reset();
		Screen.width = 1280;
		Screen.height = 720;
		Localization.fnGetvalue = null;
		// Empty delegates take the place of handlers set from Lua, so no Lua function from one
		// test is reached by a later one.
		UGUIEvent.onClickHandle = delegate { };
		UGUIEvent.onDropHandle = delegate { };
	}

	/// <summary>
	/// SetParent with false keeps the local size and position that were just set.
	/// </summary>
	static GameObject UI(string name, float w, float h, Transform parent = null)
	{
		var go = new GameObject(name);
		var rt = go.AddComponent<RectTransform>();
		rt.sizeDelta = new Vector2(w, h);
		if (parent != null)
		{
			rt.SetParent(parent, false);
		}
		return go;
	}

	/// <summary>
	/// Sets only position, while Moved sets only delta. Components read one or the other.
	/// </summary>
	static PointerEventData Ev(float x = 0, float y = 0)
	{
		return new PointerEventData(EventSystem.current) { position = new Vector2(x, y) };
	}

	static PointerEventData Moved(float dx, float dy)
	{
		return new PointerEventData(EventSystem.current) { delta = new Vector2(dx, dy) };
	}

	/// <summary>
	/// A touch is in the Moved phase unless a phase is given.
	/// </summary>
	static Touch Finger(float x, float y, TouchPhase phase = TouchPhase.Moved)
	{
		return new Touch { position = new Vector2(x, y), phase = phase };
	}

	static void Send<T>(GameObject go, EventFunction<T> f, PointerEventData e = null) where T : IEventSystemHandler
	{
		Execute(go, e ?? Ev(), f);
	}

	static void Click(GameObject go)
	{
		Send(go, pointerClickHandler);
	}

	/// <summary>
	/// Each reg receives the new state. L(x) appends to the global log that Log joins with spaces.
	/// </summary>
	static LuaSvr Lua(params Action<IntPtr>[] regs)
	{
		var svr = new LuaSvr();
		foreach (var reg in regs)
			reg(svr.luaState);
		svr.doString("log = {} function L(x) log[#log+1] = x end");
		return svr;
	}

	/// <summary>
	/// The body sees the first two arguments as a and b, and any further arguments are not named.
	/// </summary>
	static object Call(LuaSvr svr, string body, params object[] args)
	{
		return ((LuaFunction)svr.doString("return function(a, b) " + body + " end")).call(args);
	}

	static string Log(LuaSvr svr)
	{
		return (string)svr.doString("return table.concat(log, ' ')");
	}

	/// <summary>
	/// The default step is 0.05 s a frame.
	/// </summary>
	static void Ticks(int n, float dt = 0.05f)
	{
		for (int i = 0; i < n; i++)
			EngineLoop.Tick(dt);
	}

	/// <summary>
	/// The prefab is inactive, so only its clones appear as list rows.
	/// </summary>
	static TListItemSelectable RowPrefab()
	{
		var row = UI("row", 300, 50);
		row.SetActive(false);
		return row.AddComponent<TListItemSelectable>();
	}

	static TListItemSelectable[] Rows(GameObject list)
	{
		return list.GetComponentsInChildren<TListItemSelectable>(true);
	}

	static TListItemSelectable Shown(GameObject list, int id)
	{
		// Throws if no active row has that id.
		return Rows(list).First(r => r.gameObject.activeSelf && r.id == id);
	}

	[Fact]
	public void LuaListShowsRowsInTheMaskRecyclesThemAndSelectsOnClick()
	{
		var go = UI("list", 300, 200);
		var list = go.AddComponent<TList>();
		var svr = Lua(Lua_TList.reg);
		// Rows are added as AddData(id, score, height) between Init and InitDone.
		Call(svr, @"
			a.itemPrefab = b
			a.onRenderFunc = function(item, id) L('r'..id) end
			a.onSelectFunc = function(id) L('s'..id) end
			a.onDeSelectFunc = function(id) L('d'..id) end
			a:Init()
			for i = 1, 10 do a:AddData(i, i, 50) end
			a:InitDone()", list, RowPrefab());
		// Mask 200, rows 50 with gap 15: rows 1 to 3 overlap it; the first is selected.
		Assert.Equal("r1 r2 r3 s1 r1", Log(svr));
		// Only the rows that overlap the mask get objects.
		Assert.Equal(3, Rows(go).Length);

		Call(svr, "log = {} a:ScrollToIndex(5, 0)", list);
		// ScrollToIndex(5) brings row id 6 to the top. Four rows now overlap, so a fourth object
		// is made and the earlier three are reused.
		Assert.Equal("r6 r7 r8 r9", Log(svr));
		Assert.Equal(4, Rows(go).Length);
		Assert.Equal(new[] { 6, 7, 8, 9 }, Rows(go).Where(r => r.gameObject.activeSelf).Select(r => r.id).OrderBy(i => i));
		var seven = Shown(go, 7);
		Assert.Equal(-65f, ((RectTransform)seven.transform).anchoredPosition.y, 3);

		svr.doString("log = {}");
		Click(seven.gameObject);
		// Moving the selection deselects 1, selects 7 and renders 7 again.
		Assert.Equal("d1 s7 r7", Log(svr));
		Assert.True(seven.isSelected);

		// A finger moving 40 px down pulls the content 40 px back toward the top.
		var drag = Ev(150, 100);
		Send(go, beginDragHandler, drag);
		// The events carry no delta, so the list moves by the change in position between begin and
		// drag.
		drag.position = new Vector2(150, 60);
		Send(go, dragHandler, drag);
		Assert.Equal(-292.5f, list.currentPos, 3);
	}

	[Fact]
	public void ListKeepsScoreOrderAndMovesSelectionOffRemovedRows()
	{
		var go = UI("list", 300, 200);
		var list = go.AddComponent<TList>();
		list.itemPrefab = RowPrefab();
		var log = new List<string>();
		list.onRenderFunc = (item, id) => { };
		list.onSelectFunc = id => log.Add("s" + id);
		list.onDeSelectFunc = id => log.Add("d" + id);
		// An empty list reports no selection for the scrolls below.
		list.Init();
		list.InitDone();
		list.ScrollToBottom(false);
		list.ScrollToTop(false);
		list.ScrollToIndex(2, 0);
		Assert.Empty(log);

		list.Init();
		list.AddData(3, 30, 50);
		list.AddData(1, 10, 50);
		list.AddData(2, 20, 50);
		list.InitDone();
		list.UpdateScore(1, 25);
		// Scores sort ascending: 10, 20, 30 at first. UpdateScore(1, 25) moves id 1 between 2 (20)
		// and 3 (30). GetIdx past the end gives −1, and GetIndex of an unknown id gives 0.
		Assert.Equal(new[] { 2, 1, 3, -1 }, new[] { 0, 1, 2, 3 }.Select(list.GetIdx));
		Assert.Equal(0, list.GetIndex(99));

		// InitDone selected id 1, the lowest score before the update. Removing it selects id 3,
		// now at its index 1. Removing 3 leaves nothing at index 1, so the selection moves to id
		// 2. No deselect is reported for removed rows.
		list.RemoveData(1);
		list.RemoveData(3);
		Assert.Equal(new[] { "s1", "s3", "s2" }, log);
		Assert.True(Shown(go, 2).isSelected);

		// Removing the last row clears the selection, so the id can be selected again.
		list.RemoveData(2);
		list.AddData(2, 0, 50);
		var row = Shown(go, 2);
		// A re-added id starts unselected, and the click reports s2 again.
		Assert.False(row.isSelected);
		Click(row.gameObject);
		Assert.Equal(new[] { "s1", "s3", "s2", "s2" }, log);
		Assert.True(row.isSelected);
	}

	[Fact]
	public void ScrollerClampsSpringsBackFromOverDragAndCircleListBendsRows()
	{
		var go = UI("list", 300, 200);
		var list = go.AddComponent<TCircleList>();
		list.itemPrefab = RowPrefab();
		list.onRenderFunc = (item, id) => { };
		list.Init();
		for (int i = 1; i <= 10; i++)
			list.AddData(i, i, 50);
		list.InitDone();
		// Radius max(200 / 2, 300 * 2) = 600, rows 67.5 and 2.5 from the middle: x = r - sqrt(r² - d²).
		Assert.Equal(new[] { 3.809f, 0.005f }, new[] { 1, 2 }.Select(id => (float)Math.Round(((RectTransform)Shown(go, id).transform).anchoredPosition.x, 3)));

		// Content 650 in a mask of 200: positions stay within -450..0.
		list.ScrollToPos(-1000, 0);
		// Ten rows of 65 give 650, and 650 − 200 = 450.
		Assert.Equal(-450f, list.currentPos);
		list.ScrollToPos(50, 0);
		Assert.Equal(0f, list.currentPos);
		// An index past the end clamps the same way a position does.
		list.ScrollToIndex(99, 0);
		Assert.Equal(-450f, list.currentPos);
		// Back to the top before the over-drag case.
		list.ScrollToPos(0, 0);

		// Past the top the drag slows by (1 - over / 40)^2, then the release springs back.
		var drag = Ev(0, 100);
		Send(go, beginDragHandler, drag);
		drag.position = new Vector2(0, 80);
		Send(go, dragHandler, drag);
		drag.position = new Vector2(0, 60);
		Send(go, dragHandler, drag);
		// The first 20 px step starts at over 0 and moves 20. The second starts at over 20 and
		// moves 20 × (1 − 20/40)² = 5, which gives 25.
		Assert.Equal(25f, list.currentPos, 3);
		Send(go, endDragHandler, drag);
		// Ten ticks of 0.05 s bring it back to 0.
		Ticks(10);
		Assert.Equal(0f, list.currentPos, 3);

		// Content shorter than the mask cannot scroll.
		list.Init();
		list.AddData(1, 1, 50);
		list.InitDone();
		// One row of 65 fits the 200 mask, so the range is 0 to 0.
		list.ScrollToPos(-100, 0);
		Assert.Equal(0f, list.currentPos);

		// A list filled before layout gives its mask a height later; a drag still moves it.
		var late = UI("late", 300, 0);
		var lateList = late.AddComponent<TList>();
		lateList.itemPrefab = RowPrefab();
		lateList.onRenderFunc = (item, id) => { };
		lateList.Init();
		lateList.AddData(1, 1, 50);
		lateList.InitDone();
		((RectTransform)late.transform).sizeDelta = new Vector2(300, 200);
		// A tick after the resize lets the list use the new height.
		EngineLoop.Tick();
		Send(late, beginDragHandler, drag);
		drag.position = new Vector2(0, 40);
		Send(late, dragHandler, drag);
		// The reused event begins at 60 and moves to 40, a single 20 px step taken in full because
		// over was 0.
		Assert.Equal(20f, lateList.currentPos, 3);
	}

	[Fact]
	public void LuaLayoutGivesForcedSizesThenSharesTheRestByPercent()
	{
		var root = UI("layout", 200, 300);
		var items = new TLayoutItem[3];
		for (int i = 0; i < 3; i++)
			items[i] = UI("item" + i, 10, 10, root.transform).AddComponent<TLayoutItem>();
		root.AddComponent<TLayout>();
		EngineLoop.Tick();
		// With no settings, the three items share the 300 height equally and take the root's 200
		// width.
		Assert.All(items, t => Assert.Equal(new Vector2(200, 100), ((RectTransform)t.transform).sizeDelta));

		var svr = Lua(Lua_TLayoutItem.reg);
		// Items stack downward in sortIndex order: item 2 (−1), item 0, item 1. The forced 60
		// leaves 240, which percents 3 to 1 split into 180 and 60.
		Call(svr, "a.forceSize = 60 b.percent = 1 b.sortIndex = 1 a.sortIndex = 0", items[0], items[1]);
		Call(svr, "a.percent = 3 a.sortIndex = -1", items[2]);
		EngineLoop.Tick();
		Func<int, string> at = i => ((RectTransform)items[i].transform).anchoredPosition.y + "/" + ((RectTransform)items[i].transform).sizeDelta.y;
		Assert.Equal(new[] { "-180/60", "-240/60", "0/180" }, new[] { 0, 1, 2 }.Select(at));

		items[1].gameObject.SetActive(false);
		// Hiding item 1 gives its share to item 2, so item 2 takes all 240 and item 0 moves to
		// −240.
		EngineLoop.Tick();
		Assert.Equal(new[] { "-240/60", "0/240" }, new[] { 0, 2 }.Select(at));

		// Forced sizes that fill the space leave nothing to the others.
		((RectTransform)root.transform).sizeDelta = new Vector2(200, 50);
		EngineLoop.Tick();
		// In a 50 high root the forced 60 already fills the space, so item 2 gets 0.
		Assert.Equal(new[] { "0/60", "0/0" }, new[] { 0, 2 }.Select(at));
	}

	[Fact]
	public void GridLinesLineUpOnTheirWidestOrTallestItem()
	{
		// Horizontal: lines of two stack downward and run left to right.
		var root = UI("grid", 10, 10);
		var sizes = new[] { 40f, 100f, 40f, 100f };
		var cells = sizes.Select((w, i) => (RectTransform)UI("c" + i, w, 30, root.transform).transform).ToArray();
		var grid = root.AddComponent<TiledGridLayOut>();
		grid.lineCount = 2;
		grid.offset = new Vector2(5, 5);
		grid.Reposition();
		// Line two starts after 5 + 100 + 5, so its 100 wide item is centred at 160.
		Assert.Equal(new[] { 55f, 55f, 160f, 160f }, cells.Select(c => c.anchoredPosition.x));
		// Width 5 + 100 + 5 + 100 + 5 = 215, and height 5 + 30 + 5 + 30 + 5 = 75.
		Assert.Equal(new Vector2(215, 75), ((RectTransform)root.transform).rect.size);
		// A child added or moved lays the grid out again: line three, then the new child first.
		var added = (RectTransform)UI("c4", 40, 30, root.transform).transform;
		// Line three starts at 215 and centres its 40 wide item at 235.
		Assert.Equal(235f, added.anchoredPosition.x);
		added.SetSiblingIndex(0);
		// The order becomes c4, c0, c1, c2, c3. Lines are widest 40 (centre 25), then 100 starting
		// at 50 (centre 100), then c3 starting at 155 (centre 205).
		Assert.Equal(new[] { 25f, 100f, 205f }, new[] { added, cells[1], cells[3] }.Select(c => c.anchoredPosition.x));

		// Vertical: lines run left to right and stack downward.
		var root2 = UI("grid2", 10, 10);
		// Heights are 30, 60, 30, 60, so each row is 60 tall at its tallest item.
		var cells2 = sizes.Select((h, i) => (RectTransform)UI("c" + i, 30, h / 2 + 10, root2.transform).transform).ToArray();
		var grid2 = root2.AddComponent<TiledGridLayOut>();
		grid2.lineCount = 2;
		grid2.offset = new Vector2(5, 5);
		grid2.direction = TiledGridLayOut.TileDirection.Vertical;
		grid2.Reposition();
		// Row two starts 5 + 60 + 5 down, so its 60 high item is centred 100 down.
		Assert.Equal(new[] { -35f, -35f, -100f, -100f }, cells2.Select(c => c.anchoredPosition.y));
		// Width 5 + 30 + 5 + 30 + 5 = 75, and height 5 + 60 + 5 + 60 + 5 = 135.
		Assert.Equal(new Vector2(75, 135), ((RectTransform)root2.transform).rect.size);
	}

	[Fact]
	public void ScreenConfigShowsGroupBackgroundTitleAndSizeHelpersFollow()
	{
		Localization.fnGetvalue = null;
		var uiRoot = new GameObject("uiroot");
		// Objects in this test are built inactive and activated only after their fields are set,
		// so the components' enable-time code sees filled fields.
		uiRoot.SetActive(false);
		var page = new GameObject("pageui");
		page.transform.SetParent(uiRoot.transform, false);
		var parts = Enumerable.Range(0, 3).Select(i => new GameObject("part" + i)).ToArray();
		var bg = new GameObject("bg");
		var group = bg.AddComponent<CanvasGroup>();
		var raw = bg.AddComponent<TRawImage>();
		bg.AddComponent<AlphaAnimation>();
		var title = new GameObject("title").AddComponent<Text>();
		var manager = page.AddComponent<UILayoutManager>();
		manager.allObjects = parts;
		manager.groups = new[] { new UILayoutManager.GroupItem { showObjs = new[] { parts[0] } }, new UILayoutManager.GroupItem { showObjs = new[] { parts[1], parts[2] } } };
		manager.rimgSpecialBG = raw;
		manager.title = title;
		var autoRoot = uiRoot.AddComponent<UIAutoRoot>();
		autoRoot.pageui_root = page;
		autoRoot.children = new[] { page };
		uiRoot.SetActive(true);
		EngineLoop.Tick();
		// With no screen config open yet, group 1 (parts 1 and 2) is showing.
		Assert.Equal(new[] { false, true, true }, parts.Select(p => p.activeSelf));
		// A layer id that is not known gives null.
		Assert.Null(autoRoot.GetLayerById(5));
		// A later root takes over, and the earlier one going away leaves it in place.
		var nextRoot = new GameObject("uiroot2").AddComponent<UIAutoRoot>();
		UnityEngine.Object.DestroyImmediate(autoRoot);
		Assert.Same(nextRoot, UIAutoRoot.instance);
		UnityEngine.Object.DestroyImmediate(nextRoot.gameObject);

		var textures = new[] { new Texture2D(4, 4), new Texture2D(4, 4) };
		var screens = new UIConfig[2];
		for (int i = 0; i < 2; i++)
		{
			var screen = new GameObject("screen" + i);
			screen.SetActive(false);
			screens[i] = screen.AddComponent<UIConfig>();
			screens[i].specialBg = textures[i];
			screens[i].titleName = "title" + i;
			screen.SetActive(true);
		}
		// Two screens open in order, and the newer one sets the group (0 here), the title and the
		// background. The background then fades in from alpha 0 over the ticks below.
		Assert.Equal(new[] { true, false, false }, parts.Select(p => p.activeSelf));
		Assert.Equal("title1", title.text);
		Assert.Same(textures[1], raw.texture);
		Assert.Equal(0f, group.alpha);
		Ticks(30, 0.1f);
		Assert.Equal(1f, group.alpha);
		// Setting layoutIndex from Lua switches the shown parts at once.
		Call(Lua(Lua_UIConfig.reg), "a.layoutIndex = 1", screens[1]);
		Assert.Equal(new[] { false, true, true }, parts.Select(p => p.activeSelf));
		// The older screen closing leaves the newer screen's background showing.
		screens[0].gameObject.SetActive(false);
		Assert.True(bg.activeSelf);
		screens[1].gameObject.SetActive(false);
		// Closing the last screen hides the background and empties the title.
		Assert.False(bg.activeSelf);
		Assert.Equal("", title.text);

		Screen.width = 2436;
		Screen.height = 1125;
		var canvas = UI("canvas", 10, 10);
		canvas.SetActive(false);
		canvas.AddComponent<CanvasScaler>().referenceResolution = new Vector2(1334, 750);
		UI("scaled", 10, 10, canvas.transform).AddComponent<RatioScaler>();
		canvas.SetActive(true);
		// 1125 × 1334 / 750 = 2001, the width that the reference aspect gives at this height. The
		// child is scaled by 2436 / 2001.
		Assert.Equal(2436f / 2001f, canvas.transform.GetChild(0).localScale.x, 4);

		var source = UI("source", 120, 50);
		var follower = (RectTransform)UI("follower", 1, 1).transform;
		source.SetActive(false);
		source.AddComponent<UISizeFollow>().follows = new[] { new UISizeFollow.FollowItem { follower = follower, padding = new RectOffset(10, 10, 5, 5) } };
		source.SetActive(true);
		((RectTransform)source.transform).sizeDelta = new Vector2(200, 80);
		// The follower takes the source size plus padding (left, right, top, bottom): 200 + 20 by
		// 80 + 10, with no tick needed.
		Assert.Equal(new Vector2(220, 90), follower.rect.size);
	}

	[Fact]
	public void LuaDataBuildsTitlesAndAnOpenTitleLaysOutItsDetails()
	{
		var go = UI("table", 400, 600);
		var table = go.AddComponent<TileScrollTable>();
		var title = UI("title", 200, 40);
		title.SetActive(false);
		table.tilePrefab = title.AddComponent<TileScrollItem>();
		var titleLayout = title.AddComponent<TiledGridLayOut>();
		titleLayout.offset = 5 * Vector2.one;
		titleLayout.padding = new RectOffset(5, 5, 40, 5);
		var detail = UI("detail", 180, 30);
		detail.SetActive(false);
		table.detailPrefab = detail.AddComponent<ScrollRectItem>();
		var svr = Lua(Lua_TileScrollTable.reg, Lua_TileScrollItem.reg);
		Call(svr, @"
			a.titleInit = function(i, item) L('i'..i) end
			a.updateItem = function(item, sub) L(sub) end
			a.titleState = function(item) L('s') end
			a.data = { {'a', 'b'}, {'c'} }", table);
		EngineLoop.Tick();
		var titles = go.GetComponentsInChildren<TileScrollItem>(true);
		// The table object holds exactly one grid layout, and each title clone keeps the layout
		// from its prefab.
		Assert.Single(go.GetComponents<TiledGridLayOut>());
		Assert.All(titles, t => Assert.NotNull(t.gameObject.GetComponent<TiledGridLayOut>()));

		Call(svr, "a:SetItemActive(true)", titles[0]);
		Assert.Equal("i1 i2 a b", Log(svr));
		var details = titles[0].GetComponentsInChildren<ScrollRectItem>(true);
		// The title prefab's own layout (gaps of 5, 40 at the top) puts the two details side by side.
		Assert.Equal(185f, details[1].transform.localPosition.x - details[0].transform.localPosition.x, 3);
		// Details are 180 wide with a gap of 5, so they are 185 apart. The first centre is 40 of
		// top padding plus half of 30, which is 55 down.
		Assert.Equal(-55f, ((RectTransform)details[0].transform).anchoredPosition.y, 3);

		// With one title open at a time, a click closes the others and reports every title.
		table.canMutliOn = false;
		table.TitleClick(titles[1]);
		// Each title reports its state once, and no detail of c is rendered.
		Assert.Equal("i1 i2 a b s s", Log(svr));
		Assert.All(details, d => Assert.False(d.gameObject.activeSelf));

		// A title prefab without a layout gets one of its own at start.
		var bare = UI("bare", 400, 600).AddComponent<TileScrollTable>();
		var plain = UI("plain", 200, 40);
		plain.SetActive(false);
		bare.tilePrefab = plain.AddComponent<TileScrollItem>();
		Call(svr, "a.data = { {'x'} }", bare);
		EngineLoop.Tick();
		// The plain prefab has no layout, yet its clone has one after the tick.
		Assert.NotNull(bare.GetComponentInChildren<TileScrollItem>(true).GetComponent<TiledGridLayOut>());
	}

	[Fact]
	public void TickerSlidesInDropsRepeatsLiftsOldestAndEmpties()
	{
		var root = UI("ticker", 300, 200);
		root.SetActive(false);
		var template = UI("item", 300, 40, root.transform);
		// The template sits at −200 and is inactive, and entries are clones of it.
		template.transform.localPosition = new Vector3(0, -200, 0);
		template.SetActive(false);
		var ticker = root.AddComponent<AutoHideTable>();
		ticker.item = template;
		root.SetActive(true);
		var svr = Lua(Lua_AutoHideTable.reg);
		Call(svr, @"
			a.onCompareData = function(x, y) return x.id == y.id end
			a.onItemRender = function(go, d) L('r'..d.id) end
			a.onItemShow = function(go) L('show') end
			a.onItemBeginHide = function(go, d) L('h'..d.id) end
			a.onTableHide = function() L('empty') end
			a:AddItem({id = 1}) a:AddItem({id = 1}) a:AddItem({id = 2}) a:AddItem({id = 3})", ticker);
		Ticks(11);
		// The repeated id 1 is dropped by onCompareData. After 11 ticks only the first two entries
		// have been rendered, and only the first has been shown.
		Assert.Equal("r1 show r2", Log(svr));
		Ticks(20);
		// Clones stack 40 apart from −240, and the root has risen by 40 while the first clone is
		// hidden.
		Assert.Equal(new[] { -240f, -280f, -320f }, new[] { 1, 2, 3 }.Select(i => root.transform.GetChild(i).localPosition.y));
		Assert.Equal(40f, root.transform.localPosition.y, 3);
		Assert.False(root.transform.GetChild(1).gameObject.activeSelf);

		Ticks(40);
		Assert.Equal("r1 show r2 show r3 h1 show h2 h3 empty", Log(svr));
		// Once the ticker is empty the root is back at 0.
		Assert.Equal(0f, root.transform.localPosition.y);
		// Once empty, the last entry may show again, in a pooled clone.
		Call(svr, "log = {} a:AddItem({id = 3})", ticker);
		Assert.Equal("r3", Log(svr));
		// The template plus three clones, with one clone reused for the new entry.
		Assert.Equal(4, root.transform.childCount);
	}

	[Fact]
	public void LuaPageDotsShowTheWindowAndArrowsAndDotsTurnPages()
	{
		var root = new GameObject("pages");
		root.SetActive(false);
		var layout = new GameObject("dots").transform;
		layout.SetParent(root.transform, false);
		for (int i = 0; i < 3; i++)
			new GameObject("dot" + i).AddComponent<TButton>().transform.SetParent(layout, false);
		var pages = root.AddComponent<PageToggle>();
		pages.layout = layout;
		pages.leftBtn = new GameObject("left").AddComponent<TButton>();
		pages.rightBtn = new GameObject("right").AddComponent<TButton>();
		root.SetActive(true);
		var svr = Lua(Lua_PageToggle.reg);
		// Five pages, two dots a window, current page 4: windows are 1–2, 3–4 and 5, so the second
		// window shows. onTabBtn reports 4.
		Call(svr, "a.onTabBtn = function(i) L(i) end a.shownMaxCount = 2 a.pageCount = 5 a.curIdx = 4", pages);
		EngineLoop.Tick();
		Func<string> dots = () => string.Join(",", Enumerable.Range(0, layout.childCount).Select(i => layout.GetChild(i).GetComponent<TButton>().interactable ? "o" : "X"));
		// Pages 3 and 4 form the second window; the current dot is not clickable.
		Assert.Equal("o,X", dots());
		Assert.Equal("4", Log(svr));

		Click(pages.rightBtn.gameObject);
		EngineLoop.Tick();
		Assert.Equal("X", dots());
		// Page 5 fills the last window alone, with one dot, and the right arrow hides on the last
		// page.
		Assert.False(pages.rightBtn.gameObject.activeSelf);
		Click(pages.leftBtn.gameObject);
		Click(layout.GetChild(0).gameObject);
		// Left goes back to 4, and the first dot of that window goes to 3.
		Assert.Equal("4 5 4 3", Log(svr));
		Assert.Equal("X,o", dots());
		Call(svr, "a.lockCallBack = true a.curIdx = 9", pages);
		// With lockCallBack set, an index past pageCount clamps to 5 and nothing is reported.
		Assert.Equal(5, pages.curIdx);
		Assert.Equal("4 5 4 3", Log(svr));
	}

	[Fact]
	public void TabsSwitchesAndGroupsKeepOneOnAndIgnoreBadIndices()
	{
		var tabs = new GameObject("tabs");
		tabs.SetActive(false);
		for (int i = 0; i < 3; i++)
		{
			var tab = new GameObject("tab" + i);
			tab.AddComponent<TButton>();
			tab.AddComponent<TabBtn>();
			tab.transform.SetParent(tabs.transform, false);
		}
		var tabGroup = tabs.AddComponent<TabGroup>();
		tabs.SetActive(true);
		int picked = 0;
		tabGroup.onTabBtn = i => picked = i;
		Click(tabs.transform.GetChild(2).gameObject);
		tabGroup.curIdx = 4;
		// Clicking child 2 reports tab 3. The out-of-range curIdx of 4 changes neither the pick
		// nor which tab is disabled.
		Assert.Equal(3, picked);
		Assert.Equal(new[] { true, true, false }, Enumerable.Range(0, 3).Select(i => tabs.transform.GetChild(i).GetComponent<TButton>().interactable));

		var switches = new SwitchButton[3];
		var holder = new GameObject("switches");
		holder.SetActive(false);
		for (int i = 0; i < 3; i++)
		{
			var s = new GameObject("switch" + i);
			s.AddComponent<Button>();
			switches[i] = s.AddComponent<SwitchButton>();
			switches[i].highlight = new GameObject("on" + i);
		}
		var buttons = holder.AddComponent<ButtonGroup>();
		buttons.buttonGroup = switches;
		holder.SetActive(true);
		EngineLoop.Tick();
		var updates = new List<int>();
		buttons.updateFunc = updates.Add;
		Click(switches[2].gameObject);
		Click(switches[2].gameObject);
		Assert.Equal(new[] { false, false, true }, switches.Select(s => s.highlight.activeSelf));
		// A second click on the switch that is already on reports nothing more.
		Assert.Equal(new[] { 3 }, updates);
		buttons.SetOnIndex(9);
		Assert.Equal(3, buttons.onIndex);
		buttons.SetOnIndex(0);
		// An index of 9 is ignored, and 0 turns every switch off.
		Assert.All(switches, s => Assert.False(s.isOn));

		var objs = Enumerable.Range(0, 4).Select(i => new GameObject("o" + i)).ToArray();
		var groups = new GameObject("groups").AddComponent<GroupActive>();
		// Group 1 shares objs[1] with group 0, and group 2 holds a null item.
		groups.groups = new[] { new GroupActive.GroupItem { items = new[] { objs[0], objs[1] } }, new GroupActive.GroupItem { items = new[] { objs[1], objs[2] } }, new GroupActive.GroupItem { items = new[] { objs[3], null } } };
		groups.selectedGroup = 0;
		var svr = Lua(Lua_GroupActive.reg);
		Call(svr, "a:SetGroup(1)", groups);
		// SetGroup shows its effect only after the tick.
		Assert.All(objs, o => Assert.True(o.activeSelf));
		EngineLoop.Tick();
		Func<string> shown = () => string.Concat(objs.Select(o => o.activeSelf ? "1" : "0"));
		Assert.Equal("0110", shown());
		// NextGroup goes 1 to 2, then wraps to 0: 2 × 10 + 0 = 20.
		Assert.Equal(20.0, Call(svr, "a:NextGroup() local n = a.currentGroupIndex a:NextGroup() return n * 10 + a.currentGroupIndex", groups));
		Assert.Equal("1100", shown());
		groups.SetGroup(9);
		groups.PreviousGroup();
		Assert.Equal(0, groups.currentGroupIndex);
		groups.SetGroup(-1);
		// Group −1 hides every object.
		Assert.Equal("0000", shown());
	}

	[Fact]
	public void PressGrowsAndTintsClicksReachLuaDisablingRestores()
	{
		var go = new GameObject("button");
		go.SetActive(false);
		var button = go.AddComponent<TButton>();
		go.AddComponent<ButtonScale>();
		var tint = go.AddComponent<ButtonColorSwitch>();
		tint.target = new GameObject("label").AddComponent<Image>();
		tint.normal = Color.white;
		tint.down = new Color(1, 0, 0, 1);
		tint.disable = new Color(0, 0, 0, 1);
		go.SetActive(true);
		int clicks = 0;
		button.onClick.AddListener(() => clicks++);

		Send(go, pointerDownHandler);
		// Pressing tints at once, and ten ticks of 0.05 s grow the button to 1.1.
		Assert.Equal(tint.down, tint.target.color);
		Ticks(10);
		Assert.Equal(1.1f, go.transform.localScale.x, 4);
		Send(go, pointerUpHandler);
		Click(go);
		Ticks(10);
		Assert.Equal(1f, go.transform.localScale.x, 4);
		Assert.Equal(Color.white, tint.target.color);

		button.interactable = false;
		Send(go, pointerDownHandler);
		Click(go);
		Ticks(10);
		// While not interactable, press and click do nothing and the tint shows disable.
		Assert.Equal(1, clicks);
		Assert.Equal(1f, go.transform.localScale.x, 4);
		Assert.Equal(tint.disable, tint.target.color);

		// The click trigger reports to Lua only waitSecond (1) after each enable.
		var svr = Lua(Lua_Hugula_UGUIExtend_UGUIEvent.reg);
		svr.doString("clicked = 0 Hugula.UGUIExtend.UGUIEvent.onClickHandle = function(s, e) clicked = clicked + 1 last = s end");
		var trigger = new GameObject("trigger").AddComponent<PointerClickTrigger>();
		Click(trigger.gameObject);
		// The first click comes within 1 s of the trigger being enabled and is not reported. After
		// 21 ticks (1.05 s) a click counts, and re-enabling starts the wait again.
		Ticks(21);
		Click(trigger.gameObject);
		trigger.gameObject.SetActive(false);
		trigger.gameObject.SetActive(true);
		Click(trigger.gameObject);
		Assert.Equal(1.0, svr.doString("return clicked"));
		Assert.Same(trigger.gameObject, svr.doString("return last"));
	}

	[Fact]
	public void HoverButtonDragsWithThePointerInTheCanvasAndReportsPressure()
	{
		Screen.width = 1000;
		Screen.height = 600;
		var canvas = UI("canvas", 10, 10);
		canvas.AddComponent<Canvas>();
		var go = UI("hover", 100, 100, canvas.transform);
		var hover = go.AddComponent<THoverButton>();
		int clicks = 0;
		var pressures = new List<float>();
		hover.onClick.AddListener(() => clicks++);
		hover.pressureChange = pressures.Add;

		Input.touchPressureSupported = true;
		Input.SetTouches(new Touch { position = new Vector2(510, 300), pressure = 2, maximumPossiblePressure = 4 });
		Send(go, pointerDownHandler, Ev(510, 300));
		EngineLoop.Tick();
		// One pressure value is reported on the tick after the press.
		Assert.Equal(new[] { 0.625f }, pressures);

		Input.mousePosition = new Vector3(700, 400, 0);
		var drag = Ev(700, 400);
		Send(go, beginDragHandler, drag);
		Send(go, dragHandler, drag);
		// The pointer is offset from the screen centre (500, 300): 700 − 500 and 400 − 300.
		Assert.Equal(new Vector2(200, 100), ((RectTransform)go.transform).anchoredPosition);
		Input.mousePosition = new Vector3(2000, -50, 0);
		drag.position = new Vector2(2000, -50);
		Send(go, dragHandler, drag);
		// Clamped to the canvas half size less half the button: 500 − 50 and −(300 − 50).
		Assert.Equal(new Vector2(450, -250), ((RectTransform)go.transform).anchoredPosition);
		Send(go, pointerUpHandler, drag);
		EngineLoop.Tick();
		// Nothing more is reported after release.
		Assert.Single(pressures);
		Click(go);
		Send(go, endDragHandler, drag);
		Click(go);
		// The click during the drag is ignored, and the click after it ends counts.
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void HoldSlideScrollAndDragTriggersFollowTouchesAndEvents()
	{
		var h = new GameObject("hold");
		var hold = h.AddComponent<HoldableButton>();
		hold.time = 1;
		int clicks = 0, holds = 0;
		hold.onClick.AddListener(() => clicks++);
		hold.onHoldFinish.AddListener(() => holds++);
		Send(h, pointerDownHandler);
		Ticks(25, 0.1f);
		Send(h, pointerUpHandler);
		Click(h);
		Send(h, pointerDownHandler);
		Send(h, pointerExitHandler);
		Send(h, pointerUpHandler);
		Send(h, pointerDownHandler);
		Send(h, pointerUpHandler, Moved(3, 0));
		Assert.Equal(2, holds);
		Assert.Equal(1, clicks);

		Screen.width = 1334;
		Screen.height = 750;
		// The screen centre (667, 375) is where the area sits, and the fingers start there.
		new GameObject("events").AddComponent<EventSystem>();
		var canvas = UI("canvas", 10, 10);
		canvas.AddComponent<Canvas>();
		var area = UI("area", 600, 400, canvas.transform);
		area.AddComponent<Image>();
		var scroll = area.AddComponent<ScaleScroll>();
		var moves = new List<float>();
		var scales = new List<float>();
		scroll.onScrollMove = v => moves.Add(v.x);
		scroll.onScrollScale = scales.Add;
		EngineLoop.Tick();
		// The finger lifts past, then at, its last moved point.
		foreach (float end in new[] { 707f, 687f })
		{
			foreach (var touch in new[] { Finger(667, 375, TouchPhase.Began), Finger(687, 375), Finger(end, 375, TouchPhase.Ended) })
			{
				Input.SetTouches(touch);
				EngineLoop.Tick();
			}
			// Taps are blocked right after the gesture and come back within 30 ticks.
			Assert.False(scroll.clickEnable);
			Input.SetTouches();
			Ticks(30);
			Assert.True(scroll.clickEnable);
		}
		// One step of 20, then inertia of 20 * 0.35 shrinking by 0.93 a frame, both times.
		Assert.Equal(20f, moves[0], 3);
		Assert.Equal(7f * 0.93f, moves[1], 3);
		Assert.Equal(46, moves.Count);
		// 23 values a gesture, the same both times, so the end point does not change them.
		Assert.Equal(moves.Take(23), moves.Skip(23));
		for (int spread = 200; spread <= 400; spread += 100)
		{
			Input.SetTouches(Finger(667 - spread / 2, 375), Finger(667 + spread / 2, 375));
			EngineLoop.Tick();
		}
		// The first two-finger frame reports 0, and each 100 px widening after it reports 0.1.
		Assert.Equal(new[] { 0f, 0.1f, 0.1f }, scales.Select(s => (float)Math.Round(s, 4)));

		var button = UI("slide", 100, 100, canvas.transform);
		button.AddComponent<Image>();
		int slid = 0;
		button.AddComponent<Button>().onClick.AddListener(() => slid++);
		button.AddComponent<SlideTrigger>();
		Input.SetTouches(Finger(667, 375));
		Ticks(2);
		Input.SetTouches(Finger(10, 10));
		Ticks(2);
		// Over these four ticks the slide trigger clicks the button twice.
		Assert.Equal(2, slid);

		var svr = Lua(Lua_TScrollEvent.reg, Lua_Hugula_UGUIExtend_UGUIEvent.reg);
		Call(svr, "a.onEndDrag = function(d) ended = d end", button.AddComponent<TScrollEvent>());
		Send(button, endDragHandler, Moved(-12, 3));
		// TScrollEvent passes the end-drag delta to Lua.
		Assert.Equal(new Vector2(-12, 3), svr.doString("return ended"));
		svr.doString("Hugula.UGUIExtend.UGUIEvent.onDropHandle = function(s, d) dropped = s delta = d end");
		var drop = Moved(4, 7);
		drop.pointerDrag = area;
		// Called directly, the handler sends the event's pointerDrag object and its delta to
		// UGUIEvent.onDropHandle.
		button.AddComponent<CDragEvent>().OnEndDrag(drop);
		Assert.Same(area, svr.doString("return dropped"));
		Assert.Equal(new Vector2(4, 7), svr.doString("return delta"));
	}
}
