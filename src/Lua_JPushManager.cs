/*
 * Exposes JPushManager to Lua with an instance Init call and a static instance property. The
 * property is read-only because its setter is registered as null.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_JPushManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			JPushManager self=(JPushManager)checkSelf(l);
			self.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_instance(IntPtr l) {
		try {
			pushValue(l,true);
			// The static property needs no receiver, so nothing is read from the stack.
			pushValue(l,JPushManager.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"JPushManager");
		addMember(l,Init);
		addMember(l,"instance",get_instance,null,false);
		createTypeMetatable(l,null, typeof(JPushManager),typeof(UnityEngine.MonoBehaviour));
	}
}
