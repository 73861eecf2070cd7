/*
 * Lets Lua read and replace the NullCamera field of a NullCameraManager and read the static
 * Instance property, which has no setter. Each accessor pushes true before its value.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_NullCameraManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_NullCamera(IntPtr l) {
		try {
			NullCameraManager self=(NullCameraManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.NullCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_NullCamera(IntPtr l) {
		try {
			NullCameraManager self=(NullCameraManager)checkSelf(l);
			UnityEngine.Camera v;
			checkType(l,2,out v);
			self.NullCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,NullCameraManager.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Instance is registered with the false flag and a null setter, which makes it static and
	/// read-only; NullCamera is an instance property with both accessors.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"NullCameraManager");
		addMember(l,"NullCamera",get_NullCamera,set_NullCamera,true);
		addMember(l,"Instance",get_Instance,null,false);
		createTypeMetatable(l,null, typeof(NullCameraManager),typeof(UnityEngine.MonoBehaviour));
	}
}
