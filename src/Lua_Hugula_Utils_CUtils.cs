/*
 * Exposes the static path, file-name, URL and date helpers of Hugula.Utils.CUtils to Lua, plus one
 * read-only static path value. Every function takes its arguments from slot 1 onward, with no
 * receiver, and pushes true followed by the helper's return value. Only
 * uncompressStreamingAssetsPath is a property, and it has no setter.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_Utils_CUtils : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetRealPersistentDataPath_s(IntPtr l) {
		try {
			// Takes no arguments; any values Lua passes are ignored.
			var ret=Hugula.Utils.CUtils.GetRealPersistentDataPath();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PathCombine_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			// The two path parts come from slots 1 and 2 in order and are passed to PathCombine in
			// that order.
			var ret=Hugula.Utils.CUtils.PathCombine(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CheckWWWUrl_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			// The single string in slot 1 is handed to CheckWWWUrl, and its result is pushed back
			// unchanged.
			var ret=Hugula.Utils.CUtils.CheckWWWUrl(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetRightFileName_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=Hugula.Utils.CUtils.GetRightFileName(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetAssetBundleName_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=Hugula.Utils.CUtils.GetAssetBundleName(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ConvertDateTimeInt_s(IntPtr l) {
		try {
			System.DateTime a1;
			// DateTime is a value type, so it is read with checkValueType rather than checkType;
			// Lua must pass a value that SLua can convert to System.DateTime.
			checkValueType(l,1,out a1);
			var ret=Hugula.Utils.CUtils.ConvertDateTimeInt(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uncompressStreamingAssetsPath(IntPtr l) {
		try {
			pushValue(l,true);
			// Static getter with no receiver; it pushes the current path value each time it is
			// read.
			pushValue(l,Hugula.Utils.CUtils.uncompressStreamingAssetsPath);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.Utils.CUtils");
		addMember(l,GetRealPersistentDataPath_s);
		addMember(l,PathCombine_s);
		addMember(l,CheckWWWUrl_s);
		addMember(l,GetRightFileName_s);
		addMember(l,GetAssetBundleName_s);
		addMember(l,ConvertDateTimeInt_s);
		// The null setter makes uncompressStreamingAssetsPath read-only from Lua, and the false
		// flag places it on the type table as CUtils.uncompressStreamingAssetsPath.
		addMember(l,"uncompressStreamingAssetsPath",get_uncompressStreamingAssetsPath,null,false);
		// With a null constructor, CUtils cannot be instantiated from Lua and is reached only
		// through the type table.
		createTypeMetatable(l,null, typeof(Hugula.Utils.CUtils));
	}
}
