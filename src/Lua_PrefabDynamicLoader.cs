/*
 * Exposes the prefabName string of the PrefabDynamicLoader component to Lua as a read-write
 * property. It is registered under the PrefabDynamicLoader type table with MonoBehaviour as its
 * base and no constructor. The getter pushes true and the name; the setter reads the new string
 * from index 2 and pushes only true.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_PrefabDynamicLoader : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_prefabName(IntPtr l) {
		try {
			PrefabDynamicLoader self=(PrefabDynamicLoader)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.prefabName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_prefabName(IntPtr l) {
		try {
			PrefabDynamicLoader self=(PrefabDynamicLoader)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.prefabName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"PrefabDynamicLoader");
		addMember(l,"prefabName",get_prefabName,set_prefabName,true);
		createTypeMetatable(l,null, typeof(PrefabDynamicLoader),typeof(UnityEngine.MonoBehaviour));
	}
}
