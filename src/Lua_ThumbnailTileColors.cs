/*
 * Binds ThumbnailTileColors to Lua through SLua. Its TileColors list of UnityEngine.Color is
 * exposed as a read-write instance property through one getter and one setter callback. reg
 * registers both and builds the metatable over MonoBehaviour.
 */
#pragma warning disable 414
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;

public class Lua_ThumbnailTileColors : LuaObject {
    public Lua_ThumbnailTileColors() {}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TileColors(IntPtr l) {
        try {
            ThumbnailTileColors self=(ThumbnailTileColors)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TileColors);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_TileColors(IntPtr l) {
        try {
            ThumbnailTileColors self=(ThumbnailTileColors)checkSelf(l);
            System.Collections.Generic.List<UnityEngine.Color> v;
            // checkType converts the Lua value at index 2 into a List<Color>. A value it cannot
            // convert throws and is reported through error.
            checkType(l,2,out v);
            self.TileColors=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l,"ThumbnailTileColors");
        addMember(l,"TileColors",get_TileColors,set_TileColors,true);
        createTypeMetatable(l,null, typeof(ThumbnailTileColors),typeof(UnityEngine.MonoBehaviour));
    }
}
