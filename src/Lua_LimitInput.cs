/*
 * Binds the LimitInput component to Lua through the SetRange and AddValue calls, the nInput and
 * slider references, and a write-only onValueChange callback. It also exposes the integer
 * minValue, maxValue and curValue fields. Each wrapper takes the component from slot 1, reads any
 * argument from slot 2 onward, and pushes true on success. Exceptions are turned into Lua errors
 * through error.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_LimitInput : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetRange(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			int a1;
			// SetRange reads two ints from slots 2 and 3 and a Lua function from slot 4. For
			// example, input:SetRange(1, 99, fn) gives a1 = 1, a2 = 99, and a3 wrapping fn.
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			System.Func<int,int> a3;
			// The function is typed as Func<int,int>: one int in and one int out. The op code from
			// checkDelegate is ignored here.
			LuaDelegation.checkDelegate(l,4,out a3);
			self.SetRange(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddValue(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			// AddValue takes a single int from slot 2 and returns nothing, so only true is pushed.
			self.AddValue(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_nInput(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.nInput);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_nInput(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			NTextInput v;
			// The NTextInput reference from slot 2 replaces nInput.
			checkType(l,2,out v);
			self.nInput=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_slider(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.slider);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_slider(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			UnityEngine.UI.Slider v;
			checkType(l,2,out v);
			self.slider=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onValueChange(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			System.Action v;
			// op 0 replaces the handler, 1 adds v, and 2 removes v. Any other code changes
			// nothing.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onValueChange=v;
			else if(op==1) self.onValueChange+=v;
			else if(op==2) self.onValueChange-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_minValue(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.minValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_minValue(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// These setters write the field directly and do not compare it with minValue or
			// maxValue.
			self.minValue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_maxValue(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_maxValue(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.maxValue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_curValue(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.curValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_curValue(IntPtr l) {
		try {
			LimitInput self=(LimitInput)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.curValue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LimitInput");
		addMember(l,SetRange);
		addMember(l,AddValue);
		addMember(l,"nInput",get_nInput,set_nInput,true);
		addMember(l,"slider",get_slider,set_slider,true);
		// onValueChange has a null getter, so Lua can only set, add or remove handlers.
		addMember(l,"onValueChange",null,set_onValueChange,true);
		addMember(l,"minValue",get_minValue,set_minValue,true);
		addMember(l,"maxValue",get_maxValue,set_maxValue,true);
		addMember(l,"curValue",get_curValue,set_curValue,true);
		// null means no constructor is registered, and MonoBehaviour is named as the parent type.
		createTypeMetatable(l,null, typeof(LimitInput),typeof(UnityEngine.MonoBehaviour));
	}
}
