/*
 * Lets Lua start and stop a TTypeWriterEffect and set its completion callback. Play takes a string
 * and a float. onFinish is write-only and is combined through LuaDelegation's operation code.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TTypeWriterEffect : LuaObject {
	/// <summary>
	/// The string comes from slot 2 and the float from slot 3. Both are required, and a missing one
	/// raises a Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			TTypeWriterEffect self=(TTypeWriterEffect)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.Play(a1,a2);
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
			TTypeWriterEffect self=(TTypeWriterEffect)checkSelf(l);
			self.Stop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// op 0 replaces onFinish, 1 adds a handler and 2 removes one. Other codes change nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onFinish(IntPtr l) {
		try {
			TTypeWriterEffect self=(TTypeWriterEffect)checkSelf(l);
			System.Action v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onFinish=v;
			else if(op==1) self.onFinish+=v;
			else if(op==2) self.onFinish-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TTypeWriterEffect");
		addMember(l,Play);
		addMember(l,Stop);
		// The null getter makes onFinish write-only from Lua.
		addMember(l,"onFinish",null,set_onFinish,true);
		createTypeMetatable(l,null, typeof(TTypeWriterEffect),typeof(UnityEngine.MonoBehaviour));
	}
}
