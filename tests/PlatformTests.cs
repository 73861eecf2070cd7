/*
 * Integration tests that drive the platform layer through Lua scripts and the engine loop. Results
 * are checked through Adjust's tracked events, the forms the report server receives, files on disk
 * and Lua globals. A module initializer starts the report server and sets http_proxy before any
 * test runs. Each test gets its own temporary root whose assets and persistent folders become the
 * application paths; Dispose resets the loop, clears those paths, resets PReport's statics and
 * deletes the root. Until ticks frames with sleeps so socket and thread work can finish, and
 * Tokens reads only the Adjust events recorded after a saved count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using com.adjust.sdk;
using Hugula;
using Hugula.Utils;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Points every test's HTTP at the report server stand-in (http_proxy), before any request is made.
/// </summary>
static class ReportProxy
{
	/// <summary>
	/// Shared by every test, so its forms pile up across tests; tests compare counts against a
	/// baseline taken at their start.
	/// </summary>
	internal static ReportServer server;

	[ModuleInitializer]
	internal static void Start()
	{
		// Port 0 lets the OS choose a free port, which is read back through server.port for the
		// proxy URL.
		server = new ReportServer(0);
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.port);
	}
}

/// <summary>
/// Reporting and analytics, the native bridge, purchase, the game server connection,
/// the first-run unpack, the back key and the server console.
/// </summary>
public class PlatformTests : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance per test, so the Guid gives each test its own root folder.
	/// </summary>
	readonly string root = Path.Combine(Path.GetTempPath(), "platform-" + Guid.NewGuid().ToString("N"));
	readonly string assets;

	public PlatformTests()
	{
		// Resetting first keeps objects left by an earlier test from ticking in this one.
		EngineLoop.Reset();
		assets = Path.Combine(root, "assets");
		Directory.CreateDirectory(assets);
		Application.streamingAssetsPath = assets;
		Application.persistentDataPath = Path.Combine(root, "persistent");
		Directory.CreateDirectory(Application.persistentDataPath);
		// These statics are what the first-load test waits on; left over from another test,
		// Until(PLua.instance != null) would pass at once.
		LoadingFirst.errorMsg = null;
		PLua.instance = null;
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		// The chained assignment nulls all three application paths.
		Application.dataPath = Application.streamingAssetsPath = Application.persistentDataPath = null;
		// PReport keeps its cache folder path in a static that points inside root, so it is
		// cleared before root is deleted.
		FreshPReport();
		Directory.Delete(root, true);
	}

	/// <summary>Ticks frames, with time for sockets and threads, until done() holds (10 s at most).</summary>
	static void Until(Func<bool> done)
	{
		// At most 1000 rounds of a tick plus a 10 ms sleep; the Assert after the loop fails the
		// test if done() never held.
		for (int i = 0; i < 1000 && !done(); i++)
		{
			EngineLoop.Tick();
			Thread.Sleep(10);
		}
		Assert.True(done());
	}

	static string[] Tokens(int from)
	{
		// from is the count saved before the action, so only the events it produced are returned.
		return Adjust.trackedEvents.Skip(from).Select(e => e.eventToken).ToArray();
	}

	/// <summary>The host's boot scene, given the app package.</summary>
	AppDataDecomper Boot(string package)
	{
		return Program.Boot(assets, package).decomper;
	}

	[Fact]
	public void FirstLoadUnpacksAbsentDataThenStartsLuaAndRecordsItsSteps()
	{
		// Builds a 7z archive of a.txt and lua/b.lua; archiving "." from inside the folder keeps
		// the paths relative.
		string files = Path.Combine(root, "files");
		Directory.CreateDirectory(Path.Combine(files, "lua"));
		File.WriteAllText(Path.Combine(files, "a.txt"), "a");
		File.WriteAllText(Path.Combine(files, "lua", "b.lua"), "return 2");
		string pkg = Path.Combine(root, "pkg.7z");
		Process zip = Process.Start(new ProcessStartInfo("7z", "a -bso0 -bsp0 \"" + pkg + "\" .") { WorkingDirectory = files });
		zip.WaitForExit();
		// 7z must be on PATH; -bso0 and -bsp0 silence its output and progress, and exit code 0
		// means the archive was written.
		Assert.Equal(0, zip.ExitCode);
		string package = Path.Combine(root, "app.apk");
		using (ZipArchive apk = ZipFile.Open(package, ZipArchiveMode.Create))
		{
			// The app package is a zip holding the archive under assets/pkg.7z.
			apk.CreateEntryFromFile(pkg, "assets/pkg.7z");
		}
		File.WriteAllText(Path.Combine(assets, "seven_zip_info.txt"), "2");
		// main.lua counts its runs in the Lua global started, so a value of 1 proves it ran once.
		File.WriteAllText(Path.Combine(assets, "main.lua"), "started = (started or 0) + 1");
		int seen = Adjust.trackedEvents.Count;

		AppDataDecomper decomper = Boot(package);
		Until(() => PLua.instance != null);
		Assert.Null(LoadingFirst.errorMsg);
		Assert.Equal(1.0, PLua.instance.luaSvr.doString("return started"));
		string[] unpacked = Directory.GetFiles(CUtils.uncompressStreamingAssetsPath, "*", SearchOption.AllDirectories);
		Assert.Equal(new[] { "a.txt", "b.lua" }, unpacked.Select(Path.GetFileName).OrderBy(n => n));
		Assert.Equal("return 2", File.ReadAllText(Path.Combine(CUtils.uncompressStreamingAssetsPath, "lua", "b.lua")));
		// A finished unpack leaves the slider at 1 and the decomper disabled.
		Assert.Equal(1f, decomper.slider.value);
		Assert.False(decomper.enabled);
		// The first start records the check, the extract start and the extract end, in that order.
		Assert.Equal(new[] { AdjustProxy.CheckExtractStarted, AdjustProxy.ExtractStarted, AdjustProxy.ExtractCompleted }, Tokens(seen));

		// The next start finds the data unpacked and starts Lua at once.
		EngineLoop.Reset();
		// Clearing the instance makes the next Until wait for the new boot rather than the old Lua
		// state.
		PLua.instance = null;
		seen = Adjust.trackedEvents.Count;
		decomper = Boot(package);
		Until(() => PLua.instance != null);
		Assert.Equal(1.0, PLua.instance.luaSvr.doString("return started"));
		Assert.False(decomper.enabled);
		// Only the check event this time: finding the data in place skips both extract events.
		Assert.Equal(new[] { AdjustProxy.CheckExtractStarted }, Tokens(seen));
	}

	/// <summary>
	/// PReport's queue and cache folder live as long as the app: a fresh app start, so that no test
	/// leaves PReport a folder it deleted.
	/// </summary>
	static void FreshPReport()
	{
		// PReport's queue and flags are private statics, reached only through reflection.
		BindingFlags statics = BindingFlags.NonPublic | BindingFlags.Static;
		typeof(PReport).GetField("fullPath", statics).SetValue(null, null);
		typeof(PReport).GetField("isTrackEventing", statics).SetValue(null, false);
		object queue = typeof(PReport).GetField("upEvents", statics).GetValue(null);
		// Clear is found by name on the field's runtime type, because the queue's type is not
		// named here.
		queue.GetType().GetMethod("Clear").Invoke(queue, null);
	}

	[Fact]
	public void AnEventWhoseUploadFailsStaysCachedAndIsSentFromTheCacheAfterTheNext()
	{
		// Resetting PReport makes it create its cache folder inside this test's persistent path,
		// which the Single() below relies on.
		FreshPReport();
		ReportServer server = ReportProxy.server;
		// Formats each OBBDown30 or Login form as id/sn/info so order and contents can be compared
		// in one array.
		Func<string[]> sent = () => server.forms.Where(f => f["event_id"] == "OBBDown30" || f["event_id"] == "Login")
			.Select(f => f["event_id"] + "/" + f["event_sn"] + "/" + f["event_info"]).ToArray();
		int before = sent().Length;
		int seen = Adjust.trackedEvents.Count;
		server.failing = true;

		// The argument 3 yields the OBBDown_30 token and a form with event_id OBBDown30 and
		// event_sn 7000, as the asserts show.
		Analytics.OBBDownProgress(3);
		Assert.Equal(new[] { AdjustProxy.OBBDown_30 }, Tokens(seen));
		string cache = Directory.GetDirectories(Application.persistentDataPath).Single();
		Assert.Contains("\"event_id\":\"OBBDown30\"", File.ReadAllText(Directory.GetFiles(cache).Single()));
		// The failed upload still reaches the server and is counted among its forms.
		Until(() => sent().Length == before + 1);
		// Twenty more frames give the event time to be wrongly dropped; the cached file must still
		// be there after them.
		for (int i = 0; i < 20; i++)
		{
			EngineLoop.Tick();
			Thread.Sleep(10);
		}
		Assert.Single(Directory.GetFiles(cache));

		server.failing = false;
		LuaSvr svr = new LuaSvr();
		Lua_PReport.reg(svr.luaState);
		svr.doString("PReport.TrackEvent('Login', 20000, 'info')");
		// Login succeeds, and the cached OBBDown30 is then sent again and its file removed.
		Until(() => sent().Length == before + 3 && Directory.GetFiles(cache).Length == 0);
		// Order is the failed first try, the Login, then the resend from the cache.
		Assert.Equal(new[] { "OBBDown30/7000/", "Login/20000/info", "OBBDown30/7000/" }, sent().Skip(before));
		Dictionary<string, string> form = server.forms.Last(f => f["event_id"] == "OBBDown30");
		Assert.Equal("android", form["os_type"]);
		// sig must be 32 lowercase hex digits.
		Assert.Matches("^[0-9a-f]{32}$", form["sig"]);

		// The script's own Adjust events: with callback parameters, and a purchase with its revenue.
		Lua_AdjustProxy.reg(svr.luaState);
		seen = Adjust.trackedEvents.Count;
		svr.doString("AdjustProxy.TrackEvent(AdjustProxy.AuthSucceed, { server = 's1' }) AdjustProxy.Recharge(4.99, 'USD')");
		AdjustEvent[] events = Adjust.trackedEvents.Skip(seen).ToArray();
		Assert.Equal(new[] { AdjustProxy.AuthSucceed, AdjustProxy.InAppPurchase }, events.Select(a => a.eventToken));
		Assert.Equal("s1", events[0].callbackParameters["server"]);
		Assert.Equal(4.99, events[1].revenue);
		Assert.Equal("USD", events[1].currency);
	}

	[Fact]
	public void NativeCallsFromLuaReachTheJavaSideAndTheirAnswersComeBack()
	{
		LuaSvr svr = new LuaSvr();
		Lua_NativeExtension.reg(svr.luaState);
		NativeExtensionPlugin native = (NativeExtensionPlugin)svr.doString("return NativeExtension.instance");
		// One frame is ticked before the first native call.
		EngineLoop.Tick();
		Assert.Equal(JavaSide.com.peldavex.warx.NAPI.getLanguage(), svr.doString("return NativeExtension.TryCall('GetLanguage')"));

		svr.doString("NativeExtension.TryCall('Login', '3', function(msg) login = msg end)");
		DateTime expires = Facebook.Unity.AccessToken.CurrentAccessToken.ExpirationTime;
		// The login answer carries the access token's expiry as Unix seconds.
		Assert.Contains("\"expiration_timestamp\":\"" + new DateTimeOffset(expires).ToUnixTimeSeconds() + "\"", (string)svr.doString("return login"));

		svr.doString("NativeExtension.TryCall('Pay', 'gem1', '0.99', '1', 'r1', 'name', '10', '100', 'o1', '', function(msg) paid = msg end)");
		// PayCallback is called directly; its text reaches the Lua callback unchanged.
		native.PayCallback("{\"code\":1}");
		Assert.Equal("{\"code\":1}", svr.doString("return paid"));

		svr.doString("NativeExtension.TryCall('PlayMovie', 'cg.mp4', true, false)");
		// A movie pauses audio until the next frame ends it.
		Assert.True(AudioListener.pause);
		EngineLoop.Tick();
		Assert.False(AudioListener.pause);
		// A Login call with an empty first argument fails with an error that mentions format.
		LuaException e = Assert.Throws<LuaException>(() => svr.doString("NativeExtension.TryCall('Login', '', function() end)"));
		Assert.Contains("format", e.Message);

		// The SDKs start: PReport's INIT carries the device, and host names resolve through the
		// Java side's HTTP DNS, first address only.
		FreshPReport();
		Lua_NativeExtensionBase.reg(svr.luaState);
		svr.doString("NativeExtension.instance:InitSDKS()");
		string resolved = null;
		try
		{
			// GetHttpDsnIp is a settable delegate; the finally clears it so later tests do not
			// resolve host names through it.
			Hugula.Loader.HttpDns.GetHttpDsnIp("localhost", (host, ip) => resolved = ip);
		}
		finally
		{
			Hugula.Loader.HttpDns.GetHttpDsnIp = null;
		}
		Assert.True(System.Net.IPAddress.IsLoopback(System.Net.IPAddress.Parse(resolved)));
		// INIT must report WIFI and the same value for udid and open_udid.
		Until(() => ReportProxy.server.forms.Any(f => f["event_id"] == "INIT" && f["network"] == "WIFI" && f["udid"] == f["open_udid"]));
	}

	[Fact]
	public void APurchaseFromLuaIsAnsweredUnpaidUnlessTheTestPays()
	{
		LuaSvr svr = new LuaSvr();
		Lua_IAPCustom.reg(svr.luaState);
		const string init = "IAPCustom.instance:Init(function(id, receipt) result = 'paid ' .. id .. ' ' .. receipt end, function(reason) result = reason end)";

		// With an empty catalog Init fails with NoProductsAvailable, and Pay then answers
		// PurchasingUnavailable.
		Resources.Register("IAPProductCatalog", new TextAsset("{\"products\":[]}"));
		new GameObject("Store").AddComponent<IAPCustom>();
		svr.doString(init);
		Assert.Equal("NoProductsAvailable", svr.doString("return result"));
		Assert.Equal("PurchasingUnavailable", svr.doString("IAPCustom.instance:Pay('gem1', 'order1') return result"));

		Resources.Register("IAPProductCatalog", new TextAsset("{\"products\":[{\"id\":\"gem1\",\"type\":0}]}"));
		EngineLoop.Reset();
		new GameObject("Store").AddComponent<IAPCustom>();
		svr.doString(init);
		// Without PayNextPurchase a purchase is declined, and no purchase stays in progress
		// afterwards.
		Assert.Equal("PaymentDeclined", svr.doString("IAPCustom.instance:Pay('gem1', 'order1') return result"));
		Assert.Equal(false, svr.doString("return IAPCustom.instance.PurchaseInProgress"));
		// An id missing from the catalog answers ProductUnavailable.
		Assert.Equal("ProductUnavailable", svr.doString("IAPCustom.instance:Pay('gem9', 'order2') return result"));

		StandInStore.PayNextPurchase();
		// The paid receipt carries the order id as its Payload.
		Assert.Matches("^paid gem1 .*\"Payload\":\"order3\"", (string)svr.doString("IAPCustom.instance:Pay('gem1', 'order3') return result"));
		svr.doString("result = nil IAPCustom.instance:RestorePurchases()");
		Assert.StartsWith("paid gem1", (string)svr.doString("return result"));
		// After Finish the product is no longer restored, so result stays nil.
		svr.doString("result = nil IAPCustom.instance:Finish('gem1') IAPCustom.instance:RestorePurchases()");
		Assert.Null(svr.doString("return result"));
	}

	[Fact]
	public void WarNetFromLuaTalksToTheServerAndReportsItsEnd()
	{
		LuaSvr svr = new LuaSvr();
		Lua_WarNet.reg(svr.luaState);
		Lua_LuaPacket.reg(svr.luaState);
		// Handlers are set before Connect; the two packets are sent only when connected, and
		// packet 8 has a nil body.
		LuaFunction connect = (LuaFunction)svr.doString(@"return function(port)
			net = WarNet.New()
			got, closed = {}, 0
			net.luaNetHandler = function(n, p) got[#got + 1] = p.cmd .. ' ' .. p.body end
			net.onConnectionCloseFn = function(n) closed = closed + 1 end
			net:Connect('127.0.0.1', '', port, false)
			if net.IsConnected then net:Send(LuaPacket(7, 'hello')) net:Send(LuaPacket(8, nil)) end
			return net.IsConnected
		end");
		using (GameServer server = new GameServer())
		{
			Assert.Equal(true, connect.call(server.port));
			Until(() => (double)svr.doString("return #got") == 2);
			// The nil body arrives as an empty string, giving "8 ".
			Assert.Equal("7 hello|8 ", svr.doString("return table.concat(got, '|')"));

			server.CloseConnections();
			Until(() => (double)svr.doString("return closed") == 1);
			Assert.Equal(false, svr.doString("return net.IsConnected"));
			// ReConnect connects at once; the server counts it as its second accepted connection.
			Assert.Equal(true, svr.doString("net:ReConnect() return net.IsConnected"));
			Until(() => server.accepted == 2);
			svr.doString("net:Close()");
			EngineLoop.Tick();
			// A Close from the script does not call onConnectionCloseFn, so closed stays 1.
			Assert.Equal(1.0, svr.doString("return closed"));
			LuaException e = Assert.Throws<LuaException>(() => svr.doString("net:Send(LuaPacket(7, 'late'))"));
			Assert.Contains("not connected", e.Message);
		}

		// The port of a disposed server refuses the connection: connect returns false and the
		// close handler is not called.
		GameServer gone = new GameServer();
		int port = gone.port;
		gone.Dispose();
		Assert.Equal(false, connect.call(port));
		Assert.Equal(1.0, svr.doString("return closed"));
	}

	static Button Click(Button button)
	{
		// Sends a pointer click through the event system, as a tap on the button would.
		ExecuteEvents.Execute(button.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
		return button;
	}

	[Fact]
	public void BackKeyTogglesTheQuitDialogWhoseButtonsCloseItOrQuit()
	{
		GameObject dialog = new GameObject("QuitDialog");
		// The fields are set while the dialog is inactive; it is then activated and ticked once
		// before the first key press.
		dialog.SetActive(false);
		KeyboardInputHandler handler = dialog.AddComponent<KeyboardInputHandler>();
		handler.mask = new GameObject("Mask").AddComponent<Button>();
		handler.sureBtn = new GameObject("Sure").AddComponent<Button>();
		handler.cancelBtn = new GameObject("Cancel").AddComponent<Button>();
		handler.mask.gameObject.SetActive(false);
		dialog.SetActive(true);
		EngineLoop.Tick();

		// Each Escape toggles the mask: the first shows it, the second hides it.
		Input.PressKey(KeyCode.Escape);
		EngineLoop.Tick();
		Assert.True(handler.mask.gameObject.activeSelf);
		Input.PressKey(KeyCode.Escape);
		EngineLoop.Tick();
		Assert.False(handler.mask.gameObject.activeSelf);

		LuaSvr svr = new LuaSvr();
		Lua_KeyboardInputHandler.reg(svr.luaState);
		svr.doString("KeyboardInputHandler.QuitGame(function() cancelled = true end)");
		Click(handler.cancelBtn);
		Assert.False(handler.mask.gameObject.activeSelf);
		Assert.Equal(true, svr.doString("return cancelled"));

		// An EscapeKeyDown set from Lua takes over the key: Escape calls it and the mask stays
		// hidden.
		svr.doString("escapes = 0 KeyboardInputHandler.instance.EscapeKeyDown = function() escapes = escapes + 1 end");
		Input.PressKey(KeyCode.Escape);
		EngineLoop.Tick();
		Assert.Equal(1.0, svr.doString("return escapes"));
		Assert.False(handler.mask.gameObject.activeSelf);

		svr.doString("KeyboardInputHandler.QuitGame(nil)");
		Click(handler.sureBtn);
		Assert.False(handler.mask.gameObject.activeSelf);
		// Sure hides the mask and asks the engine loop to quit.
		Assert.True(EngineLoop.quitRequested);
	}

	[Fact]
	public void ServerConsoleHandsTypedLinesToLuaWhileConsoleDebugIsOn()
	{
		TextReader stdin = Console.In;
		// Console input is replaced with two typed lines.
		Console.SetIn(new StringReader("help\nkick 7\n"));
		try
		{
			LuaSvr svr = new LuaSvr();
			Lua_ServerConsole.reg(svr.luaState);
			svr.doString("lines = {} ServerConsole.onInput = function(line) lines[#lines + 1] = line end");
			new GameObject("Console").AddComponent<ServerConsole>();
			// Two frames and a 50 ms wait while consoleDebug is off: no line reaches Lua.
			EngineLoop.Tick();
			Thread.Sleep(50);
			EngineLoop.Tick();
			Assert.Equal(0.0, svr.doString("return #lines"));
			svr.doString("ServerConsole.consoleDebug = true");
			// Once consoleDebug is on, both lines arrive in their typed order.
			Until(() => (double)svr.doString("return #lines") == 2);
			Assert.Equal("help|kick 7", svr.doString("return table.concat(lines, '|')"));
		}
		finally
		{
			// The statics and Console.In are restored even when an assert fails, so later tests
			// start clean.
			ServerConsole.consoleDebug = false;
			ServerConsole.onInput = null;
			Console.SetIn(stdin);
		}
	}
}
