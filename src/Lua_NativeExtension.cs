/*
 * Exposes NativeExtension to Lua. Three static wrappers take a name string at index 1, one
 * instance wrapper takes it at index 2 after self, and a static instance property can be read but
 * not written. Results are pushed after a true success flag.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_NativeExtension : LuaObject {
	/// <summary>
	/// checkParams collects every value from index 2 onward into the object array, so call
	/// arguments follow the name as separate Lua values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TryCall_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			object[] a2;
			checkParams(l,2,out a2);
			var ret=NativeExtension.TryCall(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetValue_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=NativeExtension.GetValue(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsFunc_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=NativeExtension.IsFunc(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TryCallNative(IntPtr l) {
		try {
			NativeExtension self=(NativeExtension)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			object[] a2;
			checkParams(l,3,out a2);
			var ret=self.TryCallNative(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,NativeExtension.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// instance is registered with a null setter and the false flag, which makes it a static,
	/// read-only property. NativeExtensionBase is named as the parent type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"NativeExtension");
		addMember(l,TryCall_s);
		addMember(l,GetValue_s);
		addMember(l,IsFunc_s);
		addMember(l,TryCallNative);
		addMember(l,"instance",get_instance,null,false);
		createTypeMetatable(l,null, typeof(NativeExtension),typeof(NativeExtensionBase));
	}
}
