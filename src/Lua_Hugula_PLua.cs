/*
 * Binds Hugula.PLua for Lua: an instance DoMain call, two instance fields, and two static fields,
 * instance and coroutine, that hold shared objects. Instance members take the receiver from stack
 * slot 1, while the static accessors never read a receiver. Reassigning a static field from Lua
 * changes the value that every later Lua or C# reader sees.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_PLua : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DoMain(IntPtr l) {
		try {
			// DoMain takes no arguments beyond the receiver, and pushes only the success flag.
			Hugula.PLua self=(Hugula.PLua)checkSelf(l);
			self.DoMain();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_enterLua(IntPtr l) {
		try {
			Hugula.PLua self=(Hugula.PLua)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.enterLua);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_enterLua(IntPtr l) {
		try {
			Hugula.PLua self=(Hugula.PLua)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// enterLua is stored as given; this wrapper does not check the string.
			self.enterLua=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_luaSvr(IntPtr l) {
		try {
			Hugula.PLua self=(Hugula.PLua)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.luaSvr);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_luaSvr(IntPtr l) {
		try {
			Hugula.PLua self=(Hugula.PLua)checkSelf(l);
			SLua.LuaSvr v;
			checkType(l,2,out v);
			self.luaSvr=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_instance(IntPtr l) {
		// Static getter: nothing is read from the stack, and the current value of PLua.instance is
		// pushed, which may be null if it was never assigned.
		try {
			pushValue(l,true);
			pushValue(l,Hugula.PLua.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_instance(IntPtr l) {
		try {
			Hugula.PLua v;
			// Static setters still read the new value from slot 2, the same slot the instance
			// setters use.
			checkType(l,2,out v);
			Hugula.PLua.instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_coroutine(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Hugula.PLua.coroutine);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_coroutine(IntPtr l) {
		try {
			Hugula.Coroutines v;
			checkType(l,2,out v);
			Hugula.PLua.coroutine=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.PLua");
		addMember(l,DoMain);
		addMember(l,"enterLua",get_enterLua,set_enterLua,true);
		addMember(l,"luaSvr",get_luaSvr,set_luaSvr,true);
		// The false flag registers instance and coroutine on the type table, so Lua reads them as
		// PLua.instance rather than through an object.
		addMember(l,"instance",get_instance,set_instance,false);
		addMember(l,"coroutine",get_coroutine,set_coroutine,false);
		// Passing MonoBehaviour as the parent type lets Lua reach inherited MonoBehaviour members
		// from a PLua object.
		createTypeMetatable(l,null, typeof(Hugula.PLua),typeof(UnityEngine.MonoBehaviour));
	}
}
