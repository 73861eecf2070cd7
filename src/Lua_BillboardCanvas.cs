/*
 * Exposes BillboardCanvas's Tick to Lua so script can call it directly; the call pushes only the
 * success flag.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_BillboardCanvas : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Tick(IntPtr l) {
		try {
			BillboardCanvas self=(BillboardCanvas)checkSelf(l);
			self.Tick();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"BillboardCanvas");
		addMember(l,Tick);
		createTypeMetatable(l,null, typeof(BillboardCanvas),typeof(UnityEngine.MonoBehaviour));
	}
}
