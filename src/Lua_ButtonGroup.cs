/*
 * Exposes ButtonGroup to Lua: selection by index or by SwitchButton, reading the selected switch,
 * and the buttonGroup, onIndex and updateFunc fields. Each wrapper takes the component from
 * argument 1 and pushes true before any result.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_ButtonGroup : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetOnIndex(IntPtr l) {
		try {
			ButtonGroup self=(ButtonGroup)checkSelf(l);
			int a1;
			// Index 2 is read as an int, and the wrapper does no range check of its own before
			// SetOnIndex.
			checkType(l,2,out a1);
			self.SetOnIndex(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetOnSwitch(IntPtr l) {
		try {
			ButtonGroup self=(ButtonGroup)checkSelf(l);
			SwitchButton a1;
			// checkType converts index 2 to a SwitchButton; a wrong type throws and returns as a
			// Lua error.
			checkType(l,2,out a1);
			self.SetOnSwitch(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetOnSwitch(IntPtr l) {
		try {
			ButtonGroup self=(ButtonGroup)checkSelf(l);
			var ret=self.GetOnSwitch();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_buttonGroup(IntPtr l) {
		try {
			ButtonGroup self=(ButtonGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.buttonGroup);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_buttonGroup(IntPtr l) {
		try {
			ButtonGroup self=(ButtonGroup)checkSelf(l);
			SwitchButton[] v;
			// Replaces the whole buttonGroup array with the one read from index 2.
			checkArray(l,2,out v);
			self.buttonGroup=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onIndex(IntPtr l) {
		try {
			ButtonGroup self=(ButtonGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onIndex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onIndex(IntPtr l) {
		try {
			ButtonGroup self=(ButtonGroup)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// Writes the onIndex field directly, without going through SetOnIndex.
			self.onIndex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_updateFunc(IntPtr l) {
		try {
			ButtonGroup self=(ButtonGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.updateFunc);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_updateFunc(IntPtr l) {
		try {
			ButtonGroup self=(ButtonGroup)checkSelf(l);
			System.Action<int> v;
			// checkDelegate also returns how to apply the function: 0 assigns it, 1 adds it to the
			// existing invocation list, 2 removes it. Any other value leaves updateFunc unchanged
			// but still reports success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.updateFunc=v;
			else if(op==1) self.updateFunc+=v;
			else if(op==2) self.updateFunc-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ButtonGroup");
		addMember(l,SetOnIndex);
		addMember(l,SetOnSwitch);
		addMember(l,GetOnSwitch);
		addMember(l,"buttonGroup",get_buttonGroup,set_buttonGroup,true);
		addMember(l,"onIndex",get_onIndex,set_onIndex,true);
		addMember(l,"updateFunc",get_updateFunc,set_updateFunc,true);
		// No constructor is passed, and MonoBehaviour is registered as the parent type.
		createTypeMetatable(l,null, typeof(ButtonGroup),typeof(UnityEngine.MonoBehaviour));
	}
}
