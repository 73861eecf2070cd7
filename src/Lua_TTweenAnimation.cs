/*
 * Exposes TTweenAnimation to Lua: Play with a float argument, Stop with an int argument, and five
 * settings fields covering clock mode, timing, auto play and the easing curve. Each field is a
 * get/set pair that reads from or writes straight to the component. Method wrappers return only a
 * success flag. The metatable is chained to MonoBehaviour.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_TTweenAnimation : LuaObject {
	/// <summary>
	/// The float from slot 2 is passed to Play. A non-numeric value throws before Play runs, so
	/// nothing starts.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.Play(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Stop takes an int. A Lua number with a fractional part may be rejected or converted by
	/// checkType before Stop sees it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.Stop(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// isClock is read and written as a plain bool field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isClock(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isClock);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isClock(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isClock=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// delay and duration are floats passed through unchanged, with no range check in the binding.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_delay(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.delay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_delay(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.delay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Reading duration returns the current field value after the success flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_duration(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.duration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_duration(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.duration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Changing isAutoPlay only sets the field. This wrapper starts nothing, and any effect depends
	/// on when the component itself reads the field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isAutoPlay(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isAutoPlay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isAutoPlay(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isAutoPlay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The AnimationCurve is passed by reference, so Lua gets the same curve object the component
	/// uses, not a copy.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_animationCurve(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.animationCurve);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_animationCurve(IntPtr l) {
		try {
			TTweenAnimation self=(TTweenAnimation)checkSelf(l);
			UnityEngine.AnimationCurve v;
			checkType(l,2,out v);
			self.animationCurve=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Play and Stop are registered as methods first, then the fields as instance properties.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"TTweenAnimation");
		addMember(l,Play);
		addMember(l,Stop);
		addMember(l,"isClock",get_isClock,set_isClock,true);
		addMember(l,"delay",get_delay,set_delay,true);
		addMember(l,"duration",get_duration,set_duration,true);
		addMember(l,"isAutoPlay",get_isAutoPlay,set_isAutoPlay,true);
		addMember(l,"animationCurve",get_animationCurve,set_animationCurve,true);
		// The null constructor means Lua cannot create a TTweenAnimation directly, and instances
		// come from existing components.
		createTypeMetatable(l,null, typeof(TTweenAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
