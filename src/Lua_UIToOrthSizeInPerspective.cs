/*
 * Exposes the UICamera, Ray, DefaultScaleDistance and Offset fields of UIToOrthSizeInPerspective
 * to Lua through SLua. Each field gets a getter and a setter callback. reg installs these
 * callbacks by name in the type table and then builds the metatable with MonoBehaviour as the base
 * type. Every callback reads the component from the Lua stack as self, and on success pushes true
 * first, so Lua receives a status flag ahead of any value.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIToOrthSizeInPerspective : LuaObject
{
    /// <summary>
    /// Returns 2 because two values are pushed, the true flag and then the camera; any exception is
    /// passed to error, whose result becomes the return count.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_UICamera(IntPtr l)
    {
        try
        {
            UIToOrthSizeInPerspective self = (UIToOrthSizeInPerspective)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.UICamera);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Setters expect the new value at stack index 2, after self at index 1, and push only the true
    /// flag, so they return 1.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_UICamera(IntPtr l)
    {
        try
        {
            UIToOrthSizeInPerspective self = (UIToOrthSizeInPerspective)checkSelf(l);
            UnityEngine.Camera v;
            checkType(l, 2, out v);
            self.UICamera = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Ray(IntPtr l)
    {
        try
        {
            UIToOrthSizeInPerspective self = (UIToOrthSizeInPerspective)checkSelf(l);
            pushValue(l, true);
            // The cast to object boxes the Ray struct, so Lua gets a copy; changing that copy in
            // Lua leaves the component unchanged until it is written back through set_Ray.
            pushValue(l, (object)self.Ray);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Ray(IntPtr l)
    {
        try
        {
            UIToOrthSizeInPerspective self = (UIToOrthSizeInPerspective)checkSelf(l);
            UnityEngine.Ray v;
            // Ray is a struct, so it is read with checkValueType rather than checkType.
            checkValueType(l, 2, out v);
            self.Ray = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_DefaultScaleDistance(IntPtr l)
    {
        try
        {
            UIToOrthSizeInPerspective self = (UIToOrthSizeInPerspective)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.DefaultScaleDistance);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_DefaultScaleDistance(IntPtr l)
    {
        try
        {
            UIToOrthSizeInPerspective self = (UIToOrthSizeInPerspective)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            self.DefaultScaleDistance = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Offset(IntPtr l)
    {
        try
        {
            UIToOrthSizeInPerspective self = (UIToOrthSizeInPerspective)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.Offset);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Offset(IntPtr l)
    {
        try
        {
            UIToOrthSizeInPerspective self = (UIToOrthSizeInPerspective)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            self.Offset = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "UIToOrthSizeInPerspective");
        addMember(l, "UICamera", get_UICamera, set_UICamera, true);
        addMember(l, "Ray", get_Ray, set_Ray, true);
        addMember(l, "DefaultScaleDistance", get_DefaultScaleDistance, set_DefaultScaleDistance, true);
        addMember(l, "Offset", get_Offset, set_Offset, true);
        // The true passed to each addMember above marks an instance member, and MonoBehaviour is
        // named as the base type of the metatable.
        createTypeMetatable(l, null, typeof(UIToOrthSizeInPerspective), typeof(UnityEngine.MonoBehaviour));
    }
}
