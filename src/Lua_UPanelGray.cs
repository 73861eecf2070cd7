/*
 * Lets Lua scripts drive UPanelGray through SLua, calling its methods and reading or writing its
 * gray state and its shared gray material. Each callback unpacks self and its arguments from the
 * Lua stack, calls the component, and pushes true before any result, so Lua sees a status flag
 * first. AddGraphic picks between two C# overloads by counting stack slots. reg registers the
 * methods and properties in the type table and then creates the metatable with MonoBehaviour as
 * the base type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UPanelGray : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int UpdateGraphics(IntPtr l)
    {
        try
        {
            UPanelGray self = (UPanelGray)checkSelf(l);
            UnityEngine.GameObject target;
            checkType(l, 2, out target);
            // UpdateGraphics clears and rebuilds the component's lists from the target's child
            // Graphic components, and reapplies gray if it was on.
            self.UpdateGraphics(target);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int AddGraphic(IntPtr l)
    {
        try
        {
            // argc counts self, so panel:AddGraphic(img) gives 2 and panel:AddGraphic(img, color)
            // gives 3; the color overload also records the graphic and its color, so SetGray can
            // tint the graphic and later restore it.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                UPanelGray self = (UPanelGray)checkSelf(l);
                UnityEngine.UI.Graphic graphic;
                checkType(l, 2, out graphic);
                self.AddGraphic(graphic);
                pushValue(l, true);
                return 1;
            }
            if (argc == 3)
            {
                UPanelGray self = (UPanelGray)checkSelf(l);
                UnityEngine.UI.Graphic graphic;
                checkType(l, 2, out graphic);
                UnityEngine.Color color;
                checkType(l, 3, out color);
                self.AddGraphic(graphic, color);
                pushValue(l, true);
                return 1;
            }
            // Any other argument count returns false plus a message instead of raising an error.
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int RemoveGraphic(IntPtr l)
    {
        try
        {
            UPanelGray self = (UPanelGray)checkSelf(l);
            UnityEngine.UI.Graphic graphic;
            checkType(l, 2, out graphic);
            // index is the graphic's former position in the list, or -1 when the graphic was not
            // in it.
            int index = self.RemoveGraphic(graphic);
            pushValue(l, true);
            pushValue(l, index);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int RemoveMissImg(IntPtr l)
    {
        try
        {
            UPanelGray self = (UPanelGray)checkSelf(l);
            self.RemoveMissImg();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetGray(IntPtr l)
    {
        try
        {
            UPanelGray self = (UPanelGray)checkSelf(l);
            bool gray;
            checkType(l, 2, out gray);
            // SetGray does nothing when the requested state equals the current one.
            self.SetGray(gray);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_isGray(IntPtr l)
    {
        try
        {
            UPanelGray self = (UPanelGray)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.isGray);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_isGray(IntPtr l)
    {
        try
        {
            UPanelGray self = (UPanelGray)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            self.isGray = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_imageMat(IntPtr l)
    {
        try
        {
            // imageMat is static, so no self is read; the material is shared by every UPanelGray.
            pushValue(l, true);
            pushValue(l, UPanelGray.imageMat);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_imageMat(IntPtr l)
    {
        try
        {
            UnityEngine.Material v;
            checkType(l, 2, out v);
            // Assigning here replaces the template from which AddGraphic and UpdateGraphics copy
            // new gray materials.
            UPanelGray.imageMat = v;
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
        getTypeTable(l, "UPanelGray");
        addMember(l, UpdateGraphics);
        addMember(l, AddGraphic);
        addMember(l, RemoveGraphic);
        addMember(l, RemoveMissImg);
        addMember(l, SetGray);
        addMember(l, "isGray", get_isGray, set_isGray, true);
        // The false flag registers imageMat as a static member, unlike isGray, which belongs to
        // each instance.
        addMember(l, "imageMat", get_imageMat, set_imageMat, false);
        createTypeMetatable(l, null, typeof(UPanelGray), typeof(UnityEngine.MonoBehaviour));
    }
}
