/*
 * Binds an NPC sprite wrapper for Lua through SLua. It uses the same stack convention as the hero
 * binding: the instance at slot 1, arguments from slot 2, and the success flag pushed first. A
 * constructor taking a Color is registered. The metatable names WAnimationRolePic as the base, so
 * members not listed here are looked up on that type's binding. StartPathFinding also accepts a
 * Lua function converted to System.Action, which lets script code run when the C# side invokes it.
 * Besides the per-frame update, there is also a fixed-step update.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_MainCityTomNpc : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			MainCityTomNpc o;
			// The count must be 2, meaning one argument at slot 2. That argument is read as a
			// UnityEngine.Color, and any other count ends in the "New object failed." error.
			if(argc==2){
				UnityEngine.Color a1;
				checkType(l,2,out a1);
				o=new MainCityTomNpc(a1);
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
	static public int IPlay(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			WRoleActionDefine a1;
			checkEnum(l,2,out a1);
			// Unlike the hero binding's IPlay, this IPlay returns a value. So the wrapper pushes
			// both the flag and the result, and returns 2.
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
	static public int Clear(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int StartPathFinding(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			MainCityPath a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			// The bool at slot 4 sits between the float and the two vectors, so these slots do not
			// line up with the hero's StartPathFinding. Each of the six values must be placed in
			// this order.
			checkType(l,4,out a3);
			UnityEngine.Vector3 a4;
			checkType(l,5,out a4);
			UnityEngine.Vector3 a5;
			checkType(l,6,out a5);
			System.Action a6;
			// Slot 7 must hold something checkDelegate can turn into a System.Action. It is the
			// last of six arguments read from slots 2 through 7.
			LuaDelegation.checkDelegate(l,7,out a6);
			self.StartPathFinding(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnUpdate(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			self.OnUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnFixedUpdate(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			// OnFixedUpdate is registered only for the NPC. The hero binding exposes OnUpdate
			// alone.
			self.OnFixedUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Offset(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Offset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_Offset(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.Offset=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_FollowSprite(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.FollowSprite);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_FollowSprite(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			MainCityTomNpc v;
			checkType(l,2,out v);
			// FollowSprite holds another MainCityTomNpc, so one NPC object can point at another of
			// the same type. The wrapper accepts whatever checkType yields from slot 2.
			self.FollowSprite=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_AtlasName(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.AtlasName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_AtlasName(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.AtlasName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_OriginFps(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.OriginFps);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_OriginFps(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.OriginFps=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_PathFinding(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.PathFinding);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_PathFinding(IntPtr l) {
		try {
			MainCityTomNpc self=(MainCityTomNpc)checkSelf(l);
			MainCityTomNpcPath v;
			checkType(l,2,out v);
			// This setter expects a MainCityTomNpcPath, which is not the MainCityPath type passed
			// to StartPathFinding.
			self.PathFinding=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MainCityTomNpc");
		addMember(l,IPlay);
		addMember(l,Clear);
		addMember(l,StartPathFinding);
		addMember(l,OnUpdate);
		addMember(l,OnFixedUpdate);
		addMember(l,"Offset",get_Offset,set_Offset,true);
		addMember(l,"FollowSprite",get_FollowSprite,set_FollowSprite,true);
		addMember(l,"AtlasName",get_AtlasName,set_AtlasName,true);
		addMember(l,"OriginFps",get_OriginFps,set_OriginFps,true);
		addMember(l,"PathFinding",get_PathFinding,set_PathFinding,true);
		// WAnimationRolePic is given as the base type, and the constructor is registered so Lua
		// can create NPCs directly.
		createTypeMetatable(l,constructor, typeof(MainCityTomNpc),typeof(WAnimationRolePic));
	}
}
