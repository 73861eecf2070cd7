/*
 * Binds BillboardCamera, a MonoBehaviour, to Lua with one static field and one instance field,
 * both typed as Camera. CurrentCamera is reached through the class, needs no self, and its setter
 * reads the new value from slot 2.
 */
using LuaInterface;
using SLua;
using System;
public class Lua_BillboardCamera : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrentCamera(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,BillboardCamera.CurrentCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurrentCamera(IntPtr l) {
		try {
			UnityEngine.Camera v;
			checkType(l,2,out v);
			BillboardCamera.CurrentCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_billboardCamera(IntPtr l) {
		try {
			BillboardCamera self=(BillboardCamera)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.billboardCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_billboardCamera(IntPtr l) {
		try {
			BillboardCamera self=(BillboardCamera)checkSelf(l);
			UnityEngine.Camera v;
			checkType(l,2,out v);
			self.billboardCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"BillboardCamera");
		// false registers CurrentCamera as a static member, matching its wrappers, which never
		// call checkSelf.
		addMember(l,"CurrentCamera",get_CurrentCamera,set_CurrentCamera,false);
		addMember(l,"billboardCamera",get_billboardCamera,set_billboardCamera,true);
		// null is passed in place of a constructor, so no constructor function is registered for
		// this component; the parent type given is MonoBehaviour.
		createTypeMetatable(l,null, typeof(BillboardCamera),typeof(UnityEngine.MonoBehaviour));
	}
}
