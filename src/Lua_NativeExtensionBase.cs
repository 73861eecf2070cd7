/*
 * Binds six instance methods of NativeExtensionBase for Lua. Each wrapper resolves self at index 1
 * and reads at most a name string from index 2, plus, for TryCallNative, the remaining values as
 * an object array. It then pushes true and any result, while InitSDKS returns only the flag. No
 * constructor or properties are registered, and the parent type is MonoBehaviour.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_NativeExtensionBase : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsFunc(IntPtr l) {
		try {
			NativeExtensionBase self=(NativeExtensionBase)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.IsFunc(a1);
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
			NativeExtensionBase self=(NativeExtensionBase)checkSelf(l);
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
	static public int GetValueNative(IntPtr l) {
		try {
			NativeExtensionBase self=(NativeExtensionBase)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetValueNative(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This wrapper is registered under its own lower-case name, separate from IsFunc; both take
	/// one string and push the method's result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int isFuncNative(IntPtr l) {
		try {
			NativeExtensionBase self=(NativeExtensionBase)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.isFuncNative(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes no arguments beyond self and returns 2 values: the flag and the method's result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetMacByNetworkInterface(IntPtr l) {
		try {
			NativeExtensionBase self=(NativeExtensionBase)checkSelf(l);
			var ret=self.GetMacByNetworkInterface();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int InitSDKS(IntPtr l) {
		try {
			NativeExtensionBase self=(NativeExtensionBase)checkSelf(l);
			self.InitSDKS();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"NativeExtensionBase");
		addMember(l,IsFunc);
		addMember(l,TryCallNative);
		addMember(l,GetValueNative);
		addMember(l,isFuncNative);
		addMember(l,GetMacByNetworkInterface);
		addMember(l,InitSDKS);
		createTypeMetatable(l,null, typeof(NativeExtensionBase),typeof(UnityEngine.MonoBehaviour));
	}
}
