/*
 * Exposes TTextStyleManager to Lua: a static SetStyle call, an instance styles list and a static
 * instance property. The static members read their arguments with no self on the stack. The
 * metatable is chained to ScriptableObject.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TTextStyleManager : LuaObject {
	/// <summary>
	/// Static function: the int is taken from slot 1 and the TText from slot 2, in the same order
	/// SetStyle expects.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetStyle_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			TText a2;
			checkType(l,2,out a2);
			TTextStyleManager.SetStyle(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_styles(IntPtr l) {
		try {
			TTextStyleManager self=(TTextStyleManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.styles);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_styles(IntPtr l) {
		try {
			TTextStyleManager self=(TTextStyleManager)checkSelf(l);
			System.Collections.Generic.List<TTextStyle> v;
			checkType(l,2,out v);
			self.styles=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Static getter: it reads TTextStyleManager.instance without checkSelf and pushes the flag and
	/// then the value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,TTextStyleManager.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_instance(IntPtr l) {
		try {
			TTextStyleManager v;
			// Although the property is static, the new value is read from slot 2.
			checkType(l,2,out v);
			TTextStyleManager.instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TTextStyleManager");
		addMember(l,SetStyle_s);
		addMember(l,"styles",get_styles,set_styles,true);
		// The false flag registers instance as a static member, matching the accessors above that
		// read no self.
		addMember(l,"instance",get_instance,set_instance,false);
		createTypeMetatable(l,null, typeof(TTextStyleManager),typeof(UnityEngine.ScriptableObject));
	}
}
