/*
 * Binds the AutoHideTable component to Lua: four methods, seven numeric fields, the item
 * GameObject, and five callback fields that script can assign, add to or remove from. Every
 * wrapper takes the component from stack index 1 through checkSelf and reads any argument from
 * index 2. On success it pushes true before its result, so Lua receives one value from calls and
 * setters and two from getters. Exceptions, including a wrong argument type, are caught and
 * returned through error(l,e) instead of escaping into native code.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_AutoHideTable : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddItem(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			object a1;
			// The argument is read as a plain object, so any Lua value, tables included, is passed
			// to AddItem without a type check here.
			checkType(l,2,out a1);
			self.AddItem(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetHideTime(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			// The result of GetHideTime is pushed after the success flag, hence the return of 2.
			var ret=self.GetHideTime();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveItem(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			// RemoveItem takes no argument; anything extra on the stack is not read.
			self.RemoveItem();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnDestroy(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			// Runs the component's OnDestroy body as an ordinary method call; it does not destroy
			// the component or its GameObject.
			self.OnDestroy();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_upTime(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			// Getters push the flag, then the field value, and return 2 for those two stack slots;
			// every get_ wrapper below does the same.
			pushValue(l,self.upTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_upTime(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			float v;
			// The Lua number at index 2 is converted to float before assignment; a non-number
			// raises an exception that becomes a Lua error.
			checkType(l,2,out v);
			self.upTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_showTime(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.showTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_showTime(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// showTime, like upTime, is stored as given; the wrapper does no range or sign check.
			self.showTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_hideTime(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.hideTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_hideTime(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// This writes the hideTime field only; GetHideTime is a separate method, not this
			// getter.
			self.hideTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_scaleTime(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.scaleTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_scaleTime(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// scaleTime, like the other timing fields, is written without clamping, so a negative
			// value is stored as is.
			self.scaleTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_visibleItemCount(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.visibleItemCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_visibleItemCount(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			int v;
			// visibleItemCount is the only numeric field here read as int; the other six are
			// float.
			checkType(l,2,out v);
			self.visibleItemCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_startAcc(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.startAcc);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_startAcc(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// startAcc and endAcc are plain float fields set independently; nothing here keeps
			// them in any order.
			self.startAcc=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_endAcc(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.endAcc);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_endAcc(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.endAcc=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_item(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.item);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_item(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			UnityEngine.GameObject v;
			// item is read as a UnityEngine.GameObject from index 2 and replaces the current
			// reference.
			checkType(l,2,out v);
			self.item=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onCompareData(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			// Pushes the current delegate as it is, which is null when nothing is attached.
			pushValue(l,self.onCompareData);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onCompareData(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			System.Func<SLua.LuaTable,SLua.LuaTable,bool> v;
			// The returned op says how to apply the Lua function: 0 replaces onCompareData, 1 adds
			// it to the invocation list, 2 removes it. Any other value changes nothing yet still
			// pushes true. onCompareData is a Func returning bool, so with several functions
			// added, an invocation returns only the last one's result.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onCompareData=v;
			else if(op==1) self.onCompareData+=v;
			else if(op==2) self.onCompareData-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onItemRender(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onItemRender);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onItemRender(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			System.Action<UnityEngine.GameObject,object> v;
			// Same op handling as onCompareData, for a callback taking a GameObject and an object.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onItemRender=v;
			else if(op==1) self.onItemRender+=v;
			else if(op==2) self.onItemRender-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onItemShow(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onItemShow);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onItemShow(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			System.Action<UnityEngine.GameObject> v;
			// Same op handling; onItemShow's delegate takes the GameObject alone.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onItemShow=v;
			else if(op==1) self.onItemShow+=v;
			else if(op==2) self.onItemShow-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onItemBeginHide(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onItemBeginHide);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onItemBeginHide(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			System.Action<UnityEngine.GameObject,object> v;
			// Same op handling for onItemBeginHide, which has the same GameObject-and-object
			// signature as onItemRender.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onItemBeginHide=v;
			else if(op==1) self.onItemBeginHide+=v;
			else if(op==2) self.onItemBeginHide-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onTableHide(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onTableHide);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onTableHide(IntPtr l) {
		try {
			AutoHideTable self=(AutoHideTable)checkSelf(l);
			System.Action v;
			// onTableHide is a parameterless Action; with op 0 a Lua function replaces every
			// handler already attached.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onTableHide=v;
			else if(op==1) self.onTableHide+=v;
			else if(op==2) self.onTableHide-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// Fills the AutoHideTable type table: methods by their C# names, then fields as named
		// get/set pairs.
		getTypeTable(l,"AutoHideTable");
		addMember(l,AddItem);
		addMember(l,GetHideTime);
		addMember(l,RemoveItem);
		addMember(l,OnDestroy);
		addMember(l,"upTime",get_upTime,set_upTime,true);
		addMember(l,"showTime",get_showTime,set_showTime,true);
		addMember(l,"hideTime",get_hideTime,set_hideTime,true);
		addMember(l,"scaleTime",get_scaleTime,set_scaleTime,true);
		addMember(l,"visibleItemCount",get_visibleItemCount,set_visibleItemCount,true);
		addMember(l,"startAcc",get_startAcc,set_startAcc,true);
		addMember(l,"endAcc",get_endAcc,set_endAcc,true);
		addMember(l,"item",get_item,set_item,true);
		addMember(l,"onCompareData",get_onCompareData,set_onCompareData,true);
		addMember(l,"onItemRender",get_onItemRender,set_onItemRender,true);
		addMember(l,"onItemShow",get_onItemShow,set_onItemShow,true);
		addMember(l,"onItemBeginHide",get_onItemBeginHide,set_onItemBeginHide,true);
		addMember(l,"onTableHide",get_onTableHide,set_onTableHide,true);
		// No constructor is given, and MonoBehaviour is passed as the parent type.
		createTypeMetatable(l,null, typeof(AutoHideTable),typeof(UnityEngine.MonoBehaviour));
	}
}
