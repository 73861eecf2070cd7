/*
 * Binds a UISliderStars component for Lua. It has a star template GameObject, a list of Hugula
 * ReferGameObjects for the stars, an integer star count, a float current star value and an
 * autoFlash switch. Lua can call SetStarCount and Refresh, or get and set those fields directly.
 * The component is read from slot 1 and arguments from slot 2 on. Each wrapper pushes true first,
 * and a getter also pushes the value. Exceptions come back as Lua errors.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_UISliderStars : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetStarCount(IntPtr l) {
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			self.SetStarCount(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Refresh(IntPtr l) {
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			self.Refresh();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_starTemplate(IntPtr l) {
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.starTemplate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_starTemplate(IntPtr l) {
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.starTemplate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_starList(IntPtr l) {
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.starList);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_starList(IntPtr l) {
		// checkType converts slot 2 to a List<Hugula.ReferGameObjects>. Assigning it replaces the
		// starList reference; the old list's entries are not touched.
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			System.Collections.Generic.List<Hugula.ReferGameObjects> v;
			checkType(l,2,out v);
			self.starList=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_starCount(IntPtr l) {
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.starCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_starCount(IntPtr l) {
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.starCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_curStar(IntPtr l) {
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.curStar);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_curStar(IntPtr l) {
		// curStar is a float, unlike the int starCount, so fractional values from Lua are kept.
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.curStar=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_autoFlash(IntPtr l) {
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.autoFlash);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_autoFlash(IntPtr l) {
		try {
			UISliderStars self=(UISliderStars)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.autoFlash=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// createTypeMetatable is given no constructor, so Lua cannot create a UISliderStars with
		// new.
		getTypeTable(l,"UISliderStars");
		addMember(l,SetStarCount);
		addMember(l,Refresh);
		addMember(l,"starTemplate",get_starTemplate,set_starTemplate,true);
		addMember(l,"starList",get_starList,set_starList,true);
		addMember(l,"starCount",get_starCount,set_starCount,true);
		addMember(l,"curStar",get_curStar,set_curStar,true);
		addMember(l,"autoFlash",get_autoFlash,set_autoFlash,true);
		createTypeMetatable(l,null, typeof(UISliderStars),typeof(UnityEngine.MonoBehaviour));
	}
}
