/*
 * Binds five instance properties of TImage to Lua as get/set pairs: spriteName, the two flip
 * flags, alphaTex and material. Every getter pushes a success flag and then the value. Every
 * setter reads its value from stack slot 2, assigns it and pushes only the flag. Exceptions become
 * Lua errors through error(l,e). The metatable inherits from UnityEngine.UI.Image, so the standard
 * Image members stay reachable from the same Lua object.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TImage : LuaObject {
	/// <summary>
	/// Returns the current sprite name as a Lua string after the success flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_spriteName(IntPtr l) {
		try {
			TImage self=(TImage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.spriteName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_spriteName(IntPtr l) {
		try {
			TImage self=(TImage)checkSelf(l);
			string v;
			// The string is read as given and passed straight to the property, so whatever lookup
			// the property performs runs during this call.
			checkType(l,2,out v);
			self.spriteName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_flipLR(IntPtr l) {
		try {
			TImage self=(TImage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.flipLR);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_flipLR(IntPtr l) {
		try {
			TImage self=(TImage)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.flipLR=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_flipBT(IntPtr l) {
		try {
			TImage self=(TImage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.flipBT);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_flipBT(IntPtr l) {
		try {
			TImage self=(TImage)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.flipBT=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_alphaTex(IntPtr l) {
		try {
			TImage self=(TImage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.alphaTex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The value must be a Texture2D object, and other Unity texture types fail the type check and
	/// raise an error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_alphaTex(IntPtr l) {
		try {
			TImage self=(TImage)checkSelf(l);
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
			TImage self=(TImage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.material);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This binds TImage's own material member, which shadows the Image base member of the same
	/// name in this type table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_material(IntPtr l) {
		try {
			TImage self=(TImage)checkSelf(l);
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
		getTypeTable(l,"TImage");
		addMember(l,"spriteName",get_spriteName,set_spriteName,true);
		addMember(l,"flipLR",get_flipLR,set_flipLR,true);
		addMember(l,"flipBT",get_flipBT,set_flipBT,true);
		addMember(l,"alphaTex",get_alphaTex,set_alphaTex,true);
		addMember(l,"material",get_material,set_material,true);
		// The null constructor means Lua cannot create a TImage directly, and instances come from
		// existing components.
		createTypeMetatable(l,null, typeof(TImage),typeof(UnityEngine.UI.Image));
	}
}
