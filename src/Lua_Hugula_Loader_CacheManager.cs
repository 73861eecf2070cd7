/*
 * Gives Lua two static cache queries from Hugula.Loader.CacheManager, each keyed by a string:
 * whether an entry exists and the entry itself. Both push true and then the result.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_Loader_CacheManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Contains_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			// The Lua argument in slot 1 is the lookup key; it is converted to string before the
			// query runs.
			var ret=Hugula.Loader.CacheManager.Contains(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetCache_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=Hugula.Loader.CacheManager.GetCache(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.Loader.CacheManager");
		addMember(l,Contains_s);
		addMember(l,GetCache_s);
		// A null constructor means Lua cannot instantiate CacheManager; it is used only through
		// its static functions.
		createTypeMetatable(l,null, typeof(Hugula.Loader.CacheManager));
	}
}
