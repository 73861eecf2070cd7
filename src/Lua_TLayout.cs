/*
 * Exposes TLayout's child management and its direction setting to Lua. AddChild and RemoveChild
 * take a TLayoutItem from slot 2. Sort, MarkAsRebuild and Rebuild take no arguments besides the
 * object. The dir property crosses the boundary as an integer enum value.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TLayout : LuaObject {
	/// <summary>
	/// The child must be a TLayoutItem, and any other userdata fails checkType and raises a Lua
	/// error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddChild(IntPtr l) {
		try {
			TLayout self=(TLayout)checkSelf(l);
			TLayoutItem a1;
			checkType(l,2,out a1);
			self.AddChild(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveChild(IntPtr l) {
		try {
			TLayout self=(TLayout)checkSelf(l);
			TLayoutItem a1;
			checkType(l,2,out a1);
			self.RemoveChild(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Sort, MarkAsRebuild and Rebuild take only the object in slot 1, so extra Lua arguments are
	/// ignored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Sort(IntPtr l) {
		try {
			TLayout self=(TLayout)checkSelf(l);
			self.Sort();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int MarkAsRebuild(IntPtr l) {
		try {
			TLayout self=(TLayout)checkSelf(l);
			self.MarkAsRebuild();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Rebuild(IntPtr l) {
		try {
			TLayout self=(TLayout)checkSelf(l);
			self.Rebuild();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The enum is pushed as its integer value, so Lua compares against numbers, not names.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_dir(IntPtr l) {
		try {
			TLayout self=(TLayout)checkSelf(l);
			pushValue(l,true);
			pushEnum(l,(int)self.dir);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_dir(IntPtr l) {
		try {
			TLayout self=(TLayout)checkSelf(l);
			TLayoutDirection v;
			// checkEnum reads a number from slot 2 and converts it to TLayoutDirection.
			checkEnum(l,2,out v);
			self.dir=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TLayout");
		addMember(l,AddChild);
		addMember(l,RemoveChild);
		addMember(l,Sort);
		addMember(l,MarkAsRebuild);
		addMember(l,Rebuild);
		addMember(l,"dir",get_dir,set_dir,true);
		// The metatable inherits from UIBehaviour, not from a layout group, so only the members
		// bound here and UIBehaviour's members are reachable.
		createTypeMetatable(l,null, typeof(TLayout),typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
