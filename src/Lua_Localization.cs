/*
 * Exposes Localization to Lua with the per-component key string and the static fnGetvalue Lua
 * function, which every Localization shares. Static wrappers skip checkSelf, while the instance
 * ones take the component from slot 1.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Localization : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_key(IntPtr l) {
		try {
			Localization self=(Localization)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.key);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_key(IntPtr l) {
		try {
			Localization self=(Localization)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.key=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_fnGetvalue(IntPtr l) {
		try {
			pushValue(l,true);
			// fnGetvalue is static, so no component is read from the stack.
			pushValue(l,Localization.fnGetvalue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_fnGetvalue(IntPtr l) {
		try {
			SLua.LuaFunction v;
			// The function is read from slot 2. The field is static, so replacing it affects every
			// component at once.
			checkType(l,2,out v);
			Localization.fnGetvalue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Localization");
		addMember(l,"key",get_key,set_key,true);
		addMember(l,"fnGetvalue",get_fnGetvalue,set_fnGetvalue,false);
		createTypeMetatable(l,null, typeof(Localization),typeof(UnityEngine.MonoBehaviour));
	}
}
