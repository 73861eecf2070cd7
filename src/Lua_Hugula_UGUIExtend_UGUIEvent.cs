/*
 * Exposes five static callbacks of Hugula.UGUIExtend.UGUIEvent to Lua: press, click, drag, drop
 * and customer. Each takes two object arguments. Every setter uses the same replace, add or remove
 * protocol from checkDelegate, so a Lua script can install one handler or stack several on the
 * same event. Because the fields are static, a handler set here is shared by every user of
 * UGUIEvent in the process.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_UGUIExtend_UGUIEvent : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onPressHandle(IntPtr l) {
		try {
			pushValue(l,true);
			// Static getter: no receiver is read, and the delegate currently stored is pushed,
			// null if none was set.
			pushValue(l,Hugula.UGUIExtend.UGUIEvent.onPressHandle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onPressHandle(IntPtr l) {
		try {
			System.Action<object,object> v;
			// Mode 0 replaces the whole handler chain, mode 1 appends the Lua function, and mode 2
			// removes it. For example, after mode 0 with f and mode 1 with g, a press invokes f
			// then g, and a later mode 2 with f leaves only g.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Hugula.UGUIExtend.UGUIEvent.onPressHandle=v;
			else if(op==1) Hugula.UGUIExtend.UGUIEvent.onPressHandle+=v;
			else if(op==2) Hugula.UGUIExtend.UGUIEvent.onPressHandle-=v;
			// Success is reported even when the mode is not 0, 1 or 2 and the field is left
			// unchanged.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onClickHandle(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Hugula.UGUIExtend.UGUIEvent.onClickHandle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onClickHandle(IntPtr l) {
		try {
			System.Action<object,object> v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Same replace, add or remove protocol as onPressHandle, applied to the click
			// callback.
			if(op==0) Hugula.UGUIExtend.UGUIEvent.onClickHandle=v;
			else if(op==1) Hugula.UGUIExtend.UGUIEvent.onClickHandle+=v;
			else if(op==2) Hugula.UGUIExtend.UGUIEvent.onClickHandle-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onDragHandle(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Hugula.UGUIExtend.UGUIEvent.onDragHandle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onDragHandle(IntPtr l) {
		try {
			System.Action<object,object> v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Same protocol for the drag callback.
			if(op==0) Hugula.UGUIExtend.UGUIEvent.onDragHandle=v;
			else if(op==1) Hugula.UGUIExtend.UGUIEvent.onDragHandle+=v;
			else if(op==2) Hugula.UGUIExtend.UGUIEvent.onDragHandle-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onDropHandle(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Hugula.UGUIExtend.UGUIEvent.onDropHandle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onDropHandle(IntPtr l) {
		try {
			System.Action<object,object> v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Same protocol for the drop callback.
			if(op==0) Hugula.UGUIExtend.UGUIEvent.onDropHandle=v;
			else if(op==1) Hugula.UGUIExtend.UGUIEvent.onDropHandle+=v;
			else if(op==2) Hugula.UGUIExtend.UGUIEvent.onDropHandle-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onCustomerHandle(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Hugula.UGUIExtend.UGUIEvent.onCustomerHandle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onCustomerHandle(IntPtr l) {
		try {
			System.Action<object,object> v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Same protocol for onCustomerHandle, the fifth callback.
			if(op==0) Hugula.UGUIExtend.UGUIEvent.onCustomerHandle=v;
			else if(op==1) Hugula.UGUIExtend.UGUIEvent.onCustomerHandle+=v;
			else if(op==2) Hugula.UGUIExtend.UGUIEvent.onCustomerHandle-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.UGUIExtend.UGUIEvent");
		// The false flag registers each callback on the type table, so Lua reaches it as
		// UGUIEvent.onPressHandle rather than through an instance.
		addMember(l,"onPressHandle",get_onPressHandle,set_onPressHandle,false);
		addMember(l,"onClickHandle",get_onClickHandle,set_onClickHandle,false);
		addMember(l,"onDragHandle",get_onDragHandle,set_onDragHandle,false);
		addMember(l,"onDropHandle",get_onDropHandle,set_onDropHandle,false);
		addMember(l,"onCustomerHandle",get_onCustomerHandle,set_onCustomerHandle,false);
		// The null constructor means Lua cannot create UGUIEvent objects; only the static
		// callbacks are available.
		createTypeMetatable(l,null, typeof(Hugula.UGUIExtend.UGUIEvent));
	}
}
