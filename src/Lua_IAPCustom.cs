/*
 * Exposes the IAPCustom MonoBehaviour to Lua through SLua. Each static wrapper takes the Lua
 * state, resolves the target object from stack slot 1 with checkSelf, reads further arguments from
 * slots 2 and 3, calls the matching IAPCustom member, then pushes true ahead of any result so Lua
 * receives a success flag first. Exceptions are caught and handed to error instead of escaping
 * into the native caller. reg must run against the Lua state to build the IAPCustom type table and
 * metatable before scripts can reach any of these members.
 */
using UnityEngine;
using UnityEngine.Purchasing;
public class Lua_IAPCustom :SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Init(System.IntPtr l) {
		try {
			IAPCustom self=(IAPCustom)checkSelf(l);
			// Slots 2 and 3 are converted into delegates, so values from Lua can serve as the two
			// callbacks given to Init; the first receives two strings and the second one string.
			System.Action<System.String,System.String> a1;
			SLua.LuaDelegation.checkDelegate(l,2,out a1);
			System.Action<System.String> a2;
			SLua.LuaDelegation.checkDelegate(l,3,out a2);
			self.Init(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Pay(System.IntPtr l) {
		try {
			IAPCustom self=(IAPCustom)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.Pay(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int InitializePurchasing(System.IntPtr l) {
		try {
			IAPCustom self=(IAPCustom)checkSelf(l);
			self.InitializePurchasing();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Finish(System.IntPtr l) {
		try {
			IAPCustom self=(IAPCustom)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.Finish(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int BuyProductID(System.IntPtr l) {
		try {
			IAPCustom self=(IAPCustom)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.BuyProductID(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RestorePurchases(System.IntPtr l) {
		try {
			IAPCustom self=(IAPCustom)checkSelf(l);
			self.RestorePurchases();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnInitialized(System.IntPtr l) {
		try {
			IAPCustom self=(IAPCustom)checkSelf(l);
			UnityEngine.Purchasing.IStoreController a1;
			// Slot 2 must hold an IStoreController and slot 3 an IExtensionProvider; a value of
			// any other type makes checkType fail and the catch below reports it to Lua.
			checkType(l,2,out a1);
			UnityEngine.Purchasing.IExtensionProvider a2;
			checkType(l,3,out a2);
			self.OnInitialized(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnInitializeFailed(System.IntPtr l) {
		try {
			IAPCustom self=(IAPCustom)checkSelf(l);
			UnityEngine.Purchasing.InitializationFailureReason a1;
			// Enum arguments go through checkEnum rather than checkType, here for the
			// initialization failure reason in slot 2.
			checkEnum(l,2,out a1);
			self.OnInitializeFailed(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ProcessPurchase(System.IntPtr l) {
		try {
			IAPCustom self=(IAPCustom)checkSelf(l);
			UnityEngine.Purchasing.PurchaseEventArgs a1;
			checkType(l,2,out a1);
			// The purchase result is pushed as its integer value after the success flag, which is
			// why this wrapper returns two values instead of one.
			var ret=self.ProcessPurchase(a1);
			pushValue(l,true);
			pushEnum(l,(int)ret);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnPurchaseFailed(System.IntPtr l) {
		try {
			IAPCustom self=(IAPCustom)checkSelf(l);
			UnityEngine.Purchasing.Product a1;
			checkType(l,2,out a1);
			UnityEngine.Purchasing.PurchaseFailureReason a2;
			checkEnum(l,3,out a2);
			self.OnPurchaseFailed(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_instance(System.IntPtr l) {
		try {
			pushValue(l,true);
			// No checkSelf here, because instance is read from the static IAPCustom.instance, so
			// Lua can fetch it without an object on the stack.
			pushValue(l,IAPCustom.instance);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PurchaseInProgress(System.IntPtr l) {
		try {
			IAPCustom self=(IAPCustom)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.PurchaseInProgress);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	static public void reg(System.IntPtr l) {
		// Members are added to the "IAPCustom" type table first, and createTypeMetatable then
		// builds the metatable with MonoBehaviour named as the base type, so this order must be
		// kept.
		getTypeTable(l,"IAPCustom");
		addMember(l,Init);
		addMember(l,Pay);
		addMember(l,InitializePurchasing);
		addMember(l,Finish);
		addMember(l,BuyProductID);
		addMember(l,RestorePurchases);
		addMember(l,OnInitialized);
		addMember(l,OnInitializeFailed);
		addMember(l,ProcessPurchase);
		addMember(l,OnPurchaseFailed);
		// Both properties pass null as the setter, so Lua can read instance and PurchaseInProgress
		// but not assign them; the final flag is false for the static instance and true for the
		// per-object PurchaseInProgress.
		addMember(l,"instance",get_instance,null,false);
		addMember(l,"PurchaseInProgress",get_PurchaseInProgress,null,true);
		createTypeMetatable(l,null, typeof(IAPCustom),typeof(UnityEngine.MonoBehaviour));
	}
}
