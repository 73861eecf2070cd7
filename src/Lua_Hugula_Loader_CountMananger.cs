/*
 * Exposes the static Add and Subtract counters of Hugula.Loader.CountMananger to Lua. Subtract is
 * overloaded, so its wrapper inspects the argument type at run time and picks the int or string
 * form.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_Loader_CountMananger : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Add_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			// The Lua value in slot 1 becomes an int key; the wrapper pushes back whatever Add
			// returns.
			var ret=Hugula.Loader.CountMananger.Add(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Subtract_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Dispatch checks the int overload first and the string overload second, so
			// Subtract(5) and Subtract("name") reach different C# methods.
			if(matchType(l,argc,1,typeof(int))){
				int a1;
				checkType(l,1,out a1);
				var ret=Hugula.Loader.CountMananger.Subtract(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string))){
				string a1;
				checkType(l,1,out a1);
				var ret=Hugula.Loader.CountMananger.Subtract(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// An argument that matches neither form, such as a table, does not raise an error; the
			// wrapper returns false and a message so Lua sees a failed result.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Subtract to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.Loader.CountMananger");
		addMember(l,Add_s);
		addMember(l,Subtract_s);
		createTypeMetatable(l,null, typeof(Hugula.Loader.CountMananger));
	}
}
