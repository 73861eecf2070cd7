/*
 * Exposes a UISliderInput component to Lua. The component combines a UI Slider, a text input, and
 * more and less buttons with integer step sizes, inside a min/max range. Lua can call SetRange,
 * SetValue and Refresh. It can also get and set the linked widgets and the integer fields, and
 * attach a C# Action<int> change callback. Each wrapper takes the component from slot 1 and its
 * arguments from slot 2 on. It pushes true first, then the value if it is a getter. Exceptions are
 * turned into Lua errors.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_UISliderInput : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetRange(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			self.SetRange(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Refresh(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			self.Refresh();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetValue(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.SetValue(a1);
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
			UISliderInput self=(UISliderInput)checkSelf(l);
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
			UISliderInput self=(UISliderInput)checkSelf(l);
			NTextInput v;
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
			UISliderInput self=(UISliderInput)checkSelf(l);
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
			UISliderInput self=(UISliderInput)checkSelf(l);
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
	static public int get_moreButton(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.moreButton);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_moreButton(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			UnityEngine.UI.Button v;
			checkType(l,2,out v);
			self.moreButton=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_lessButton(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.lessButton);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_lessButton(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			UnityEngine.UI.Button v;
			checkType(l,2,out v);
			self.lessButton=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_addValue(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.addValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_addValue(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.addValue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_subValue(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.subValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_subValue(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.subValue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_funcValueChanged(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			System.Action<int> v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Code 0 replaces the whole delegate, 1 adds v to it with +=, and 2 removes v with -=.
			// Any other code leaves funcValueChanged as it is, but the wrapper still returns true.
			if(op==0) self.funcValueChanged=v;
			else if(op==1) self.funcValueChanged+=v;
			else if(op==2) self.funcValueChanged-=v;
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
			UISliderInput self=(UISliderInput)checkSelf(l);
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
			UISliderInput self=(UISliderInput)checkSelf(l);
			int v;
			checkType(l,2,out v);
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
			UISliderInput self=(UISliderInput)checkSelf(l);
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
			UISliderInput self=(UISliderInput)checkSelf(l);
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
	static public int get_value(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.value);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_value(IntPtr l) {
		try {
			UISliderInput self=(UISliderInput)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.value=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// Registers three methods and ten properties under "UISliderInput". funcValueChanged is
		// given a null getter, so Lua can only assign, add or remove callbacks on it. No
		// constructor is passed, so instances come from C# only.
		getTypeTable(l,"UISliderInput");
		addMember(l,SetRange);
		addMember(l,Refresh);
		addMember(l,SetValue);
		addMember(l,"nInput",get_nInput,set_nInput,true);
		addMember(l,"slider",get_slider,set_slider,true);
		addMember(l,"moreButton",get_moreButton,set_moreButton,true);
		addMember(l,"lessButton",get_lessButton,set_lessButton,true);
		addMember(l,"addValue",get_addValue,set_addValue,true);
		addMember(l,"subValue",get_subValue,set_subValue,true);
		addMember(l,"funcValueChanged",null,set_funcValueChanged,true);
		addMember(l,"minValue",get_minValue,set_minValue,true);
		addMember(l,"maxValue",get_maxValue,set_maxValue,true);
		addMember(l,"value",get_value,set_value,true);
		createTypeMetatable(l,null, typeof(UISliderInput),typeof(UnityEngine.MonoBehaviour));
	}
}
