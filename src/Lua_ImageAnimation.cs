/*
 * Exposes the fields of an ImageAnimation object to Lua as read-write properties through SLua.
 * Each getter resolves the object with checkSelf and pushes true followed by the field value; each
 * setter reads the new value from stack slot 2, assigns it straight to the field and returns only
 * the success flag. Exceptions become Lua errors through error. reg registers each getter and
 * setter pair, then builds the metatable with FrameAnimation as the base type.
 */
using UnityEngine;
public class Lua_ImageAnimation :SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_image(System.IntPtr l) {
		try {
			ImageAnimation self=(ImageAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.image);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_image(System.IntPtr l) {
		try {
			ImageAnimation self=(ImageAnimation)checkSelf(l);
			UnityEngine.UI.Image v;
			// The value is stored as given, with no check beyond the type conversion that
			// checkType performs.
			checkType(l,2,out v);
			self.image=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_atlas(System.IntPtr l) {
		try {
			ImageAnimation self=(ImageAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.atlas);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_atlas(System.IntPtr l) {
		try {
			ImageAnimation self=(ImageAnimation)checkSelf(l);
			Atlas v;
			checkType(l,2,out v);
			self.atlas=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_prevName(System.IntPtr l) {
		try {
			ImageAnimation self=(ImageAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.prevName);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_prevName(System.IntPtr l) {
		try {
			ImageAnimation self=(ImageAnimation)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.prevName=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_sprites(System.IntPtr l) {
		try {
			ImageAnimation self=(ImageAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sprites);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_sprites(System.IntPtr l) {
		try {
			ImageAnimation self=(ImageAnimation)checkSelf(l);
			System.Collections.Generic.List<UnityEngine.Sprite> v;
			// The Lua value must convert to a List of Sprite, and it replaces the field's list as
			// a whole rather than adding to it.
			checkType(l,2,out v);
			self.sprites=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"ImageAnimation");
		// Unlike the IAPCustom bindings, every member here gets both a getter and a setter, and
		// the final true marks each as a per-object property rather than a static one.
		addMember(l,"image",get_image,set_image,true);
		addMember(l,"atlas",get_atlas,set_atlas,true);
		addMember(l,"prevName",get_prevName,set_prevName,true);
		addMember(l,"sprites",get_sprites,set_sprites,true);
		// FrameAnimation is named as the base type of the metatable, after all four properties
		// have been added to the type table.
		createTypeMetatable(l,null, typeof(ImageAnimation),typeof(FrameAnimation));
	}
}
