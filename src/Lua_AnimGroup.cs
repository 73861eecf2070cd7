/*
 * Exposes AnimGroup to Lua: each wrapper takes the component from stack index 1, calls or reads or
 * writes the matching member, and pushes true first on success. Lua therefore gets true alone from
 * actions and setters, and true then the value from getters. Any exception, including a wrong
 * argument type, is caught and returned through error(l,e).
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_AnimGroup : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			AnimGroup self=(AnimGroup)checkSelf(l);
			self.Play();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Revert(IntPtr l) {
		try {
			AnimGroup self=(AnimGroup)checkSelf(l);
			self.Revert();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l) {
		try {
			AnimGroup self=(AnimGroup)checkSelf(l);
			int a1;
			// Index 2 holds the first real argument, since index 1 is the component; a value that
			// cannot become an int throws and comes back as a Lua error.
			checkType(l,2,out a1);
			self.Stop(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetDelay(IntPtr l) {
		try {
			AnimGroup self=(AnimGroup)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.SetDelay(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetDuration(IntPtr l) {
		try {
			AnimGroup self=(AnimGroup)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.SetDuration(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_anims(IntPtr l) {
		try {
			AnimGroup self=(AnimGroup)checkSelf(l);
			pushValue(l,true);
			// Pushes the array after the success flag, so Lua gets two values.
			pushValue(l,self.anims);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_anims(IntPtr l) {
		try {
			AnimGroup self=(AnimGroup)checkSelf(l);
			TTweenAnimation[] v;
			// checkArray builds a TTweenAnimation array from index 2, and that array replaces
			// anims as a whole.
			checkArray(l,2,out v);
			self.anims=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"AnimGroup");
		addMember(l,Play);
		addMember(l,Revert);
		addMember(l,Stop);
		addMember(l,SetDelay);
		addMember(l,SetDuration);
		addMember(l,"anims",get_anims,set_anims,true);
		createTypeMetatable(l,null, typeof(AnimGroup),typeof(UnityEngine.MonoBehaviour));
	}
}
