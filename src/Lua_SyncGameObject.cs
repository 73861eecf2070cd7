/*
 * Exposes the SyncGameObject component to Lua scripts through SLua. Each static function takes the
 * Lua state, reads the target instance from stack slot 1 through checkSelf and any argument from
 * slot 2, then calls the method or reads or assigns the member on the C# object. It then pushes
 * true, followed by any result. Getters therefore return two values, while setters and methods
 * return one. Each function catches exceptions and passes them to error, so failures in Unity code
 * are reported back to Lua instead of escaping the native callback. reg ties everything together:
 * it opens the type table, attaches each function, then builds the metatable.
 */
using UnityEngine;

public class Lua_SyncGameObject : SLua.LuaObject {
	/// <summary>
	/// The attribute marks the method as a native-callable LuaCSFunction, which ahead-of-time
	/// compiled platforms need before a static method can be handed to Lua as a callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetFollowActive(System.IntPtr l) {
		try {
			// Slot 1 holds the Lua-side instance. If it is not a SyncGameObject, the cast throws
			// and the catch below reports the error to Lua.
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			bool a1;
			// Slot 2 carries the single argument, read as a bool.
			checkType(l,2,out a1);
			self.SetFollowActive(a1);
			// The leading true is the success flag, and the return value tells Lua how many values
			// were pushed: here just the flag.
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			// error receives the exception, and its return value becomes the count of values Lua
			// sees for this call.
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int UpdateWidth(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			// UpdateWidth takes no arguments, so only slot 1 is read before the call.
			self.UpdateWidth();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_FollowGo(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			// Getters push the success flag before the property value, so Lua receives two results
			// and the value is the second.
			pushValue(l,true);
			pushValue(l,self.FollowGo);
			// Two values were pushed: the flag and the property value.
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_FollowGo(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			UnityEngine.GameObject v;
			// The new GameObject comes from slot 2, the value Lua assigned.
			checkType(l,2,out v);
			self.FollowGo=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_FollowText(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.FollowText);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_FollowText(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			UnityEngine.UI.Text v;
			checkType(l,2,out v);
			self.FollowText=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LayoutElement(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.LayoutElement);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LayoutElement(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			UnityEngine.UI.LayoutElement v;
			checkType(l,2,out v);
			self.LayoutElement=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsSyncWidth(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsSyncWidth);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsSyncWidth(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			bool v;
			// The flag is read from slot 2 as a bool before being stored on the component.
			checkType(l,2,out v);
			self.IsSyncWidth=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_OffsetWidth(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.OffsetWidth);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OffsetWidth(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			int v;
			// OffsetWidth is read from slot 2 as an int.
			checkType(l,2,out v);
			self.OffsetWidth=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MinWidth(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.MinWidth);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_MinWidth(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			int v;
			// MinWidth is read as an int, like OffsetWidth.
			checkType(l,2,out v);
			self.MinWidth=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mMainNode(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mMainNode);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_mMainNode(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			UnityEngine.RectTransform v;
			// mMainNode and mFollowTrans are both typed as RectTransform, so a plain Transform
			// passed from Lua would not match here.
			checkType(l,2,out v);
			self.mMainNode=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mFollowTrans(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mFollowTrans);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_mFollowTrans(System.IntPtr l) {
		try {
			SyncGameObject self=(SyncGameObject)checkSelf(l);
			UnityEngine.RectTransform v;
			checkType(l,2,out v);
			self.mFollowTrans=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The order of calls matters. getTypeTable must come first so that the addMember calls have a
	/// table to fill, and createTypeMetatable comes last, once all members are attached.
	/// </summary>
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"SyncGameObject");
		// Methods are registered without an explicit name.
		addMember(l,SetFollowActive);
		addMember(l,UpdateWidth);
		// Each property is registered under its Lua name with a getter and a setter. The trailing
		// true registers it as an instance member.
		addMember(l,"FollowGo",get_FollowGo,set_FollowGo,true);
		addMember(l,"FollowText",get_FollowText,set_FollowText,true);
		addMember(l,"LayoutElement",get_LayoutElement,set_LayoutElement,true);
		addMember(l,"IsSyncWidth",get_IsSyncWidth,set_IsSyncWidth,true);
		addMember(l,"OffsetWidth",get_OffsetWidth,set_OffsetWidth,true);
		addMember(l,"MinWidth",get_MinWidth,set_MinWidth,true);
		addMember(l,"mMainNode",get_mMainNode,set_mMainNode,true);
		addMember(l,"mFollowTrans",get_mFollowTrans,set_mFollowTrans,true);
		// Passing MonoBehaviour as the parent type lets Lua resolve inherited MonoBehaviour
		// members not listed above on SyncGameObject objects.
		createTypeMetatable(l,null, typeof(SyncGameObject),typeof(UnityEngine.MonoBehaviour));
	}
}
