/*
 * Exposes a WAnimationRoleHero component to Lua. Scripts can play an action given as a
 * WRoleActionDefine enum, call RandomFrame and Clear, and ask for the rest time. They can also get
 * and set loop, fps, position, active and dir3 values. Every wrapper reads the component from slot
 * 1 and arguments from slot 2, and pushes true first. Methods with a C# result (IPlay,
 * GetRestTime) and every getter return 2 values; the rest return 1. Any exception is returned to
 * Lua as an error.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_WAnimationRoleHero : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IPlay(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			WRoleActionDefine a1;
			checkEnum(l,2,out a1);
			var ret=self.IPlay(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RandomFrame(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			self.RandomFrame();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetRestTime(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			var ret=self.GetRestTime();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isLoop(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isLoop);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isLoop(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isLoop=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_fps(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fps);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_fps(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.fps=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_localPosition(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.localPosition);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_localPosition(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.localPosition=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_position(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.position);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_position(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.position=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_active(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.active);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_active(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.active=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_dir3(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dir3);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_dir3(IntPtr l) {
		try {
			WAnimationRoleHero self=(WAnimationRoleHero)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.dir3=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// Registers four methods and six read-write properties. No constructor is given, and
		// MonoBehaviour is the base, so instances can only come from C#.
		getTypeTable(l,"WAnimationRoleHero");
		addMember(l,IPlay);
		addMember(l,RandomFrame);
		addMember(l,GetRestTime);
		addMember(l,Clear);
		addMember(l,"isLoop",get_isLoop,set_isLoop,true);
		addMember(l,"fps",get_fps,set_fps,true);
		addMember(l,"localPosition",get_localPosition,set_localPosition,true);
		addMember(l,"position",get_position,set_position,true);
		addMember(l,"active",get_active,set_active,true);
		addMember(l,"dir3",get_dir3,set_dir3,true);
		createTypeMetatable(l,null, typeof(WAnimationRoleHero),typeof(UnityEngine.MonoBehaviour));
	}
}
