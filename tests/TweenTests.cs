/*
 * Steps tween components with EngineLoop.Tick, passing explicit frame times so that the durations
 * come out exactly. PopupAnim's curve comes from a CurveManager that is given a linear curve
 * first. The AnimGroup case is driven from Lua, which needs the bindings of the base tween type
 * and both components.
 */
using System;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The tween and animation components in the frame loop.
/// </summary>
public class TweenTests : IDisposable
{
	public TweenTests()
	{
		EngineLoop.Reset();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
	}

	static AnimationCurve Linear()
	{
		// Tangents of 1 at (0, 0) and (1, 1) keep the curve's value equal to time.
		return new AnimationCurve(new Keyframe(0, 0, 1, 1), new Keyframe(1, 1, 1, 1));
	}

	[Fact]
	public void PopupScalesAndFadesInOverItsDurationAndPlaysAgainWhenShownAgain()
	{
		new GameObject("curves").AddComponent<CurveManager>().curves = new[] { Linear() };
		var popup = new GameObject("popup");
		popup.AddComponent<PopupAnim>();
		// After 0.2 s the popup sits between its start (scale 0.5, alpha 0) and the end. After six
		// ticks, 0.6 s in all, it has reached full scale and alpha.
		EngineLoop.Tick(0.1f);
		EngineLoop.Tick(0.1f);
		var group = popup.GetComponent<CanvasGroup>();
		Assert.InRange(popup.transform.localScale.x, 0.5f, 0.99f);
		Assert.InRange(group.alpha, 0f, 0.99f);
		for (int i = 0; i < 4; i++)
		{
			EngineLoop.Tick(0.1f);
		}
		Assert.Equal(Vector3.one, popup.transform.localScale);
		Assert.Equal(1f, group.alpha);

		// Re-enabling resets to the start values at once, with no tick.
		popup.SetActive(false);
		popup.SetActive(true);
		Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), popup.transform.localScale);
		Assert.Equal(0f, group.alpha);
	}

	[Fact]
	public void AnimGroupRevertFromLuaWaitsOutTheDelayThenPlaysBackToFromAndStopPicksTheFrame()
	{
		var go = new GameObject("anim");
		var scale = go.AddComponent<ScaleAnimation>();
		scale.to = new Vector3(2, 2, 2);
		var group = go.AddComponent<AnimGroup>();
		group.anims = new TTweenAnimation[] { scale };
		var svr = new LuaSvr();
		Lua_TTweenAnimation.reg(svr.luaState);
		Lua_ScaleAnimation.reg(svr.luaState);
		Lua_AnimGroup.reg(svr.luaState);
		var revert = (LuaFunction)svr.doString("return function(g) g:SetDelay(0.5) g:SetDuration(1) g:Revert() end");
		// Revert starts at the to value of 2. The 0.5 s delay holds it there, half of the 1 s
		// duration then gives 1.5, and 0.6 s more passes the end and stops at from = 1.
		revert.call(group);
		Assert.Equal(new Vector3(2, 2, 2), go.transform.localScale);
		EngineLoop.Tick(0.5f);
		Assert.Equal(new Vector3(2, 2, 2), go.transform.localScale);
		EngineLoop.Tick(0.5f);
		Assert.Equal(1.5f, go.transform.localScale.x, 3);
		EngineLoop.Tick(0.6f);
		Assert.Equal(Vector3.one, go.transform.localScale);

		// With isClock set, Stop(0) leaves the from frame and Stop(1) leaves the to frame, and a
		// stopped animation stays put through a later tick.
		var stop = (LuaFunction)svr.doString("return function(a, f) a.isClock = true a:Play(0.5) a:Stop(f) end");
		stop.call(scale, 0);
		Assert.Equal(Vector3.one, go.transform.localScale);
		stop.call(scale, 1);
		Assert.Equal(new Vector3(2, 2, 2), go.transform.localScale);
		EngineLoop.Tick(1f);
		Assert.Equal(new Vector3(2, 2, 2), go.transform.localScale);
	}
}
