/*
 * Gives Lua scripts a WRoleGroup with a no-argument constructor, AddRole and Clear, and the
 * properties roles, offset, actionStatus, active, dir2, position and a read-only length. Getters
 * push true and the value, then return 2. Setters read the new value from slot 2, assign it, push
 * true and return 1. Any exception is caught and handed to error. reg must be called on a state
 * before scripts can use the type.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_WRoleGroup : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			WRoleGroup o;
			// With no arguments, the only value on the stack is the type in slot 1, so the
			// constructor needs a count of exactly 1. A script that passes anything extra gets the
			// failure message.
			if(argc==1){
				o=new WRoleGroup();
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
			// AddRole takes the role from slot 2 and a Vector3 from slot 3. Both are converted
			// before the call, so a bad second argument stops it before the group is touched.
			WRoleGroup self=(WRoleGroup)checkSelf(l);
			WAnimationRolePic a1;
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
			WRoleGroup self=(WRoleGroup)checkSelf(l);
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
			WRoleGroup self=(WRoleGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roles);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_roles(IntPtr l) {
		try {
			WRoleGroup self=(WRoleGroup)checkSelf(l);
			System.Collections.Generic.List<WAnimationRolePic> v;
			// The List is converted from slot 2 and replaces the field reference. The binding does
			// no merging with the roles already there.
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
			WRoleGroup self=(WRoleGroup)checkSelf(l);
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
			WRoleGroup self=(WRoleGroup)checkSelf(l);
			System.Collections.Generic.List<UnityEngine.Vector3> v;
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
	static public int get_actionStatus(IntPtr l) {
		try {
			WRoleGroup self=(WRoleGroup)checkSelf(l);
			pushValue(l,true);
			// The enum goes to Lua as its integer value through pushEnum, and set_actionStatus
			// reads it back with checkEnum, so scripts work with the numbers of WRoleActionDefine.
			pushEnum(l,(int)self.actionStatus);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_actionStatus(IntPtr l) {
		try {
			WRoleGroup self=(WRoleGroup)checkSelf(l);
			WRoleActionDefine v;
			checkEnum(l,2,out v);
			self.actionStatus=v;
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
			WRoleGroup self=(WRoleGroup)checkSelf(l);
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
			WRoleGroup self=(WRoleGroup)checkSelf(l);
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
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_dir2(IntPtr l) {
		try {
			WRoleGroup self=(WRoleGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dir2);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_dir2(IntPtr l) {
		try {
			WRoleGroup self=(WRoleGroup)checkSelf(l);
			UnityEngine.Vector2 v;
			// dir2 takes a Vector2, while position below takes a Vector3.
			checkType(l,2,out v);
			self.dir2=v;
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
			WRoleGroup self=(WRoleGroup)checkSelf(l);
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
			WRoleGroup self=(WRoleGroup)checkSelf(l);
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
	static public int get_length(IntPtr l) {
		try {
			WRoleGroup self=(WRoleGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.length);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"WRoleGroup");
		addMember(l,AddRole);
		addMember(l,Clear);
		addMember(l,"roles",get_roles,set_roles,true);
		addMember(l,"offset",get_offset,set_offset,true);
		addMember(l,"actionStatus",get_actionStatus,set_actionStatus,true);
		addMember(l,"active",get_active,set_active,true);
		addMember(l,"dir2",get_dir2,set_dir2,true);
		addMember(l,"position",get_position,set_position,true);
		// length is registered with a null setter and there is no set_length, so scripts can read
		// it but not assign it.
		addMember(l,"length",get_length,null,true);
		createTypeMetatable(l,constructor, typeof(WRoleGroup));
	}
}
