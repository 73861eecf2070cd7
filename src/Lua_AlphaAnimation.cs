/*
 * Binds AlphaAnimation instances to Lua through SLua. Each wrapper takes the instance from stack
 * slot 1 with checkSelf, reads any value from slot 2, and uses the same convention of true
 * followed by the result. reg registers Play, the read/write from and to members and the read-only
 * sprite, then builds the metatable with TTweenAnimation as the parent type and no constructor.
 */
using System;
using SLua;
using LuaInterface;
using Object = UnityEngine.Object;
public class Lua_AlphaAnimation : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Play(IntPtr l) {
        try {
            // checkSelf takes the receiver from slot 1, so method arguments start at slot 2. For
            // obj:Play(0.5), the value 0.5 sits in slot 2 and is read as a Single.
            AlphaAnimation self=(AlphaAnimation)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            self.Play(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_from(IntPtr l) {
        try {
            AlphaAnimation self=(AlphaAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.from);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_from(IntPtr l) {
        try {
            // A setter pushes only the success flag and returns 1, because an assignment produces
            // no value for Lua.
            AlphaAnimation self=(AlphaAnimation)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.from=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_to(IntPtr l) {
        try {
            AlphaAnimation self=(AlphaAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.to);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_to(IntPtr l) {
        try {
            AlphaAnimation self=(AlphaAnimation)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.to=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_sprite(IntPtr l) {
        try {
            AlphaAnimation self=(AlphaAnimation)checkSelf(l);
            pushValue(l,true);
            // sprite has a getter but no setter, so reg registers it with null in the setter
            // position.
            pushValue(l,self.sprite);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
	public static void reg(IntPtr l) {
		getTypeTable(l,"AlphaAnimation");
		addMember(l,Play);
		// The last argument, true, marks these as instance members, matching the checkSelf calls
		// in their accessors.
		addMember(l,"from",get_from,set_from,true);
		addMember(l,"to",get_to,set_to,true);
		addMember(l,"sprite",get_sprite,null,true);
		// The null constructor leaves Lua with no creation callback for this type. TTweenAnimation
		// is passed as the parent type.
		createTypeMetatable(l,null, typeof(AlphaAnimation),typeof(TTweenAnimation));
	}
}
