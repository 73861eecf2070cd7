/*
 * Gives Lua a Vector2i value type: a constructor, == and != operators, and integer x and y
 * properties. Vector2i is a struct, so the getters and setters work on a copy read with
 * checkValueType. The setters must call setBack to write the changed copy back to the Lua value.
 * Results follow the usual pattern: true, then any value. Exceptions become Lua errors.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Vector2i : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			Vector2i o;
			if(argc==1){
				o=new Vector2i();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(argc==3){
				int a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				o=new Vector2i(a1,a2);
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
	static public int op_Equality(IntPtr l) {
		try {
			Vector2i a1;
			checkType(l,1,out a1);
			Vector2i a2;
			checkType(l,2,out a2);
			var ret=a1==a2;
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int op_Inequality(IntPtr l) {
		try {
			Vector2i a1;
			checkType(l,1,out a1);
			Vector2i a2;
			checkType(l,2,out a2);
			var ret=a1!=a2;
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_x(IntPtr l) {
		try {
			Vector2i self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.x);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_x(IntPtr l) {
		try {
			Vector2i self;
			checkValueType(l,1,out self);
			int v;
			checkType(l,2,out v);
			self.x=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_y(IntPtr l) {
		try {
			Vector2i self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.y);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_y(IntPtr l) {
		try {
			Vector2i self;
			checkValueType(l,1,out self);
			int v;
			checkType(l,2,out v);
			self.y=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// Passing constructor and ValueType as the base makes Vector2i creatable from Lua as a
		// value type, unlike the component bindings.
		getTypeTable(l,"Vector2i");
		addMember(l,op_Equality);
		addMember(l,op_Inequality);
		addMember(l,"x",get_x,set_x,true);
		addMember(l,"y",get_y,set_y,true);
		createTypeMetatable(l,constructor, typeof(Vector2i),typeof(System.ValueType));
	}
}
