/*
 * Adds one read/write data field, holding any object, to Hugula.UGUIExtend.ScrollRectItem for Lua.
 * All other members are reached through the parent binding named in reg.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_UGUIExtend_ScrollRectItem : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_data(IntPtr l) {
		try {
			Hugula.UGUIExtend.ScrollRectItem self=(Hugula.UGUIExtend.ScrollRectItem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.data);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_data(IntPtr l) {
		try {
			Hugula.UGUIExtend.ScrollRectItem self=(Hugula.UGUIExtend.ScrollRectItem)checkSelf(l);
			object v;
			checkType(l,2,out v);
			// Any Lua value that converts to object is accepted, so the field has no type
			// constraint.
			self.data=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.UGUIExtend.ScrollRectItem");
		addMember(l,"data",get_data,set_data,true);
		// Naming ReferGameObjects as the parent means Get, Destroy, refers, monos and isDestroyed
		// resolve on ScrollRectItem objects through the parent type's binding.
		createTypeMetatable(l,null, typeof(Hugula.UGUIExtend.ScrollRectItem),typeof(Hugula.ReferGameObjects));
	}
}
