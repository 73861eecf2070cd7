/*
 * Binds ThumbnailTileManager to Lua through SLua. Four lookup callbacks take a string at stack
 * index 2 and push whatever the manager returns for it. Build runs with no arguments, and the
 * remaining getter/setter pairs read or replace two atlases, a shared mesh, a material array and
 * four textures on the instance. Instance is the one static member: its getter reads
 * ThumbnailTileManager.Instance without touching self and has no setter. Each callback pushes true
 * before any result and returns the count it pushed, and any exception goes to error.
 */
#pragma warning disable 414
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Holds no state: every callback is static and acts only on the Lua state it is given.
/// </summary>
public class Lua_ThumbnailTileManager : LuaObject {
    public Lua_ThumbnailTileManager() {}

    /// <summary>
    /// A Lua call mgr:GetTileSprite(name) leaves mgr at index 1 and name at index 2. The result is
    /// pushed after the flag, so Lua receives two values. The result is declared with var, so the
    /// pushValue overload is the one matching GetTileSprite's return type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetTileSprite(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            var ret=self.GetTileSprite(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Same shape as GetTileSprite; only the manager method called differs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetTileTex(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            var ret=self.GetTileTex(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetTileMaskSprite(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            var ret=self.GetTileMaskSprite(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetTileMaskTex(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            var ret=self.GetTileMaskTex(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Reads only self, so any extra Lua arguments are ignored. It returns just the flag, so a
    /// failure reaches Lua only through the error path.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Build(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            self.Build();
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// TileAtlas and TileMaskAtlas share the type ThumbnailTileAtlas, so a value read from one
    /// getter can be passed straight to the other setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TileAtlas(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TileAtlas);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Only assigns the atlas reference; this callback does not call Build itself.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_TileAtlas(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            ThumbnailTileAtlas v;
            checkType(l,2,out v);
            self.TileAtlas=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TileMaskAtlas(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TileMaskAtlas);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_TileMaskAtlas(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            ThumbnailTileAtlas v;
            checkType(l,2,out v);
            self.TileMaskAtlas=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_SharedMesh(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.SharedMesh);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_SharedMesh(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            UnityEngine.Mesh v;
            checkType(l,2,out v);
            self.SharedMesh=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TileMaterials(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TileMaterials);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Uses checkArray rather than checkType because the property is a Material[]. A Lua value that
    /// cannot be turned into that array throws into the catch.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_TileMaterials(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            UnityEngine.Material[] v;
            checkArray(l,2,out v);
            self.TileMaterials=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TileAtlasTex(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TileAtlasTex);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// TileAtlasTex, TileAtlasTex2, TileAtlasMaskTex and TileAtlasMaskTex2 all use this same
    /// Texture2D setter shape. Each one writes only its own property.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_TileAtlasTex(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            UnityEngine.Texture2D v;
            checkType(l,2,out v);
            self.TileAtlasTex=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TileAtlasTex2(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TileAtlasTex2);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_TileAtlasTex2(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            UnityEngine.Texture2D v;
            checkType(l,2,out v);
            self.TileAtlasTex2=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TileAtlasMaskTex(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TileAtlasMaskTex);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_TileAtlasMaskTex(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            UnityEngine.Texture2D v;
            checkType(l,2,out v);
            self.TileAtlasMaskTex=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TileAtlasMaskTex2(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TileAtlasMaskTex2);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_TileAtlasMaskTex2(IntPtr l) {
        try {
            ThumbnailTileManager self=(ThumbnailTileManager)checkSelf(l);
            UnityEngine.Texture2D v;
            checkType(l,2,out v);
            self.TileAtlasMaskTex2=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Unlike every other callback here, it never calls checkSelf and reads no stack arguments. It
    /// can therefore be reached through the type itself, as in ThumbnailTileManager.Instance from
    /// Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Instance(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ThumbnailTileManager.Instance);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Method entries use the callback's own name, while properties pass a name, getter, setter and
    /// an instance flag. Instance passes null for the setter and false, which makes it a static,
    /// read-only member. createTypeMetatable comes last, after every addMember has filled the
    /// table, and names MonoBehaviour as the base type.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l,"ThumbnailTileManager");
        addMember(l,GetTileSprite);
        addMember(l,GetTileTex);
        addMember(l,GetTileMaskSprite);
        addMember(l,GetTileMaskTex);
        addMember(l,Build);
        addMember(l,"TileAtlas",get_TileAtlas,set_TileAtlas,true);
        addMember(l,"TileMaskAtlas",get_TileMaskAtlas,set_TileMaskAtlas,true);
        addMember(l,"SharedMesh",get_SharedMesh,set_SharedMesh,true);
        addMember(l,"TileMaterials",get_TileMaterials,set_TileMaterials,true);
        addMember(l,"TileAtlasTex",get_TileAtlasTex,set_TileAtlasTex,true);
        addMember(l,"TileAtlasTex2",get_TileAtlasTex2,set_TileAtlasTex2,true);
        addMember(l,"TileAtlasMaskTex",get_TileAtlasMaskTex,set_TileAtlasMaskTex,true);
        addMember(l,"TileAtlasMaskTex2",get_TileAtlasMaskTex2,set_TileAtlasMaskTex2,true);
        addMember(l,"Instance",get_Instance,null,false);
        createTypeMetatable(l,null, typeof(ThumbnailTileManager),typeof(UnityEngine.MonoBehaviour));
    }
}
