/*
 * Exposes the integer vector type Vector3i to Lua scripts. Each static callback reads its
 * arguments from the Lua stack and calls the matching Vector3i constructor, method, operator or
 * property. It then pushes a true status flag followed by any result, and any exception is handed
 * to error. Most Vector3i results are cast to Vector3 before being pushed, so Lua code receives
 * them as Vector3 values. reg builds the Vector3i type table, attaches every callback and property
 * pair, and finishes by creating the metatable with constructor.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;

public class Lua_Vector3i : SLua.LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Slot 1 is never read here, so the integer arguments sit at indices 2 onward. argc 4
			// means three components, argc 3 means two, and argc 1 means none.
			int argc = LuaDLL.lua_gettop(l);
			Vector3i o;
			if(argc==4){
				int a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				o=new Vector3i(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,(Vector3)o);
				return 2;
			}
			else if(argc==3){
				int a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				// The two-argument Vector3i constructor serves the argc 3 case, and that
				// constructor decides what z becomes.
				o=new Vector3i(a1,a2);
				pushValue(l,true);
				pushValue(l,(Vector3)o);
				return 2;
			}
			else if(argc==1){
				o=new Vector3i();
				pushValue(l,true);
				// This branch pushes o through pushObject, not through the Vector3 cast that the
				// other two branches use.
				pushObject(l,o);
				return 2;
			}
			// Any other count, such as argc 2, raises a Lua error rather than returning a false
			// status.
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DistanceSquared(IntPtr l) {
		try {
			Vector3i self;
			// In this instance form the receiver is at index 1 and the other vector at index 2.
			// DistanceSquared_s below takes both vectors as plain arguments and calls the static
			// overload instead.
			checkValueType(l,1,out self);
			Vector3i a1;
			checkValueType(l,2,out a1);
			var ret=self.DistanceSquared(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DistanceSquared_s(IntPtr l) {
		try {
			Vector3i a1;
			checkValueType(l,1,out a1);
			Vector3i a2;
			checkValueType(l,2,out a2);
			var ret=Vector3i.DistanceSquared(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Min_s(IntPtr l) {
		try {
			Vector3i a1;
			checkValueType(l,1,out a1);
			Vector3i a2;
			checkValueType(l,2,out a2);
			var ret=Vector3i.Min(a1,a2);
			pushValue(l,true);
			// The result is cast to Vector3 so Lua receives a Vector3 value. Max_s, the arithmetic
			// operators, Convert_s and most constants do the same.
			pushValue(l,(Vector3)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Max_s(IntPtr l) {
		try {
			Vector3i a1;
			checkValueType(l,1,out a1);
			Vector3i a2;
			checkValueType(l,2,out a2);
			var ret=Vector3i.Max(a1,a2);
			pushValue(l,true);
			pushValue(l,(Vector3)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int op_Equality(IntPtr l) {
		try {
			Vector3i a1;
			checkValueType(l,1,out a1);
			Vector3i a2;
			checkValueType(l,2,out a2);
			// The comparison operators push a plain boolean, so no cast is needed.
			var ret=a1==a2;
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int op_Inequality(IntPtr l) {
		try {
			Vector3i a1;
			checkValueType(l,1,out a1);
			Vector3i a2;
			checkValueType(l,2,out a2);
			var ret=a1!=a2;
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int op_Subtraction(IntPtr l) {
		try {
			Vector3i a1;
			checkValueType(l,1,out a1);
			Vector3i a2;
			checkValueType(l,2,out a2);
			var ret=a1-a2;
			pushValue(l,true);
			pushValue(l,(Vector3)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int op_Addition(IntPtr l) {
		try {
			Vector3i a1;
			checkValueType(l,1,out a1);
			Vector3i a2;
			checkValueType(l,2,out a2);
			var ret=a1+a2;
			pushValue(l,true);
			pushValue(l,(Vector3)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Convert_s(IntPtr l) {
		try {
			// Unlike the constructor, arguments here start at index 1. A count that matches no
			// overload returns false plus a message instead of raising a Lua error, so Lua callers
			// must check the first result.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				Vector3 a1;
				checkType(l,1,out a1);
				var ret=Vector3i.Convert(a1);
				pushValue(l,true);
				pushValue(l,(Vector3)ret);
				return 2;
			}
			else if(argc==3){
				float a1;
				checkType(l,1,out a1);
				float a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				var ret=Vector3i.Convert(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,(Vector3)ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_x(IntPtr l) {
		try {
			Vector3i v;
			checkValueType(l,1,out v);
			pushValue(l,true);
			pushValue(l,v.x);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_x(IntPtr l) {
		try {
			Vector3i v;
			// v is a copy of the struct at index 1, so changing v.x alone would leave the Lua
			// value untouched. setBack writes the updated vector, cast to Vector3, back into that
			// slot.
			checkValueType(l,1,out v);
			int a1;
			checkType(l,2,out a1);
			v.x = a1;
			setBack(l,(Vector3)v);
			pushValue(l,true);
			// Only the status flag is returned, because a setter produces no value.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_y(IntPtr l) {
		try {
			Vector3i v;
			checkValueType(l,1,out v);
			pushValue(l,true);
			pushValue(l,v.y);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_y(IntPtr l) {
		try {
			Vector3i v;
			// This follows the same copy, change and setBack steps as set_x.
			checkValueType(l,1,out v);
			int a1;
			checkType(l,2,out a1);
			v.y = a1;
			setBack(l,(Vector3)v);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_z(IntPtr l) {
		try {
			Vector3i v;
			checkValueType(l,1,out v);
			pushValue(l,true);
			pushValue(l,v.z);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_z(IntPtr l) {
		try {
			Vector3i v;
			// This follows the same copy, change and setBack steps as set_x.
			checkValueType(l,1,out v);
			int a1;
			checkType(l,2,out a1);
			v.z = a1;
			setBack(l,(Vector3)v);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_zero(IntPtr l) {
		try {
			pushValue(l,true);
			// The type-level constants read nothing from the stack.
			pushValue(l,(Vector3)Vector3i.zero);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_one(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(Vector3)Vector3i.one);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_forward(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(Vector3)Vector3i.forward);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_back(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(Vector3)Vector3i.back);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_up(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(Vector3)Vector3i.up);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_down(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(Vector3)Vector3i.down);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_left(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(Vector3)Vector3i.left);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_right(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(Vector3)Vector3i.right);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_directions(IntPtr l) {
		try {
			pushValue(l,true);
			// directions is pushed as is, without the Vector3 cast that the other constants use.
			pushValue(l,Vector3i.directions);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable must come first so that the addMember calls below attach to the Vector3i
		// table. createTypeMetatable then closes that table with constructor and ValueType as the
		// base type.
		getTypeTable(l,"Vector3i");
		// Names ending in _s are bound to static overloads. DistanceSquared, without the suffix,
		// reads its receiver from index 1.
		addMember(l,DistanceSquared);
		addMember(l,DistanceSquared_s);
		addMember(l,Min_s);
		addMember(l,Max_s);
		addMember(l,op_Equality);
		addMember(l,op_Inequality);
		addMember(l,op_Subtraction);
		addMember(l,op_Addition);
		addMember(l,Convert_s);
		// The last flag is true for the per-value fields x, y and z. It is false for the
		// type-level constants, which also get a null setter and so are read-only.
		addMember(l,"x",get_x,set_x,true);
		addMember(l,"y",get_y,set_y,true);
		addMember(l,"z",get_z,set_z,true);
		addMember(l,"zero",get_zero,null,false);
		addMember(l,"one",get_one,null,false);
		addMember(l,"forward",get_forward,null,false);
		addMember(l,"back",get_back,null,false);
		addMember(l,"up",get_up,null,false);
		addMember(l,"down",get_down,null,false);
		addMember(l,"left",get_left,null,false);
		addMember(l,"right",get_right,null,false);
		addMember(l,"directions",get_directions,null,false);
		createTypeMetatable(l,constructor, typeof(Vector3i),typeof(ValueType));
	}
}
