/*
 * Gives Lua access to a MainCityWeatherManager component. Play and Stop are forwarded unchanged,
 * and four fields are exposed as read/write properties through get_/set_ wrapper pairs. Every
 * wrapper resolves the instance with checkSelf and pushes true before any result, so a getter
 * returns 2 and a setter or void method returns 1. Exceptions are turned into Lua errors by error.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_MainCityWeatherManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			MainCityWeatherManager self=(MainCityWeatherManager)checkSelf(l);
			self.Play();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l) {
		try {
			MainCityWeatherManager self=(MainCityWeatherManager)checkSelf(l);
			self.Stop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// mainEffect and sunnyEffect below follow the same getter/setter shape, with GameObject values
	/// instead of a Camera.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mainCamera(IntPtr l) {
		try {
			MainCityWeatherManager self=(MainCityWeatherManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mainCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mainCamera(IntPtr l) {
		try {
			MainCityWeatherManager self=(MainCityWeatherManager)checkSelf(l);
			UnityEngine.Camera v;
			checkType(l,2,out v);
			self.mainCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mainEffect(IntPtr l) {
		try {
			MainCityWeatherManager self=(MainCityWeatherManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mainEffect);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mainEffect(IntPtr l) {
		try {
			MainCityWeatherManager self=(MainCityWeatherManager)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.mainEffect=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_sunnyEffect(IntPtr l) {
		try {
			MainCityWeatherManager self=(MainCityWeatherManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sunnyEffect);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_sunnyEffect(IntPtr l) {
		try {
			MainCityWeatherManager self=(MainCityWeatherManager)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.sunnyEffect=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_intervalTime(IntPtr l) {
		try {
			MainCityWeatherManager self=(MainCityWeatherManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.intervalTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The new value is read from index 2 as a float. No range check happens here, so any number
	/// Lua passes, including zero or a negative value, is stored as is.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_intervalTime(IntPtr l) {
		try {
			MainCityWeatherManager self=(MainCityWeatherManager)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.intervalTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// No constructor is passed, so Lua cannot create a MainCityWeatherManager through this table;
	/// the parent type is MonoBehaviour. All four fields are registered as instance properties with
	/// both accessors.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"MainCityWeatherManager");
		addMember(l,Play);
		addMember(l,Stop);
		addMember(l,"mainCamera",get_mainCamera,set_mainCamera,true);
		addMember(l,"mainEffect",get_mainEffect,set_mainEffect,true);
		addMember(l,"sunnyEffect",get_sunnyEffect,set_sunnyEffect,true);
		addMember(l,"intervalTime",get_intervalTime,set_intervalTime,true);
		createTypeMetatable(l,null, typeof(MainCityWeatherManager),typeof(UnityEngine.MonoBehaviour));
	}
}
