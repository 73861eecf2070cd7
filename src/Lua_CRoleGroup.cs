/*
 * Binds CRoleGroup for Lua as a type that Lua can construct, with AddRole and Clear methods and
 * four read-write fields: roles, offset, position and active. Lua creates an instance through the
 * constructor registered in reg, then calls methods or reads and writes fields. Each method and
 * accessor reads the instance from stack slot 1 and any argument from slot 2 onward. On success it
 * pushes true as a status flag before any result, and its return count includes that flag. A
 * thrown exception is handed to error instead of escaping the callback.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_CRoleGroup : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			CRoleGroup o;
			// Only a stack holding exactly one value builds an object. With an extra argument,
			// argc is 2 and the call falls through to the failure message below.
			if(argc==1){
				o=new CRoleGroup();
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
	static public int AddRole(IntPtr l) {
		try {
			CRoleGroup self=(CRoleGroup)checkSelf(l);
			WAnimationRoleInterface a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			self.AddRole(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			CRoleGroup self=(CRoleGroup)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_roles(IntPtr l) {
		try {
			CRoleGroup self=(CRoleGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roles);
			// Returns 2: the status flag plus the roles list.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_roles(IntPtr l) {
		try {
			CRoleGroup self=(CRoleGroup)checkSelf(l);
			System.Collections.Generic.List<WAnimationRoleInterface> v;
			checkType(l,2,out v);
			self.roles=v;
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
			CRoleGroup self=(CRoleGroup)checkSelf(l);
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
			CRoleGroup self=(CRoleGroup)checkSelf(l);
			System.Collections.Generic.List<UnityEngine.Vector3> v;
			// The whole List<Vector3> from slot 2 replaces offset; nothing is merged with the
			// previous list.
			checkType(l,2,out v);
			self.offset=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_position(IntPtr l) {
		try {
			CRoleGroup self=(CRoleGroup)checkSelf(l);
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
			CRoleGroup self=(CRoleGroup)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.position=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_active(IntPtr l) {
		try {
			CRoleGroup self=(CRoleGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.active);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_active(IntPtr l) {
		try {
			CRoleGroup self=(CRoleGroup)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.active=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CRoleGroup");
		addMember(l,AddRole);
		addMember(l,Clear);
		addMember(l,"roles",get_roles,set_roles,true);
		addMember(l,"offset",get_offset,set_offset,true);
		addMember(l,"position",get_position,set_position,true);
		addMember(l,"active",get_active,set_active,true);
		// Passing constructor here, rather than null, is what lets Lua create CRoleGroup
		// instances. No base type is given.
		createTypeMetatable(l,constructor, typeof(CRoleGroup));
	}
}
