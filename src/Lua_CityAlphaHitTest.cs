/*
 * Gives Lua control over a CityAlphaHitTest component: Show, Hide and SetColor calls, plus
 * read-write access to its city renderer, cityMat material, plane and blocks list. reg records
 * these under the CityAlphaHitTest type table and registers MonoBehaviour as the base with no
 * constructor, so Lua only works with instances obtained elsewhere. Each wrapper takes the
 * component from stack slot 1. On success it pushes true as a status flag and returns the number
 * of values pushed. Any exception is passed to error.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_CityAlphaHitTest : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			CityAlphaHitTest self=(CityAlphaHitTest)checkSelf(l);
			self.Show();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Hide(IntPtr l) {
		try {
			CityAlphaHitTest self=(CityAlphaHitTest)checkSelf(l);
			self.Hide();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetColor(IntPtr l) {
		try {
			CityAlphaHitTest self=(CityAlphaHitTest)checkSelf(l);
			UnityEngine.Color a1;
			// The color comes from slot 2. A value that does not convert to UnityEngine.Color
			// makes checkType throw, so SetColor is never reached.
			checkType(l,2,out a1);
			self.SetColor(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_city(IntPtr l) {
		try {
			CityAlphaHitTest self=(CityAlphaHitTest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.city);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_city(IntPtr l) {
		try {
			CityAlphaHitTest self=(CityAlphaHitTest)checkSelf(l);
			UnityEngine.MeshRenderer v;
			// The value in slot 2 must convert to a MeshRenderer. The field is then replaced
			// directly, with no method of the component being called.
			checkType(l,2,out v);
			self.city=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_cityMat(IntPtr l) {
		try {
			CityAlphaHitTest self=(CityAlphaHitTest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cityMat);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_cityMat(IntPtr l) {
		try {
			CityAlphaHitTest self=(CityAlphaHitTest)checkSelf(l);
			UnityEngine.Material v;
			checkType(l,2,out v);
			self.cityMat=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_plane(IntPtr l) {
		try {
			CityAlphaHitTest self=(CityAlphaHitTest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.plane);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_plane(IntPtr l) {
		try {
			CityAlphaHitTest self=(CityAlphaHitTest)checkSelf(l);
			MapEnvBuildRenderer v;
			checkType(l,2,out v);
			self.plane=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_blocks(IntPtr l) {
		try {
			CityAlphaHitTest self=(CityAlphaHitTest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.blocks);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_blocks(IntPtr l) {
		try {
			CityAlphaHitTest self=(CityAlphaHitTest)checkSelf(l);
			System.Collections.Generic.List<int> v;
			// Slot 2 must convert to a List<int>, and that list replaces the field rather than
			// being merged into it.
			checkType(l,2,out v);
			self.blocks=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CityAlphaHitTest");
		addMember(l,Show);
		addMember(l,Hide);
		addMember(l,SetColor);
		addMember(l,"city",get_city,set_city,true);
		addMember(l,"cityMat",get_cityMat,set_cityMat,true);
		addMember(l,"plane",get_plane,set_plane,true);
		addMember(l,"blocks",get_blocks,set_blocks,true);
		// Passing null as the constructor means Lua cannot create this component; it can only wrap
		// existing instances.
		createTypeMetatable(l,null, typeof(CityAlphaHitTest),typeof(UnityEngine.MonoBehaviour));
	}
}
