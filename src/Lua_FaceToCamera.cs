/*
 * Binds a FaceToCamera component for Lua, with SetCamera, OnEnable and OnDisable calls and
 * read-write toCamera and forceMainCamera fields. OnEnable and OnDisable are exposed as plain
 * methods, so Lua can run them directly in addition to Unity invoking them as component messages.
 * Each wrapper takes the component from slot 1 and, on success, pushes true before any result.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_FaceToCamera : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetCamera(IntPtr l) {
		try {
			FaceToCamera self=(FaceToCamera)checkSelf(l);
			UnityEngine.Camera a1;
			// SetCamera calls the component's method, while set_toCamera below writes the toCamera
			// field directly without calling any method.
			checkType(l,2,out a1);
			self.SetCamera(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnEnable(IntPtr l) {
		try {
			FaceToCamera self=(FaceToCamera)checkSelf(l);
			// Runs the component's OnEnable body on demand from Lua. Nothing is read beyond the
			// component in slot 1.
			self.OnEnable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnDisable(IntPtr l) {
		try {
			FaceToCamera self=(FaceToCamera)checkSelf(l);
			self.OnDisable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_toCamera(IntPtr l) {
		try {
			FaceToCamera self=(FaceToCamera)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.toCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_toCamera(IntPtr l) {
		try {
			FaceToCamera self=(FaceToCamera)checkSelf(l);
			UnityEngine.Camera v;
			checkType(l,2,out v);
			self.toCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_forceMainCamera(IntPtr l) {
		try {
			FaceToCamera self=(FaceToCamera)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.forceMainCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_forceMainCamera(IntPtr l) {
		try {
			FaceToCamera self=(FaceToCamera)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.forceMainCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"FaceToCamera");
		addMember(l,SetCamera);
		addMember(l,OnEnable);
		addMember(l,OnDisable);
		addMember(l,"toCamera",get_toCamera,set_toCamera,true);
		addMember(l,"forceMainCamera",get_forceMainCamera,set_forceMainCamera,true);
		// No constructor is registered, so Lua can only wrap existing FaceToCamera components.
		createTypeMetatable(l,null, typeof(FaceToCamera),typeof(UnityEngine.MonoBehaviour));
	}
}
