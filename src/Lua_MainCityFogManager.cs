/*
 * Exposes a Unity fog component to Lua scripts through SLua. Each static wrapper takes the
 * component from stack slot 1 and reads any arguments from slot 2 onward. It then calls the
 * matching C# member and pushes a leading true before any result. reg fills the Lua type table
 * named MainCityFogManager with two methods and four properties. It then builds the metatable with
 * no constructor and MonoBehaviour as the base, so Lua can only work with instances obtained from
 * elsewhere.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_MainCityFogManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ApplyFog(IntPtr l) {
		try {
			MainCityFogManager self=(MainCityFogManager)checkSelf(l);
			bool a1;
			// The value at slot 2 is converted to bool. The returned count of 1 covers only the
			// success flag, because ApplyFog hands nothing back to Lua.
			checkType(l,2,out a1);
			self.ApplyFog(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// Any exception, including a slot whose value cannot be converted, goes to error. Its
			// return value becomes the number of values Lua receives.
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetFog(IntPtr l) {
		try {
			MainCityFogManager self=(MainCityFogManager)checkSelf(l);
			self.SetFog();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_FogColor(IntPtr l) {
		try {
			MainCityFogManager self=(MainCityFogManager)checkSelf(l);
			// Getters push the success flag first and the property value second, then return 2, so
			// Lua gets both in that order.
			pushValue(l,true);
			pushValue(l,self.FogColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_FogColor(IntPtr l) {
		try {
			MainCityFogManager self=(MainCityFogManager)checkSelf(l);
			UnityEngine.Color v;
			checkType(l,2,out v);
			self.FogColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_FogMode(IntPtr l) {
		try {
			MainCityFogManager self=(MainCityFogManager)checkSelf(l);
			pushValue(l,true);
			// The enum crosses to Lua as its integer value. set_FogMode reads it back the same way
			// through checkEnum, so Lua code deals only in numbers for this property.
			pushEnum(l,(int)self.FogMode);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_FogMode(IntPtr l) {
		try {
			MainCityFogManager self=(MainCityFogManager)checkSelf(l);
			UnityEngine.FogMode v;
			checkEnum(l,2,out v);
			self.FogMode=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_FogStart(IntPtr l) {
		try {
			MainCityFogManager self=(MainCityFogManager)checkSelf(l);
			pushValue(l,true);
			// FogStart and FogEnd are separate floats read and written independently. The wrapper
			// does not compare them, so Lua can set a start beyond the end.
			pushValue(l,self.FogStart);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_FogStart(IntPtr l) {
		try {
			MainCityFogManager self=(MainCityFogManager)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.FogStart=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_FogEnd(IntPtr l) {
		try {
			MainCityFogManager self=(MainCityFogManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.FogEnd);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_FogEnd(IntPtr l) {
		try {
			MainCityFogManager self=(MainCityFogManager)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.FogEnd=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MainCityFogManager");
		addMember(l,ApplyFog);
		addMember(l,SetFog);
		// The final true registers each property as a per-instance member, which matches getters
		// and setters that all fetch self through checkSelf.
		addMember(l,"FogColor",get_FogColor,set_FogColor,true);
		addMember(l,"FogMode",get_FogMode,set_FogMode,true);
		addMember(l,"FogStart",get_FogStart,set_FogStart,true);
		addMember(l,"FogEnd",get_FogEnd,set_FogEnd,true);
		createTypeMetatable(l,null, typeof(MainCityFogManager),typeof(UnityEngine.MonoBehaviour));
	}
}
