/*
 * Tests drive the date, grid-vector, localization and tick code the way the game does: Lua calls
 * go through the registered bindings, and components are run by stepping the frame loop. Each test
 * builds a fresh Lua state with the bindings registered, and the frame loop is reset before and
 * after every test. Lua results come back as C# values (numbers as double, cells as Vector3), so
 * they are compared against values built in C#.
 */
using System;
using System.IO;
using SLua;
using UnityEngine;
using Xunit;

/// <summary>
/// Date, vector, localization and tick classes, reached as the game reaches them: from Lua through
/// their bindings, or as components in the frame loop.
/// </summary>
public class UtilTests : IDisposable
{
	readonly LuaSvr svr = new LuaSvr();

	public UtilTests()
	{
		// Resetting the loop first drops components and ticks left by another test, so one frame
		// runs only what this test added.
		EngineLoop.Reset();
		Lua_DateTimeUtil.reg(svr.luaState);
		Lua_Vector3i.reg(svr.luaState);
		Lua_VectorUtils.reg(svr.luaState);
		Lua_Hugula_Localization.reg(svr.luaState);
		Lua_Localization.reg(svr.luaState);
	}

	public void Dispose()
	{
		// Clearing the Lua lookup matters: the bad-input test expects no lookup to exist when its
		// first component starts.
		Localization.fnGetvalue = null;
		EngineLoop.Reset();
	}

	class Counter : ITick
	{
		public int ticks;

		public void Tick()
		{
			ticks++;
		}
	}

	[Fact]
	public void LuaTurnsDateTextIntoUnixSecondsAndTellsWhetherATimeIsInsideASpan()
	{
		// The parsed time has no offset, so both sides take the local time zone and still agree.
		long expected = new DateTimeOffset(DateTime.Parse("2020-05-06 07:08:09")).ToUnixTimeSeconds();
		Assert.Equal((double)expected, svr.doString("return DateTimeUtil.ToTimeStamp('2020-05-06 07:08:09')"));
		Assert.Equal((double)expected, svr.doString("return DateTimeUtil.GetTimeStamp(DateTimeUtil.Parse('2020-05-06 07:08:09'))"));
		// The start instant itself counts as outside (false), like a time after the end, so only
		// times strictly inside the span give true.
		Assert.Equal("true false false", svr.doString(@"local P = DateTimeUtil.Parse
			local s, e = P('2020-05-01'), P('2020-05-09')
			return tostring(DateTimeUtil.GetTimeSpan(P('2020-05-06'), s, e)) .. ' ' ..
				tostring(DateTimeUtil.GetTimeSpan(s, s, e)) .. ' ' .. tostring(DateTimeUtil.GetTimeSpan(P('2020-05-10'), s, e))"));
	}

	[Fact]
	public void LuaBuildsRoundsAndCombinesGridCellsAndTurnsGroundVectors()
	{
		Assert.Equal(new Vector3(1, 2, 3), svr.doString("return Vector3i(1, 2, 3)"));
		Assert.Equal(new Vector3(4, 5, 0), svr.doString("return Vector3i(4, 5)"));
		// Each part rounds to the nearest whole number: 1.4 gives 1, 2.6 gives 3 and -1.6 gives
		// -2.
		Assert.Equal(new Vector3(1, 3, -2), svr.doString("return Vector3i.Convert(1.4, 2.6, -1.6)"));
		Assert.Equal(new Vector3(2, 0, 3), svr.doString("return Vector3i.Convert(Vector3i(2, 0, 3))"));
		// Six directions come back: the first two are 4 apart squared, so they are opposite unit
		// steps, while the third and fifth are 2 apart, so they are at right angles.
		Assert.Equal("6 4 2 (-1.0, 0.0, 1.0) (0.0, 0.0, 0.0) true false", svr.doString(@"local d = Vector3i.directions
			return #d .. ' ' .. Vector3i.DistanceSquared(d[1], d[2]) .. ' ' .. d[3]:DistanceSquared(d[5]) .. ' ' ..
				tostring(d[1] + d[4]) .. ' ' .. tostring(Vector3i.Max(d[1], d[3])) .. ' ' .. tostring(d[6] == d[6]) .. ' ' .. tostring(d[6] == d[5])"));
		// A cell made in Lua comes back to C# as a Vector3 and goes in again as a Vector3i.
		Assert.Equal(25.0, svr.doString("return Vector3i.DistanceSquared(Vector3i(1, 2, 3), Vector3i(4, 6, 3))"));
		// (1,2,3) to (4,6,3) differs by 3, 4 and 0, giving 9 + 16 = 25.
		Assert.Equal(new Vector3(1, 5, 4), svr.doString("local a = Vector3i() a.x = 1 a.y = 5 a.z = 4 return a"));

		// The 2D form keeps x and z, so (1,2,3) becomes (1,3), and turning it back to 3D puts 0 in
		// y.
		Assert.Equal(new Vector2(1, 3), svr.doString("return VectorUtils.Vector3To2D(Vector3i(1, 2, 3))"));
		Assert.Equal(new Vector3(1, 0, 3), svr.doString("return VectorUtils.Vector2To3D(VectorUtils.Vector3To2D(Vector3i(1, 2, 3)))"));
		// Vector2 == is compared with a tolerance, so the tiny float error from rotating is
		// ignored.
		Assert.True(new Vector2(0, 2) == (Vector2)svr.doString("return VectorUtils.RotateVector2ByDeg(VectorUtils.Vector3To2D(Vector3i(2, 0, 0)), 90)"));
		Assert.True(new Vector2(-2, 0) == (Vector2)svr.doString("return VectorUtils.RotateVector2ByRad(VectorUtils.Vector3To2D(Vector3i(2, 0, 0)), math.pi)"));
	}

	[Fact]
	public void LocalizationSetsTheImagesSpriteFromTheLuaLookupAndHugulaLocalizationReadsTheTextFile()
	{
		svr.doString("Localization.fnGetvalue = function(key) return 'cn_' .. key end");
		GameObject go = new GameObject("flag");
		ImageExtension image = go.AddComponent<ImageExtension>();
		image.relativeImage = go.AddComponent<TImage>();
		go.AddComponent<Localization>().key = "flag";
		// One frame runs the component's start, which looks up "flag" through the Lua function and
		// sets the sprite name.
		EngineLoop.Tick();
		Assert.Equal("cn_flag", image.spriteName);

		string folder = Path.Combine(Path.GetTempPath(), "loc-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		string old = Application.streamingAssetsPath;
		try
		{
			// A line without '=' is skipped, and a value is split at the first '=' only, so
			// "formula=a=b" yields "a=b".
			File.WriteAllLines(Path.Combine(folder, "localization.txt"), new[] { "first_archive_tips=Unpacking", "no equals sign", "formula=a=b" });
			Application.streamingAssetsPath = folder;
			Assert.Equal("Unpacking|a=b|first_decompressing_tips", svr.doString(
				"local G = Hugula.Localization.Get return G('first_archive_tips') .. '|' .. G('formula') .. '|' .. G('first_decompressing_tips')"));
		}
		finally
		{
			Application.streamingAssetsPath = old;
			Directory.Delete(folder, true);
		}
		// With the old path restored and the folder gone, the lookup falls back to the key, so the
		// earlier text is not kept.
		Assert.Equal("first_archive_tips", svr.doString("return Hugula.Localization.Get('first_archive_tips')"));
	}

	[Fact]
	public void TickManagerTicksEachAddedTickOncePerFrameUntilRemoved()
	{
		Counter a = new Counter(), b = new Counter();
		TickManager.AddTick(a);
		// Adding the same tick twice still ticks it once per frame, so after the removal a stays
		// at 1.
		TickManager.AddTick(a);
		TickManager.AddTick(b);
		EngineLoop.Tick();
		TickManager.RemoveTick(a);
		EngineLoop.Tick();
		Assert.Equal(1, a.ticks);
		Assert.Equal(2, b.ticks);
	}

	[Fact]
	public void BadInputComesBackToLuaAsErrorsAndMissingLookupsLeaveTheSpriteAlone()
	{
		Assert.Contains("not recognized as a valid DateTime", Assert.Throws<LuaException>(() => svr.doString("return DateTimeUtil.ToTimeStamp('soon')")).Message);
		Assert.Contains("No matched override", Assert.Throws<LuaException>(() => svr.doString("return Vector3i.Convert(1, 2)")).Message);

		// No Lua lookup at Start, or no key: the image keeps its name (Start is the only lookup).
		GameObject go = new GameObject("flag");
		ImageExtension image = go.AddComponent<ImageExtension>();
		image.relativeImage = go.AddComponent<TImage>();
		go.AddComponent<Localization>().key = "flag";
		// This component starts before any Lua lookup exists, and it is not looked up again later.
		EngineLoop.Tick();
		svr.doString("Localization.fnGetvalue = function(key) return 'cn_' .. key end");
		GameObject keyless = new GameObject("keyless");
		ImageExtension other = keyless.AddComponent<ImageExtension>();
		other.relativeImage = keyless.AddComponent<TImage>();
		keyless.AddComponent<Localization>();
		EngineLoop.Tick();
		Assert.Null(image.spriteName);
		Assert.Null(other.spriteName);
	}
}
