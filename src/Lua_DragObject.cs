/*
 * Binds two read-write fields of a DragObject component, canDrag and offset, for Lua. Getters push
 * true and the field value and return 2. Setters read the new value from stack slot 2, assign it
 * and return 1, for the flag alone.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_DragObject : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_canDrag(IntPtr l) {
		try {
			DragObject self=(DragObject)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.canDrag);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_canDrag(IntPtr l) {
		try {
			DragObject self=(DragObject)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.canDrag=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_offset(IntPtr l) {
		try {
			DragObject self=(DragObject)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.offset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_offset(IntPtr l) {
		try {
			DragObject self=(DragObject)checkSelf(l);
			UnityEngine.Vector3 v;
			// offset must convert to a Vector3. A mismatched value makes checkType throw, and the
			// catch turns it into a Lua error.
			checkType(l,2,out v);
			self.offset=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"DragObject");
		addMember(l,"canDrag",get_canDrag,set_canDrag,true);
		addMember(l,"offset",get_offset,set_offset,true);
		createTypeMetatable(l,null, typeof(DragObject),typeof(UnityEngine.MonoBehaviour));
	}
}
