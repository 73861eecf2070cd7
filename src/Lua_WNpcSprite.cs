/*
 * Exposes WNpcSprite to Lua through a Color constructor, the instance calls Clear and OnUpdate, a
 * pathManager property and three static factories. Instance callbacks take the object from slot 1
 * through checkSelf and read arguments from slot 2 on. The static ones, marked by the _s suffix,
 * have no self, so they read from slot 1. Results go back as true followed by the value, and
 * WBossSoldier is named as the parent binding.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_WNpcSprite : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			WNpcSprite o;
			if(argc==2){
				UnityEngine.Color a1;
				checkType(l,2,out a1);
				o=new WNpcSprite(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			WNpcSprite self=(WNpcSprite)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetOne_s(IntPtr l) {
		try {
			// GetOne takes no arguments, so nothing is read from the stack before the call.
			var ret=WNpcSprite.GetOne();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateFollowOne_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			float a2;
			checkType(l,2,out a2);
			WAnimationRolePic a3;
			checkType(l,3,out a3);
			int a4;
			checkType(l,4,out a4);
			string a5;
			checkType(l,5,out a5);
			string[] a6;
			// checkParams gathers slot 6 and every argument after it into the string array, so a
			// script may pass any number of trailing strings.
			checkParams(l,6,out a6);
			var ret=WNpcSprite.CreateFollowOne(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateOneS_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			float a2;
			checkType(l,2,out a2);
			float a3;
			checkType(l,3,out a3);
			UnityEngine.Vector3[] a4;
			checkArray(l,4,out a4);
			int a5;
			checkType(l,5,out a5);
			bool a6;
			checkType(l,6,out a6);
			int a7;
			checkType(l,7,out a7);
			int a8;
			checkType(l,8,out a8);
			string a9;
			checkType(l,9,out a9);
			string[] a10;
			// There are nine fixed slots, then slot 10 onward is collected into the string array.
			// An argument of the wrong type in any slot throws and goes to error, so CreateOneS is
			// not called.
			checkParams(l,10,out a10);
			var ret=WNpcSprite.CreateOneS(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnUpdate(IntPtr l) {
		try {
			WNpcSprite self=(WNpcSprite)checkSelf(l);
			self.OnUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_pathManager(IntPtr l) {
		try {
			WNpcSprite self=(WNpcSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pathManager);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_pathManager(IntPtr l) {
		try {
			WNpcSprite self=(WNpcSprite)checkSelf(l);
			PathManager v;
			// checkType converts slot 2 to a PathManager before the assignment, so if the
			// conversion throws, the field keeps its old value.
			checkType(l,2,out v);
			self.pathManager=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"WNpcSprite");
		addMember(l,Clear);
		addMember(l,GetOne_s);
		addMember(l,CreateFollowOne_s);
		addMember(l,CreateOneS_s);
		addMember(l,OnUpdate);
		addMember(l,"pathManager",get_pathManager,set_pathManager,true);
		createTypeMetatable(l,constructor, typeof(WNpcSprite),typeof(WBossSoldier));
	}
}
