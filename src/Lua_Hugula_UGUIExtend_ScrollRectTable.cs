/*
 * Lets Lua call the OnDestroy method of a Hugula.UGUIExtend.ScrollRectTable instance; other
 * members resolve through the MonoBehaviour parent binding.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_UGUIExtend_ScrollRectTable : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnDestroy(IntPtr l) {
		try {
			Hugula.UGUIExtend.ScrollRectTable self=(Hugula.UGUIExtend.ScrollRectTable)checkSelf(l);
			// OnDestroy runs as a direct call here, separate from any engine callback, and takes
			// no arguments beyond the receiver.
			self.OnDestroy();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.UGUIExtend.ScrollRectTable");
		addMember(l,OnDestroy);
		createTypeMetatable(l,null, typeof(Hugula.UGUIExtend.ScrollRectTable),typeof(UnityEngine.MonoBehaviour));
	}
}
