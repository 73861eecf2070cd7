/*
 * Binds the static VectorUtils helpers to Lua. Each callback reads its arguments starting at index
 * 1, forwards them to the VectorUtils method of the same name, and pushes true followed by the
 * result. Any exception becomes a Lua error through error. reg fills the VectorUtils type table
 * with the four callbacks, then creates its metatable with constructor.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;

public class Lua_VectorUtils : SLua.LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			VectorUtils o;
			// constructor reads nothing from the stack and always builds a default VectorUtils.
			o=new VectorUtils();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Vector3To2D_s(IntPtr l) {
		try {
			Vector3 a1;
			checkType(l,1,out a1);
			var ret=VectorUtils.Vector3To2D(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Vector2To3D_s(IntPtr l) {
		try {
			Vector2 a1;
			checkType(l,1,out a1);
			var ret=VectorUtils.Vector2To3D(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RotateVector2ByDeg_s(IntPtr l) {
		try {
			Vector2 a1;
			checkType(l,1,out a1);
			float a2;
			checkType(l,2,out a2);
			// The second argument is the angle, read as a float. The Deg and Rad callbacks differ
			// only in which VectorUtils method receives it.
			var ret=VectorUtils.RotateVector2ByDeg(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RotateVector2ByRad_s(IntPtr l) {
		try {
			Vector2 a1;
			checkType(l,1,out a1);
			float a2;
			checkType(l,2,out a2);
			var ret=VectorUtils.RotateVector2ByRad(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"VectorUtils");
		addMember(l,Vector3To2D_s);
		addMember(l,Vector2To3D_s);
		addMember(l,RotateVector2ByDeg_s);
		addMember(l,RotateVector2ByRad_s);
		createTypeMetatable(l,constructor, typeof(VectorUtils));
	}
}
