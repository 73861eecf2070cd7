/*
 * Exposes TRawImage's alphaTex texture and material to Lua as read/write properties. The metatable
 * is chained to UnityEngine.UI.RawImage, so base RawImage members resolve through that table.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TRawImage : LuaObject {
	/// <summary>
	/// Getters push the success flag and then the object, which returns 2 values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_alphaTex(IntPtr l) {
		try {
			TRawImage self=(TRawImage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.alphaTex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Only a Texture2D is accepted from slot 2. A mismatch throws and is reported as a Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_alphaTex(IntPtr l) {
		try {
			TRawImage self=(TRawImage)checkSelf(l);
			UnityEngine.Texture2D v;
			checkType(l,2,out v);
			self.alphaTex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_material(IntPtr l) {
		try {
			TRawImage self=(TRawImage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.material);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_material(IntPtr l) {
		try {
			TRawImage self=(TRawImage)checkSelf(l);
			UnityEngine.Material v;
			checkType(l,2,out v);
			self.material=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TRawImage");
		addMember(l,"alphaTex",get_alphaTex,set_alphaTex,true);
		addMember(l,"material",get_material,set_material,true);
		// The null constructor means Lua cannot create a TRawImage directly, and instances come
		// from existing components.
		createTypeMetatable(l,null, typeof(TRawImage),typeof(UnityEngine.UI.RawImage));
	}
}
