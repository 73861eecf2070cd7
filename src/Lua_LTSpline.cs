/*
 * Binds LTSpline to Lua with a constructor that takes a Vector3 array, a point method taking a
 * float, and the pts array as a readable and writable field.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_LTSpline : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			LTSpline o;
			// argc 2 means the class table in slot 1 plus one array argument in slot 2. Any other
			// count fails with an error message.
			if(argc==2){
				UnityEngine.Vector3[] a1;
				checkArray(l,2,out a1);
				o=new LTSpline(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int point(IntPtr l) {
		try {
			LTSpline self=(LTSpline)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			var ret=self.point(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_pts(IntPtr l) {
		try {
			LTSpline self=(LTSpline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pts);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_pts(IntPtr l) {
		try {
			LTSpline self=(LTSpline)checkSelf(l);
			UnityEngine.Vector3[] v;
			// The array arrives through checkArray, the same path the constructor uses, and then
			// replaces pts.
			checkArray(l,2,out v);
			self.pts=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LTSpline");
		addMember(l,point);
		addMember(l,"pts",get_pts,set_pts,true);
		createTypeMetatable(l,constructor, typeof(LTSpline));
	}
}
