/*
 * Binds a hero wrapper for Lua through SLua. Unlike the fog binding, it registers a constructor,
 * so Lua can create instances from a WAnimationRoleHero. The other wrappers take the instance from
 * slot 1 and arguments from slot 2, and push a success flag before any result. The methods cover
 * playing an action, destruction, starting path finding and a per-frame update. The properties
 * give read and write access to two offsets, the atlas name, two frame-rate values, the path
 * object and the wrapped hero. The metatable is built without a base type.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_MainCityTomHero : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// lua_gettop gives the number of values on the stack. Slot 1 is not read, and the
			// single constructor argument is expected at slot 2, so exactly one argument makes the
			// count 2. Any other count falls through to the "New object failed." error without
			// creating anything.
			int argc = LuaDLL.lua_gettop(l);
			MainCityTomHero o;
			if(argc==2){
				WAnimationRoleHero a1;
				checkType(l,2,out a1);
				o=new MainCityTomHero(a1);
				pushValue(l,true);
				// On success, two values go back: the flag and the new MainCityTomHero.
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			WRoleActionDefine a1;
			// The action arrives from Lua as an integer and checkEnum turns it into a
			// WRoleActionDefine. Nothing beyond the flag is returned, since IPlay yields no value
			// here.
			checkEnum(l,2,out a1);
			self.IPlay(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Destroy(IntPtr l) {
		try {
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			self.Destroy();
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			// StartPathFinding reads four arguments in a fixed order: a MainCityPath at slot 2, a
			// float at 3, and two Vector3 values at 4 and 5. Swapping the two vectors on the Lua
			// side still passes both type checks, so the order must be kept by the caller.
			MainCityPath a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,4,out a3);
			UnityEngine.Vector3 a4;
			checkType(l,5,out a4);
			self.StartPathFinding(a1,a2,a3,a4);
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			// The wrapper forwards the call with no arguments and adds nothing of its own. All
			// per-frame behaviour lives in MainCityTomHero.OnUpdate.
			self.OnUpdate();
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			// Vector3 is a struct, so the value read from slot 2 is copied into Offset. Later
			// changes to the Lua-side vector do not reach the hero.
			self.Offset=v;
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// AtlasName takes whatever string checkType reads from slot 2. The wrapper does not
			// check that the string is non-empty.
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			MainCityTomHeroPath v;
			checkType(l,2,out v);
			// This setter expects a MainCityTomHeroPath, which is a different type from the
			// MainCityPath passed to StartPathFinding. Passing a MainCityPath here fails the type
			// check and goes to error.
			self.PathFinding=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Hero(IntPtr l) {
		try {
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Hero);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_Hero(IntPtr l) {
		try {
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			WAnimationRoleHero v;
			checkType(l,2,out v);
			// Hero can be replaced after construction. Only this assignment runs, so a new role
			// set from Lua takes effect through the same object created with the constructor's
			// argument.
			self.Hero=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_RootOffset(IntPtr l) {
		try {
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.RootOffset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_RootOffset(IntPtr l) {
		try {
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.RootOffset=v;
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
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
			MainCityTomHero self=(MainCityTomHero)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// fps and OriginFps are separate int properties, each with its own getter and setter.
			// Writing one through this binding leaves the other untouched.
			self.fps=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MainCityTomHero");
		addMember(l,IPlay);
		addMember(l,Destroy);
		addMember(l,StartPathFinding);
		addMember(l,OnUpdate);
		addMember(l,"Offset",get_Offset,set_Offset,true);
		addMember(l,"AtlasName",get_AtlasName,set_AtlasName,true);
		addMember(l,"OriginFps",get_OriginFps,set_OriginFps,true);
		addMember(l,"PathFinding",get_PathFinding,set_PathFinding,true);
		addMember(l,"Hero",get_Hero,set_Hero,true);
		addMember(l,"RootOffset",get_RootOffset,set_RootOffset,true);
		addMember(l,"fps",get_fps,set_fps,true);
		// Passing constructor here is what lets Lua call the type to create objects. Unlike the
		// other bindings, no base type follows, so only the members listed above are registered
		// for it.
		createTypeMetatable(l,constructor, typeof(MainCityTomHero));
	}
}
