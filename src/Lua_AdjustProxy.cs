/*
 * Exposes the static members of AdjustProxy to Lua scripts through SLua. Each static function here
 * is a Lua-callable wrapper that follows the same pattern. It reads arguments from the Lua stack
 * with checkType and calls into AdjustProxy. It then pushes true followed by any results and
 * returns how many values it pushed. A caught exception is handed to the base class's error helper
 * instead. reg ties the wrappers together: it fetches the "AdjustProxy" type table, adds the three
 * methods and the read-only value getters, and then creates the type metatable with constructor as
 * the creation callback.
 */
using System;
using SLua;
using LuaInterface;
using Object = UnityEngine.Object;
/// <summary>
/// The base class LuaObject supplies the stack helpers used throughout: pushValue, checkType,
/// error, addMember, getTypeTable and createTypeMetatable.
/// </summary>
public class Lua_AdjustProxy : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            AdjustProxy o;
            o=new AdjustProxy();
            // The leading true marks the call as succeeded, ahead of any payload; every wrapper in
            // this class puts this flag first.
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // The exception is passed to error, and that helper's return count becomes this
            // function's result. Because of the catch, no C# exception propagates out of a
            // function that Lua calls.
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Register_s(IntPtr l) {
        try {
            // Register takes no arguments, so only the success flag is pushed and the count is 1.
            AdjustProxy.Register();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Recharge_s(IntPtr l) {
        try {
            double a1;
            // Lua stack slots are 1-based and a static call has no self slot, so the first Lua
            // argument is slot 1 (read as a double) and the second is slot 2 (read as a string).
            checkType(l,1,out a1);
            System.String a2;
            checkType(l,2,out a2);
            AdjustProxy.Recharge(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int TrackEvent_s(IntPtr l) {
        try {
            // lua_gettop gives the number of arguments on the stack and selects the overload.
            // TrackEvent("x") gives argc 1 and calls TrackEvent(string); TrackEvent("x", {k = 1})
            // gives argc 2 and passes the table through as a LuaTable.
            int argc = LuaDLL.lua_gettop(l);
            if(argc==1){
                System.String a1;
                checkType(l,1,out a1);
                AdjustProxy.TrackEvent(a1);
                pushValue(l,true);
                return 1;
            }
            else if(argc==2){
                System.String a1;
                checkType(l,1,out a1);
                LuaTable a2;
                // The second argument is read as a LuaTable, so this branch expects a Lua table in
                // slot 2 rather than a plain value.
                checkType(l,2,out a2);
                AdjustProxy.TrackEvent(a1,a2);
                pushValue(l,true);
                return 1;
            }
            // Any other count, for example 0 or 3 arguments, throws nothing. It pushes false and a
            // message and returns 2, so the mismatch reaches Lua as ordinary return values rather
            // than through error.
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_AppToken(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.AppToken);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_ManifestReadStarted(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.ManifestReadStarted);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBExist(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBExist);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBNotExist(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBNotExist);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Click2DownOBB(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.Click2DownOBB);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBDownCompleted(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBDownCompleted);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_CheckExtractStarted(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.CheckExtractStarted);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_ExtractNotStarted(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.ExtractNotStarted);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_ExtractStarted(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.ExtractStarted);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_ExtractCompleted(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.ExtractCompleted);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_LoadSceneStarted(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.LoadSceneStarted);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_LoadSceneSucceed(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.LoadSceneSucceed);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_LoadSceneFailed(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.LoadSceneFailed);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_PatchDownStarted(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.PatchDownStarted);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_PatchDownCompleted(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.PatchDownCompleted);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_AuthSucceed(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.AuthSucceed);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_SvrConnected(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.SvrConnected);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_CivSelected(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.CivSelected);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TutorialCompleted(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.TutorialCompleted);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBDown_10(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBDown_10);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBDown_20(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBDown_20);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBDown_30(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBDown_30);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBDown_40(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBDown_40);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBDown_50(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBDown_50);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBDown_60(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBDown_60);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBDown_70(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBDown_70);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBDown_80(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBDown_80);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_OBBDown_90(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.OBBDown_90);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_InAppPurchase(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.InAppPurchase);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TutorialStarted(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.TutorialStarted);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TutorialFirstClick(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.TutorialFirstClick);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_ShowAgreement(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AdjustProxy.ShowAgreement);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
	public static void reg(IntPtr l) {
		// getTypeTable sets up the table that the following addMember calls fill in. Every new
		// member must be added between this call and createTypeMetatable.
		getTypeTable(l,"AdjustProxy");
		// The three methods are added by delegate alone, without the explicit name string that the
		// properties below supply.
		addMember(l,Register_s);
		addMember(l,Recharge_s);
		addMember(l,TrackEvent_s);
		// Each property passes its getter and null as its setter, so Lua has no way to assign it.
		// The final false matches that these getters read static members without checkSelf, while
		// the instance getters in Lua_AlphaAnimation pass true.
		addMember(l,"AppToken",get_AppToken,null,false);
		addMember(l,"ManifestReadStarted",get_ManifestReadStarted,null,false);
		addMember(l,"OBBExist",get_OBBExist,null,false);
		addMember(l,"OBBNotExist",get_OBBNotExist,null,false);
		addMember(l,"Click2DownOBB",get_Click2DownOBB,null,false);
		addMember(l,"OBBDownCompleted",get_OBBDownCompleted,null,false);
		addMember(l,"CheckExtractStarted",get_CheckExtractStarted,null,false);
		addMember(l,"ExtractNotStarted",get_ExtractNotStarted,null,false);
		addMember(l,"ExtractStarted",get_ExtractStarted,null,false);
		addMember(l,"ExtractCompleted",get_ExtractCompleted,null,false);
		addMember(l,"LoadSceneStarted",get_LoadSceneStarted,null,false);
		addMember(l,"LoadSceneSucceed",get_LoadSceneSucceed,null,false);
		addMember(l,"LoadSceneFailed",get_LoadSceneFailed,null,false);
		addMember(l,"PatchDownStarted",get_PatchDownStarted,null,false);
		addMember(l,"PatchDownCompleted",get_PatchDownCompleted,null,false);
		addMember(l,"AuthSucceed",get_AuthSucceed,null,false);
		addMember(l,"SvrConnected",get_SvrConnected,null,false);
		addMember(l,"CivSelected",get_CivSelected,null,false);
		addMember(l,"TutorialCompleted",get_TutorialCompleted,null,false);
		addMember(l,"OBBDown_10",get_OBBDown_10,null,false);
		addMember(l,"OBBDown_20",get_OBBDown_20,null,false);
		addMember(l,"OBBDown_30",get_OBBDown_30,null,false);
		addMember(l,"OBBDown_40",get_OBBDown_40,null,false);
		addMember(l,"OBBDown_50",get_OBBDown_50,null,false);
		addMember(l,"OBBDown_60",get_OBBDown_60,null,false);
		addMember(l,"OBBDown_70",get_OBBDown_70,null,false);
		addMember(l,"OBBDown_80",get_OBBDown_80,null,false);
		addMember(l,"OBBDown_90",get_OBBDown_90,null,false);
		addMember(l,"InAppPurchase",get_InAppPurchase,null,false);
		addMember(l,"TutorialStarted",get_TutorialStarted,null,false);
		addMember(l,"TutorialFirstClick",get_TutorialFirstClick,null,false);
		addMember(l,"ShowAgreement",get_ShowAgreement,null,false);
		// constructor is installed as the creation callback for AdjustProxy, and no base type is
		// passed here.
		createTypeMetatable(l,constructor, typeof(AdjustProxy));
	}
}
