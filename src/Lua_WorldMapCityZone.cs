/*
 * Exposes a WorldMapCityZone component to Lua. Scripts may call Awake and GetCityFlagByPos on an
 * instance they already hold, and get or set its CityZoneFile asset.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_WorldMapCityZone : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Awake(IntPtr l) {
		try {
			WorldMapCityZone self=(WorldMapCityZone)checkSelf(l);
			self.Awake();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetCityFlagByPos(IntPtr l) {
		try {
			WorldMapCityZone self=(WorldMapCityZone)checkSelf(l);
			int a1;
			// The two ints come from slots 2 and 3 in that order and go to GetCityFlagByPos
			// unchanged. Its result is pushed after true.
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			var ret=self.GetCityFlagByPos(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_CityZoneFile(IntPtr l) {
		try {
			WorldMapCityZone self=(WorldMapCityZone)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.CityZoneFile);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_CityZoneFile(IntPtr l) {
		try {
			WorldMapCityZone self=(WorldMapCityZone)checkSelf(l);
			BytesAsset v;
			checkType(l,2,out v);
			self.CityZoneFile=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"WorldMapCityZone");
		addMember(l,Awake);
		addMember(l,GetCityFlagByPos);
		addMember(l,"CityZoneFile",get_CityZoneFile,set_CityZoneFile,true);
		// The constructor is null, so scripts cannot create the type and only work with instances
		// handed to them. MonoBehaviour is named as the parent binding.
		createTypeMetatable(l,null, typeof(WorldMapCityZone),typeof(UnityEngine.MonoBehaviour));
	}
}
