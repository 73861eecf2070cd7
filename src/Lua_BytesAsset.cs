/*
 * Exposes the bytes field of a BytesAsset to Lua as a read-write instance property, registered
 * with ScriptableObject as the base type. Each accessor takes the object from stack slot 1 and, on
 * success, pushes true as a status flag ahead of any result.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_BytesAsset : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_bytes(IntPtr l) {
		try {
			BytesAsset self=(BytesAsset)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bytes);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_bytes(IntPtr l) {
		try {
			BytesAsset self=(BytesAsset)checkSelf(l);
			byte[] v;
			// The new value is read as a byte array from slot 2, after the object in slot 1, and
			// replaces the field whole.
			checkArray(l,2,out v);
			self.bytes=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"BytesAsset");
		addMember(l,"bytes",get_bytes,set_bytes,true);
		createTypeMetatable(l,null, typeof(BytesAsset),typeof(UnityEngine.ScriptableObject));
	}
}
