/*
 * Exposes Hugula.ReferGameObjects to Lua: an overloaded Get lookup, a Destroy call, and read/write
 * access to the refers and monos arrays and the isDestroyed flag. Every member is an instance
 * member, so Lua calls them on a component object held in slot 1. ScrollRectItem registers this
 * type as its parent, so its objects reach these members too.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_ReferGameObjects : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Get(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// The overload is chosen by the type in slot 2, because slot 1 holds the receiver:
			// obj:Get(0) takes the int path and obj:Get("name") takes the string path.
			if(matchType(l,argc,2,typeof(int))){
				Hugula.ReferGameObjects self=(Hugula.ReferGameObjects)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				var ret=self.Get(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string))){
				Hugula.ReferGameObjects self=(Hugula.ReferGameObjects)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				var ret=self.Get(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// A key of any other type, such as a table, returns false plus a message instead of
			// raising an error.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Get to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Destroy(IntPtr l) {
		try {
			Hugula.ReferGameObjects self=(Hugula.ReferGameObjects)checkSelf(l);
			// Destroy takes no arguments beyond the receiver.
			self.Destroy();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_refers(IntPtr l) {
		try {
			Hugula.ReferGameObjects self=(Hugula.ReferGameObjects)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.refers);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_refers(IntPtr l) {
		try {
			Hugula.ReferGameObjects self=(Hugula.ReferGameObjects)checkSelf(l);
			UnityEngine.GameObject[] v;
			// checkArray converts the Lua value in slot 2 into a GameObject array, and that array
			// replaces the field.
			checkArray(l,2,out v);
			self.refers=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_monos(IntPtr l) {
		try {
			Hugula.ReferGameObjects self=(Hugula.ReferGameObjects)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.monos);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_monos(IntPtr l) {
		try {
			Hugula.ReferGameObjects self=(Hugula.ReferGameObjects)checkSelf(l);
			UnityEngine.Object[] v;
			// Same conversion as refers, but the elements are typed as UnityEngine.Object, so
			// monos can hold components as well as GameObjects.
			checkArray(l,2,out v);
			self.monos=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isDestroyed(IntPtr l) {
		try {
			Hugula.ReferGameObjects self=(Hugula.ReferGameObjects)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isDestroyed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isDestroyed(IntPtr l) {
		try {
			Hugula.ReferGameObjects self=(Hugula.ReferGameObjects)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// isDestroyed is writable from Lua; this setter stores the flag and calls nothing
			// else.
			self.isDestroyed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.ReferGameObjects");
		addMember(l,Get);
		addMember(l,Destroy);
		addMember(l,"refers",get_refers,set_refers,true);
		addMember(l,"monos",get_monos,set_monos,true);
		addMember(l,"isDestroyed",get_isDestroyed,set_isDestroyed,true);
		// MonoBehaviour as parent type gives Lua access to inherited members not listed here.
		createTypeMetatable(l,null, typeof(Hugula.ReferGameObjects),typeof(UnityEngine.MonoBehaviour));
	}
}
