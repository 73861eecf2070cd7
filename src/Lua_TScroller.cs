/*
 * Exposes TScroller to Lua: its drag handlers, content sizing and programmatic scrolling, plus
 * five fields. Drag handlers take a PointerEventData from slot 2. ScrollToPos takes two floats
 * from slots 2 and 3. dealDragTopHandler is a write-only delegate whose setter replaces, adds or
 * removes handlers according to LuaDelegation's operation code. Every wrapper returns a success
 * flag first, and any exception becomes a Lua error.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TScroller : LuaObject {
	/// <summary>
	/// Calls FinishDragTop with only the object from slot 1 and returns only the success flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int FinishDragTop(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			self.FinishDragTop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The single float argument is read from slot 2 and passed on unchanged, so any range check
	/// belongs to the method itself.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetContentSize(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.SetContentSize(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnBeginDrag(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnBeginDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnDrag(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnEndDrag(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnEndDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The two floats are read in order from slots 2 and 3. For example, scroller:ScrollToPos(100,
	/// 0.5) passes 100 as the first argument and 0.5 as the second.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ScrollToPos(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.ScrollToPos(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// curveEdage is kept under its field name in Lua as well, so scripts must use that exact
	/// spelling.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_curveEdage(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.curveEdage);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_curveEdage(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			UnityEngine.AnimationCurve v;
			checkType(l,2,out v);
			self.curveEdage=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_currentPos(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.currentPos);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Writing currentPos assigns the field directly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_currentPos(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.currentPos=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_maskSize(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maskSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_maskSize(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.maskSize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_topLoading(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.topLoading);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// topLoading takes a GameObject reference from slot 2, and a value of another type raises an
	/// error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_topLoading(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.topLoading=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Handles assignment to dealDragTopHandler from Lua. The handler takes no parameters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_dealDragTopHandler(IntPtr l) {
		try {
			TScroller self=(TScroller)checkSelf(l);
			System.Action v;
			// op 0 replaces the handler, 1 adds to it and 2 removes from it. Any other code leaves
			// the field as it was.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.dealDragTopHandler=v;
			else if(op==1) self.dealDragTopHandler+=v;
			else if(op==2) self.dealDragTopHandler-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Registers the TScroller methods, then the fields, on the TScroller type table.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"TScroller");
		addMember(l,FinishDragTop);
		addMember(l,SetContentSize);
		addMember(l,OnBeginDrag);
		addMember(l,OnDrag);
		addMember(l,OnEndDrag);
		addMember(l,ScrollToPos);
		addMember(l,"curveEdage",get_curveEdage,set_curveEdage,true);
		addMember(l,"currentPos",get_currentPos,set_currentPos,true);
		addMember(l,"maskSize",get_maskSize,set_maskSize,true);
		addMember(l,"topLoading",get_topLoading,set_topLoading,true);
		// The null getter means Lua cannot read the current handler, only assign or combine it.
		addMember(l,"dealDragTopHandler",null,set_dealDragTopHandler,true);
		// The base is UIBehaviour, so Unity UI lifecycle members are inherited, and Lua cannot
		// create a TScroller with a constructor.
		createTypeMetatable(l,null, typeof(TScroller),typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
