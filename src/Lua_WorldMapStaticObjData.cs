/*
 * Lets Lua build an empty WorldMapStaticObjData and read or replace its six array fields.
 * position, scale and rotate are Vector3 arrays, name holds strings, and propid and pathIndex hold
 * ints. Each getter pushes true and the array. Each setter converts slot 2 with checkArray,
 * assigns the result and pushes only true. The binding does not keep the arrays at the same
 * length, so a script that replaces one array leaves the others as they were.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_WorldMapStaticObjData : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			WorldMapStaticObjData o;
			// Only the type sits in slot 1, so the constructor accepts a count of exactly 1 and
			// takes no field values. Scripts set the arrays through the setters.
			if(argc==1){
				o=new WorldMapStaticObjData();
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
	static public int get_position(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.position);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_position(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			UnityEngine.Vector3[] v;
			// checkArray converts the Lua value in slot 2 into a Vector3 array. If the conversion
			// throws, the exception is caught below and position keeps its previous array.
			checkArray(l,2,out v);
			self.position=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_scale(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.scale);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_scale(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			UnityEngine.Vector3[] v;
			checkArray(l,2,out v);
			self.scale=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_rotate(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.rotate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_rotate(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			UnityEngine.Vector3[] v;
			checkArray(l,2,out v);
			self.rotate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_name(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.name);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_name(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			string[] v;
			// The element type here is string, so slot 2 must convert to string[]. The same
			// checkArray call serves the int arrays of propid and pathIndex.
			checkArray(l,2,out v);
			self.name=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_propid(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.propid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_propid(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			int[] v;
			// propid and pathIndex both take int arrays, so the binding cannot tell if a script
			// passes one in place of the other.
			checkArray(l,2,out v);
			self.propid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_pathIndex(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pathIndex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_pathIndex(IntPtr l) {
		try {
			WorldMapStaticObjData self=(WorldMapStaticObjData)checkSelf(l);
			int[] v;
			checkArray(l,2,out v);
			self.pathIndex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"WorldMapStaticObjData");
		addMember(l,"position",get_position,set_position,true);
		addMember(l,"scale",get_scale,set_scale,true);
		addMember(l,"rotate",get_rotate,set_rotate,true);
		addMember(l,"name",get_name,set_name,true);
		addMember(l,"propid",get_propid,set_propid,true);
		addMember(l,"pathIndex",get_pathIndex,set_pathIndex,true);
		// Unlike the soldier bindings, this type names no parent binding.
		createTypeMetatable(l,constructor, typeof(WorldMapStaticObjData));
	}
}
