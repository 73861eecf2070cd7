/*
 * Exposes the fields of the UIFollowObject MonoBehaviour to SLua scripts as readable and writable
 * properties. reg builds the Lua type table. It opens the table with getTypeTable, attaches one
 * getter/setter pair per field with addMember, and closes it with createTypeMetatable, which links
 * the type to MonoBehaviour. Each accessor then runs on its own when Lua reads or assigns the
 * property. It takes the component from stack index 1 and, for setters, the new value from index
 * 2. Results go back as a leading true flag, followed by the value on reads, and any exception is
 * routed to error instead.
 */
using System;
using UnityEngine;

public class Lua_UIFollowObject : SLua.LuaObject
{
    /// <summary>
    /// Must run before Lua touches any UIFollowObject member. The addMember calls write into the
    /// table that getTypeTable opens, so they have to sit between it and createTypeMetatable. The
    /// trailing true on each addMember registers the property as an instance member, so reads and
    /// writes act on one component.
    /// </summary>
    static public void reg(IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "UIFollowObject");
        // _target and target get separate accessor pairs, and both are read and written as
        // Transform values.
        SLua.LuaObject.addMember(l, "_target", get__target, set__target, true);
        SLua.LuaObject.addMember(l, "followCamera", get_followCamera, set_followCamera, true);
        SLua.LuaObject.addMember(l, "offset", get_offset, set_offset, true);
        // x, y and z are exchanged as booleans: set_x, set_y and set_z each convert their argument
        // through a bool out variable.
        SLua.LuaObject.addMember(l, "x", get_x, set_x, true);
        SLua.LuaObject.addMember(l, "y", get_y, set_y, true);
        SLua.LuaObject.addMember(l, "z", get_z, set_z, true);
        SLua.LuaObject.addMember(l, "isInScreen", get_isInScreen, set_isInScreen, true);
        SLua.LuaObject.addMember(l, "isWithScale", get_isWithScale, set_isWithScale, true);
        // defaultScaleDistance and scaleDelta are the two float members; every other value here is
        // a Transform, Camera, Vector3 or bool.
        SLua.LuaObject.addMember(l, "defaultScaleDistance", get_defaultScaleDistance, set_defaultScaleDistance, true);
        SLua.LuaObject.addMember(l, "scaleDelta", get_scaleDelta, set_scaleDelta, true);
        SLua.LuaObject.addMember(l, "target", get_target, set_target, true);
        // Passing null registers no constructor, so Lua cannot create a UIFollowObject itself.
        // Passing MonoBehaviour as the parent lets Lua reach members bound for the base type.
        SLua.LuaObject.createTypeMetatable(l, null, typeof(UIFollowObject), typeof(MonoBehaviour));
    }

    /// <summary>
    /// Marks the static method as a callback invoked from native Lua code, which AOT builds such as
    /// IL2CPP need for methods handed to the native side.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get__target(IntPtr l)
    {
        try
        {
            // checkSelf reads the object at stack index 1. The cast throws if that object is of
            // another type, and the catch below reports it.
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            // The true pushed first is the success flag. The value follows it, which is why the
            // getter returns 2.
            pushValue(l, true);
            pushValue(l, self._target);
            return 2;
        }
        catch (Exception e)
        {
            // error turns the exception into a Lua-side failure, and its return value becomes this
            // function's result count.
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set__target(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            UnityEngine.Transform v;
            // For obj._target = t, the stack holds obj at index 1 and t at index 2. If converting
            // t throws, the assignment below never runs and the field keeps its old value.
            checkType(l, 2, out v);
            self._target = v;
            // Setters push only the success flag, so a write returns one value to Lua.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_followCamera(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            pushValue(l, true);
            // Trace: local c = obj.followCamera leaves true and the camera on the stack and
            // returns 2.
            pushValue(l, self.followCamera);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_followCamera(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            UnityEngine.Camera v;
            // The new camera must convert from index 2 before followCamera is replaced.
            checkType(l, 2, out v);
            self.followCamera = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_offset(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            pushValue(l, true);
            // offset travels as a Vector3.
            pushValue(l, self.offset);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_offset(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            UnityEngine.Vector3 v;
            // set_offset replaces the whole vector at once with the value at index 2.
            checkType(l, 2, out v);
            self.offset = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_x(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.x);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_x(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            bool v;
            // Example: obj.x = false puts false at index 2, checkType yields v = false, and the
            // field becomes false.
            checkType(l, 2, out v);
            self.x = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_y(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.y);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_y(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            // Same conversion as set_x, applied to y.
            self.y = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_z(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.z);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_z(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            // Same conversion as set_x, applied to z.
            self.z = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_isInScreen(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.isInScreen);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_isInScreen(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            // isInScreen has a setter as well as a getter, so Lua can overwrite it as well as read
            // it.
            self.isInScreen = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_isWithScale(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.isWithScale);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_isWithScale(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            // isWithScale is converted to bool from index 2 before it is stored.
            self.isWithScale = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_defaultScaleDistance(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.defaultScaleDistance);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_defaultScaleDistance(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            float v;
            // The value at index 2 is read as a float, so a Lua number such as 2.5 arrives as
            // 2.5f.
            checkType(l, 2, out v);
            self.defaultScaleDistance = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_scaleDelta(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.scaleDelta);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_scaleDelta(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            // scaleDelta is converted to float in the same way as defaultScaleDistance.
            self.scaleDelta = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_target(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.target);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_target(IntPtr l)
    {
        try
        {
            UIFollowObject self = (UIFollowObject)checkSelf(l);
            UnityEngine.Transform v;
            checkType(l, 2, out v);
            // Same pattern as set__target, but this writes the target member instead of _target.
            self.target = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            // Errors from either the cast or the conversion end up here.
            return error(l, e);
        }
    }
}
