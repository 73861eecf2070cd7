/*
 * Exposes six members of the UILineToObject MonoBehaviour to SLua as properties: two
 * RectTransforms (line and rectTransform), a target Transform, a Camera, a Vector3 offset and a
 * CanvasScaler. reg opens the type table and adds one getter/setter pair per member. It then
 * closes the table with createTypeMetatable, so the type has no Lua constructor and reaches
 * MonoBehaviour's bindings. Every accessor fetches the component from stack index 1. Getters
 * return a true flag plus the value, while setters convert index 2 to the member's type, assign it
 * and return the flag alone.
 */
using System;
using UnityEngine;

public class Lua_UILineToObject : SLua.LuaObject
{
    /// <summary>
    /// Every addMember call must stay between getTypeTable and createTypeMetatable, because they
    /// fill the table that the first call opens.
    /// </summary>
    static public void reg(IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "UILineToObject");
        SLua.LuaObject.addMember(l, "line", get_line, set_line, true);
        SLua.LuaObject.addMember(l, "target", get_target, set_target, true);
        SLua.LuaObject.addMember(l, "lineCamera", get_lineCamera, set_lineCamera, true);
        SLua.LuaObject.addMember(l, "offset", get_offset, set_offset, true);
        // rectTransform and line share the RectTransform type but are separate members with their
        // own accessors.
        SLua.LuaObject.addMember(l, "rectTransform", get_rectTransform, set_rectTransform, true);
        SLua.LuaObject.addMember(l, "canvasScaler", get_canvasScaler, set_canvasScaler, true);
        SLua.LuaObject.createTypeMetatable(l, null, typeof(UILineToObject), typeof(MonoBehaviour));
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_line(IntPtr l)
    {
        try
        {
            // A wrong object at index 1 makes the cast throw, and the catch passes that exception
            // to error.
            UILineToObject self = (UILineToObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.line);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_line(IntPtr l)
    {
        try
        {
            UILineToObject self = (UILineToObject)checkSelf(l);
            UnityEngine.RectTransform v;
            // Example: obj.line = rt puts rt at index 2. checkType turns it into a RectTransform,
            // and only then is the member replaced.
            checkType(l, 2, out v);
            self.line = v;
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
            UILineToObject self = (UILineToObject)checkSelf(l);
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
            UILineToObject self = (UILineToObject)checkSelf(l);
            UnityEngine.Transform v;
            checkType(l, 2, out v);
            self.target = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_lineCamera(IntPtr l)
    {
        try
        {
            UILineToObject self = (UILineToObject)checkSelf(l);
            pushValue(l, true);
            // Returns 2 values to Lua: the success flag, then the camera.
            pushValue(l, self.lineCamera);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_lineCamera(IntPtr l)
    {
        try
        {
            UILineToObject self = (UILineToObject)checkSelf(l);
            UnityEngine.Camera v;
            // The camera is taken from index 2, after self has been read from index 1.
            checkType(l, 2, out v);
            self.lineCamera = v;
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
            UILineToObject self = (UILineToObject)checkSelf(l);
            pushValue(l, true);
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
            UILineToObject self = (UILineToObject)checkSelf(l);
            UnityEngine.Vector3 v;
            // The offset is replaced as a whole Vector3 from index 2.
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
    static public int get_rectTransform(IntPtr l)
    {
        try
        {
            UILineToObject self = (UILineToObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.rectTransform);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_rectTransform(IntPtr l)
    {
        try
        {
            UILineToObject self = (UILineToObject)checkSelf(l);
            UnityEngine.RectTransform v;
            // This converts to the same RectTransform type as set_line but writes the
            // rectTransform member.
            checkType(l, 2, out v);
            self.rectTransform = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_canvasScaler(IntPtr l)
    {
        try
        {
            UILineToObject self = (UILineToObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.canvasScaler);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_canvasScaler(IntPtr l)
    {
        try
        {
            UILineToObject self = (UILineToObject)checkSelf(l);
            UnityEngine.UI.CanvasScaler v;
            // The value at index 2 must convert to a UnityEngine.UI.CanvasScaler. Otherwise the
            // exception goes to error and the member keeps its old value.
            checkType(l, 2, out v);
            self.canvasScaler = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            // error's return value becomes the result count handed back to Lua.
            return error(l, e);
        }
    }
}
