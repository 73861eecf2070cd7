/*
 * Exposes TextRollingAnim to Lua through SLua. Each static function is a Lua C callback: it reads
 * the instance and its arguments from the Lua stack, calls the matching method or property, and
 * pushes the results back. Every callback pushes true first as a success flag, then any return
 * value, and returns how many values it pushed. Exceptions are passed to error instead. reg ties
 * the callbacks to member names in the TextRollingAnim type table and builds its metatable with
 * MonoBehaviour as the base type.
 */
#pragma warning disable 414
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Holds no state: every member is static and works only on the Lua state passed in.
/// </summary>
public class Lua_TextRollingAnim : LuaObject {
    public Lua_TextRollingAnim() {}

    /// <summary>
    /// A Lua call obj:SetNumber(n) leaves obj at stack index 1 and n at index 2. checkType converts
    /// index 2 to Int32 and throws if it cannot, which lands in the catch. Only the success flag is
    /// pushed, so Lua receives one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetNumber(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.SetNumber(a1);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Works like SetNumber but also reads a Single from index 3 and passes both values to
    /// SetNumber1. For example, obj:SetNumber1(100, 0.5) gives a1 = 100 and a2 = 0.5f.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetNumber1(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.Single a2;
            checkType(l,3,out a2);
            self.SetNumber1(a1,a2);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Returns two values to Lua: the success flag and then the Boolean from NeedPlayAnim. A Lua
    /// caller therefore finds the actual answer in the second slot.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int NeedPlayAnim(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.Boolean ret=self.NeedPlayAnim(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Every get_ callback here follows this pattern: it reads nothing beyond self, pushes the flag
    /// and then the current value, and returns 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Text(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.Text);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_Text(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            UnityEngine.UI.Text v;
            checkType(l,2,out v);
            self.Text=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_AnimTime(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.AnimTime);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_AnimTime(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.AnimTime=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_IsReady(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.IsReady);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_IsReady(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.IsReady=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_CurNum(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.CurNum);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_CurNum(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.CurNum=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_IsAnimPlaying(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.IsAnimPlaying);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_IsAnimPlaying(IntPtr l) {
        try {
            TextRollingAnim self=(TextRollingAnim)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.IsAnimPlaying=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// getTypeTable opens the table that each addMember call fills, and createTypeMetatable comes
    /// last, after all members are added. Methods register under their own callback names.
    /// Properties pass a name, getter, setter and true, which marks each one as an instance member.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l,"TextRollingAnim");
        addMember(l,SetNumber);
        addMember(l,SetNumber1);
        addMember(l,NeedPlayAnim);
        addMember(l,"Text",get_Text,set_Text,true);
        addMember(l,"AnimTime",get_AnimTime,set_AnimTime,true);
        addMember(l,"IsReady",get_IsReady,set_IsReady,true);
        addMember(l,"CurNum",get_CurNum,set_CurNum,true);
        addMember(l,"IsAnimPlaying",get_IsAnimPlaying,set_IsAnimPlaying,true);
        createTypeMetatable(l,null, typeof(TextRollingAnim),typeof(UnityEngine.MonoBehaviour));
    }
}
