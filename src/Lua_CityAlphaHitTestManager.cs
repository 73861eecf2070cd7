/*
 * Exposes CityAlphaHitTestManager to Lua as three read-write list fields (map, marchings and
 * otherBlocks) and a read-only static instance. The instance accessors take the manager from stack
 * slot 1 and replace a whole list on write. get_instance reads the static field and needs no
 * object on the stack. On success, each path pushes true before its result; exceptions go to
 * error.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_CityAlphaHitTestManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_map(IntPtr l) {
		try {
			CityAlphaHitTestManager self=(CityAlphaHitTestManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.map);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_map(IntPtr l) {
		try {
			CityAlphaHitTestManager self=(CityAlphaHitTestManager)checkSelf(l);
			System.Collections.Generic.List<CityAlphaHitTest> v;
			// The list comes from slot 2 and must convert to List<CityAlphaHitTest>; otherwise
			// checkType throws before the field changes.
			checkType(l,2,out v);
			self.map=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_marchings(IntPtr l) {
		try {
			CityAlphaHitTestManager self=(CityAlphaHitTestManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.marchings);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_marchings(IntPtr l) {
		try {
			CityAlphaHitTestManager self=(CityAlphaHitTestManager)checkSelf(l);
			System.Collections.Generic.List<Marchingline> v;
			checkType(l,2,out v);
			self.marchings=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_otherBlocks(IntPtr l) {
		try {
			CityAlphaHitTestManager self=(CityAlphaHitTestManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.otherBlocks);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_otherBlocks(IntPtr l) {
		try {
			CityAlphaHitTestManager self=(CityAlphaHitTestManager)checkSelf(l);
			System.Collections.Generic.List<UnityEngine.Vector3> v;
			checkType(l,2,out v);
			self.otherBlocks=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_instance(IntPtr l) {
		// There is no checkSelf call because instance is static, so nothing is read from the stack
		// before pushing.
		try {
			pushValue(l,true);
			pushValue(l,CityAlphaHitTestManager.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CityAlphaHitTestManager");
		addMember(l,"map",get_map,set_map,true);
		addMember(l,"marchings",get_marchings,set_marchings,true);
		addMember(l,"otherBlocks",get_otherBlocks,set_otherBlocks,true);
		// The false flag registers instance as a static member, and the null setter gives Lua no
		// way to assign it.
		addMember(l,"instance",get_instance,null,false);
		createTypeMetatable(l,null, typeof(CityAlphaHitTestManager),typeof(UnityEngine.MonoBehaviour));
	}
}
