/*
 * Exposes TabGroup's onTabBtn callback and its current index curIdx to Lua. onTabBtn can only be
 * set; curIdx can be read and written.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TabGroup : LuaObject {
	/// <summary>
	/// The callback receives an int. op 0 replaces onTabBtn, 1 adds to it and 2 removes from it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onTabBtn(IntPtr l) {
		try {
			TabGroup self=(TabGroup)checkSelf(l);
			System.Action<int> v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onTabBtn=v;
			else if(op==1) self.onTabBtn+=v;
			else if(op==2) self.onTabBtn-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_curIdx(IntPtr l) {
		try {
			TabGroup self=(TabGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.curIdx);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Writing curIdx assigns the field directly, with no bounds check against the number of tabs
	/// in this binding.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_curIdx(IntPtr l) {
		try {
			TabGroup self=(TabGroup)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.curIdx=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TabGroup");
		// The null getter makes onTabBtn write-only, while curIdx gets both accessors.
		addMember(l,"onTabBtn",null,set_onTabBtn,true);
		addMember(l,"curIdx",get_curIdx,set_curIdx,true);
		createTypeMetatable(l,null, typeof(TabGroup),typeof(UnityEngine.MonoBehaviour));
	}
}
