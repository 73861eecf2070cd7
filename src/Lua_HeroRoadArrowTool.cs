/*
 * Binds HeroRoadArrowTool to Lua through SLua, with UpdateContent exposed as a method. Five public
 * fields (type, pixGap, pixGap2, pixGap3 and rts) are exposed as properties, each backed by a get_
 * and a set_ wrapper. Getters push true and then the field value, returning 2. Setters read the
 * new value from stack slot 2, assign it and push only true. None of these setters calls
 * UpdateContent, so assigning a field changes only the stored value.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;

public class Lua_HeroRoadArrowTool : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateContent(IntPtr l) {
		try {
			HeroRoadArrowTool self=(HeroRoadArrowTool)checkSelf(l);
			// Uses whatever field values were assigned before the call, since it takes no
			// arguments from Lua.
			self.UpdateContent();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_type(IntPtr l) {
		try {
			HeroRoadArrowTool self=(HeroRoadArrowTool)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_type(IntPtr l) {
		try {
			HeroRoadArrowTool self=(HeroRoadArrowTool)checkSelf(l);
			System.Int32 v;
			// Slot 1 is the object being written and slot 2 the value, which is read as an Int32
			// to match the field.
			checkType(l,2,out v);
			self.type=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pixGap(IntPtr l) {
		try {
			HeroRoadArrowTool self=(HeroRoadArrowTool)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pixGap);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pixGap(IntPtr l) {
		try {
			HeroRoadArrowTool self=(HeroRoadArrowTool)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.pixGap=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pixGap2(IntPtr l) {
		try {
			HeroRoadArrowTool self=(HeroRoadArrowTool)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pixGap2);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pixGap2(IntPtr l) {
		try {
			HeroRoadArrowTool self=(HeroRoadArrowTool)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.pixGap2=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pixGap3(IntPtr l) {
		try {
			HeroRoadArrowTool self=(HeroRoadArrowTool)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pixGap3);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pixGap3(IntPtr l) {
		try {
			HeroRoadArrowTool self=(HeroRoadArrowTool)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.pixGap3=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rts(IntPtr l) {
		try {
			HeroRoadArrowTool self=(HeroRoadArrowTool)checkSelf(l);
			pushValue(l,true);
			// The array object itself is pushed as the second return value after the true flag.
			pushValue(l,self.rts);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rts(IntPtr l) {
		try {
			HeroRoadArrowTool self=(HeroRoadArrowTool)checkSelf(l);
			UnityEngine.RectTransform[] v;
			// checkArray builds a RectTransform[] from the Lua value in slot 2, and the assignment
			// replaces the whole array rather than editing its elements.
			checkArray(l,2,out v);
			self.rts=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"HeroRoadArrowTool");
		addMember(l,UpdateContent);
		// The names given here are the property names Lua code uses, each pairing a getter with
		// its setter.
		addMember(l,"type",get_type,set_type,true);
		addMember(l,"pixGap",get_pixGap,set_pixGap,true);
		addMember(l,"pixGap2",get_pixGap2,set_pixGap2,true);
		addMember(l,"pixGap3",get_pixGap3,set_pixGap3,true);
		addMember(l,"rts",get_rts,set_rts,true);
		// MonoBehaviour is passed as the parent type, so inherited members stay reachable from
		// Lua.
		createTypeMetatable(l,null, typeof(HeroRoadArrowTool),typeof(UnityEngine.MonoBehaviour));
	}
}
