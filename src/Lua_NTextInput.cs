/*
 * Makes the NTextInput control scriptable from Lua. Its lifecycle, show/hide and keyboard methods
 * are forwarded, its InputField and text are read/write properties, and two callbacks can be wired
 * to Lua functions. Instance wrappers take self at index 1 through checkSelf, while
 * CloseKeyBoard_s is static and reads nothing. Every wrapper pushes true first and returns the
 * number of values it pushed, and error converts every exception. reg registers the type under the
 * Selectable parent without a constructor.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_NTextInput : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			self.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Destroy(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			self.Destroy();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnPointerClick(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerClick(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ResetPosition(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			self.ResetPosition();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Show and Hide each take one integer from index 2. The wrapper does no range check, so the
	/// value reaches NTextInput unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.Show(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Hide(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.Hide(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int HideKeyBoard(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			self.HideKeyBoard();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetEnable(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.SetEnable(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Static: there is no checkSelf call and no argument, so Lua can call this without an
	/// NTextInput instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CloseKeyBoard_s(IntPtr l) {
		try {
			NTextInput.CloseKeyBoard();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_localInputField(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.localInputField);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_localInputField(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			UnityEngine.UI.InputField v;
			checkType(l,2,out v);
			self.localInputField=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The op code from checkDelegate selects the action: 0 assigns and drops earlier handlers, 1
	/// appends, and 2 removes. Other values change nothing but still return success. The handler
	/// takes no arguments.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_OnValueChanged(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			System.Action v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnValueChanged=v;
			else if(op==1) self.OnValueChanged+=v;
			else if(op==2) self.OnValueChanged-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same op handling as OnValueChanged, but the delegate is an Action&lt;string&gt;, so the Lua
	/// function receives one string argument.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_OnSubmit(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			System.Action<string> v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnSubmit=v;
			else if(op==1) self.OnSubmit+=v;
			else if(op==2) self.OnSubmit-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_text(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.text);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_text(IntPtr l) {
		try {
			NTextInput self=(NTextInput)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.text=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// OnValueChanged and OnSubmit get a null getter, so they are write-only from Lua, while
	/// localInputField and text keep both accessors. CloseKeyBoard_s sits in the same table as the
	/// instance methods and differs only in not reading self.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"NTextInput");
		addMember(l,Init);
		addMember(l,Destroy);
		addMember(l,OnPointerClick);
		addMember(l,ResetPosition);
		addMember(l,Show);
		addMember(l,Hide);
		addMember(l,HideKeyBoard);
		addMember(l,SetEnable);
		addMember(l,CloseKeyBoard_s);
		addMember(l,"localInputField",get_localInputField,set_localInputField,true);
		addMember(l,"OnValueChanged",null,set_OnValueChanged,true);
		addMember(l,"OnSubmit",null,set_OnSubmit,true);
		addMember(l,"text",get_text,set_text,true);
		createTypeMetatable(l,null, typeof(NTextInput),typeof(UnityEngine.UI.Selectable));
	}
}
