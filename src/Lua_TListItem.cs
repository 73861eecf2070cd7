/*
 * Binds TListItem for Lua through SLua. Init receives the owning TList from slot 2, and id is
 * exposed as a readable and writable int property. reg registers the type with
 * Hugula.ReferGameObjects as its Lua parent.
 */
using System;
using SLua;
using UnityEngine;
using LuaInterface;
[UnityEngine.Scripting.Preserve]
public class Lua_TListItem : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			TListItem self=(TListItem)checkSelf(l);
			TList a1;
			checkType(l,2,out a1);
			self.Init(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			TListItem self=(TListItem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.id);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			TListItem self=(TListItem)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.id=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TListItem");
		addMember(l,Init);
		addMember(l,"id",get_id, set_id,true);
		// Because of the parent type, members bound for Hugula.ReferGameObjects also resolve on
		// TListItem objects in Lua.
		createTypeMetatable(l,null, typeof(TListItem),typeof(Hugula.ReferGameObjects));
	}
}
