/*
 * Exposes the Unity MonoBehaviour MapTowerShootManager to Lua through SLua. Each static wrapper
 * takes the Lua state pointer and uses checkSelf to pull the bound manager from stack slot 1. It
 * reads any arguments from slot 2 onward and forwards the call or field access to that object.
 * Every wrapper pushes true, then any result value, and returns the number of values it pushed;
 * exceptions go to error instead. The wrappers keep no state of their own, and Lua can reach them
 * only after reg has filled the type table and built the metatable.
 */
using System;

/// <summary>
/// Each method has the LuaCSFunction shape named in its attribute, taking an IntPtr and returning
/// an int, so it can be handed over as a native callback. The int it returns is the count of values
/// left on the Lua stack for the caller.
/// </summary>
public class Lua_MapTowerShootManager : SLua.LuaObject {
    /// <summary>
    /// AddFortress forwards one GameObject from slot 2 to the manager and returns only the success
    /// flag, so m:AddFortress(go) in Lua yields true and nothing else.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int AddFortress(IntPtr l) {
        try {
            // checkSelf reads slot 1, the receiver that Lua's colon call syntax supplies, which is
            // why the first real argument is read from slot 2.
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            UnityEngine.GameObject a1;
            checkType(l,2,out a1);
            self.AddFortress(a1);
            pushValue(l,true);
            // The returned count must equal the number of values pushed just above, here the
            // single flag.
            return 1;
        }
        catch(Exception e) {
            // An exception thrown by checkSelf, checkType or the manager call lands here, and
            // error reports it to the Lua side instead of returning a result.
            return error(l,e);
        }
    }
    /// <summary>
    /// RemoveForterss mirrors AddFortress, with the same single GameObject from slot 2 and the same
    /// lone true result. The member keeps this spelling, so scripts must use it exactly as written.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int RemoveForterss(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            UnityEngine.GameObject a1;
            checkType(l,2,out a1);
            self.RemoveForterss(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// AddTower reads two arguments in order, a GameObject from slot 2 and a Marchingline from slot
    /// 3, before calling the manager. A Lua call m:AddTower(go, line) fills slots 1 to 3.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int AddTower(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            UnityEngine.GameObject a1;
            checkType(l,2,out a1);
            Marchingline a2;
            checkType(l,3,out a2);
            self.AddTower(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// RemoveTower reads the same two slots as AddTower and passes both values to the manager,
    /// returning only the flag.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int RemoveTower(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            UnityEngine.GameObject a1;
            checkType(l,2,out a1);
            Marchingline a2;
            checkType(l,3,out a2);
            self.RemoveTower(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// RemoveAll reads nothing beyond the receiver in slot 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int RemoveAll(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            self.RemoveAll();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Property getters push the flag and then the field's current value, so they report 2 results,
    /// while setters and methods report 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_fortressAttackPrefab(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.fortressAttackPrefab);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Setters read the new value from slot 2 and assign it straight to the field, with no range or
    /// null check in this wrapper.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_fortressAttackPrefab(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            self.fortressAttackPrefab=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_fortressAttackInterval(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.fortressAttackInterval);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// A Lua number assigned here is stored in a System.Single field, so a value like 0.1 is held
    /// at single precision rather than as Lua's double.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_fortressAttackInterval(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.fortressAttackInterval=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_fortressAttackDuration(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.fortressAttackDuration);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_fortressAttackDuration(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.fortressAttackDuration=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_kingCityUnderAttackPrefab(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.kingCityUnderAttackPrefab);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_kingCityUnderAttackPrefab(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            self.kingCityUnderAttackPrefab=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Vector3 is a value type, so the getter hands Lua the position as it stands at the call. To
    /// move it, a script must assign a whole new value through set_kingCityPos.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_kingCityPos(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.kingCityPos);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Reads a complete Vector3 from slot 2 and replaces the field in one assignment. Nothing here
    /// sets x, y or z on their own.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_kingCityPos(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l,2,out v);
            self.kingCityPos=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_towerAttackPrefab(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.towerAttackPrefab);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_towerAttackPrefab(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            self.towerAttackPrefab=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_towerAttackInterval(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.towerAttackInterval);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// For example, m.towerAttackInterval = 2 in Lua runs this with 2 in slot 2, stores 2f, and
    /// returns 1 with true on the stack.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_towerAttackInterval(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.towerAttackInterval=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_towerAttackDuration(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.towerAttackDuration);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_towerAttackDuration(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.towerAttackDuration=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_troopUnderAttackPrefab(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.troopUnderAttackPrefab);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_troopUnderAttackPrefab(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            self.troopUnderAttackPrefab=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_troopUnderAttackDuration(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.troopUnderAttackDuration);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_troopUnderAttackDuration(IntPtr l) {
        try {
            MapTowerShootManager self=(MapTowerShootManager)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.troopUnderAttackDuration=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Registers the bindings under the Lua name MapTowerShootManager. getTypeTable must run first
    /// to open the table that every addMember call fills, and createTypeMetatable must run last to
    /// finish it.
    /// </summary>
    static public void reg(IntPtr l) {
        getTypeTable(l,"MapTowerShootManager");
        // The five methods are added by delegate only, with no explicit name string, unlike the
        // properties below.
        addMember(l,AddFortress);
        addMember(l,RemoveForterss);
        addMember(l,AddTower);
        addMember(l,RemoveTower);
        addMember(l,RemoveAll);
        // Each property pairs its getter and setter under the field's name, and the trailing true
        // marks it as a member of instances rather than of the type.
        addMember(l,"fortressAttackPrefab",get_fortressAttackPrefab,set_fortressAttackPrefab,true);
        addMember(l,"fortressAttackInterval",get_fortressAttackInterval,set_fortressAttackInterval,true);
        addMember(l,"fortressAttackDuration",get_fortressAttackDuration,set_fortressAttackDuration,true);
        addMember(l,"kingCityUnderAttackPrefab",get_kingCityUnderAttackPrefab,set_kingCityUnderAttackPrefab,true);
        addMember(l,"kingCityPos",get_kingCityPos,set_kingCityPos,true);
        addMember(l,"towerAttackPrefab",get_towerAttackPrefab,set_towerAttackPrefab,true);
        addMember(l,"towerAttackInterval",get_towerAttackInterval,set_towerAttackInterval,true);
        addMember(l,"towerAttackDuration",get_towerAttackDuration,set_towerAttackDuration,true);
        addMember(l,"troopUnderAttackPrefab",get_troopUnderAttackPrefab,set_troopUnderAttackPrefab,true);
        addMember(l,"troopUnderAttackDuration",get_troopUnderAttackDuration,set_troopUnderAttackDuration,true);
        // Passes no constructor, unlike the MarchingLineMoveData binding, and names
        // UnityEngine.MonoBehaviour as the parent type.
        createTypeMetatable(l,null,typeof(MapTowerShootManager),typeof(UnityEngine.MonoBehaviour));
    }
}
