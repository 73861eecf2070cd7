/// <summary>
/// Exposes a BattleEntry component to Lua through SLua. Each static wrapper takes the Lua state and
/// pulls the target object from stack slot 1 with checkSelf. It then reads any further arguments
/// from slot 2 upward, forwards the call or field access, and pushes the results back. Every
/// wrapper first pushes true as a success flag, so its return count is the number of results plus
/// one, and it hands any exception to error instead. reg publishes the wrappers under the name
/// BattleEntry, with MonoBehaviour as the parent type.
/// </summary>
public class Lua_BattleEntry : SLua.LuaObject
{
    public Lua_BattleEntry()
    {
    }

    /// <summary>
    /// Called from Lua as entry:ShowSoldierSkill(data), which puts the entry in slot 1 and the
    /// skill data in slot 2. The method returns nothing, so only the success flag is pushed and the
    /// count is 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowSoldierSkill(System.IntPtr l)
    {
        try
        {
            // A plain cast, so an object in slot 1 that is not a BattleEntry throws here and ends
            // up in the catch below.
            var o    = (BattleEntry)checkSelf(l);
            BattleSoldierSkillData a1;
            checkType(l, 2, out a1);
            o.ShowSoldierSkill(a1);
            // Pushed only after the call returns, so an exception thrown inside ShowSoldierSkill
            // skips the flag and goes to error.
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            // The value error returns becomes the result count handed to Lua, in place of the 1
            // from the success path.
            return error(l, e);
        }
    }

    /// <summary>
    /// Same shape as ShowSoldierSkill, but slot 2 must hold a BattleHeroSkillData, the type bound
    /// in Lua_BattleHeroSkillData.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowHeroSkill(System.IntPtr l)
    {
        try
        {
            var o    = (BattleEntry)checkSelf(l);
            BattleHeroSkillData a1;
            checkType(l, 2, out a1);
            o.ShowHeroSkill(a1);
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Takes nothing beyond self and returns only the flag; PauseBattle and ShowWhite below follow
    /// the same pattern.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int FinishBattle(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            o.FinishBattle();
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int PauseBattle(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            o.PauseBattle();
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int ShowWhite(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            o.ShowWhite();
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Reads four TomAtlas values from slots 2 to 5 and passes them by position. A Lua call
    /// entry:SetAtlas(w, x, y, z) therefore delivers w as the first parameter and z as the fourth,
    /// and swapping them in Lua swaps them here.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetAtlas(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            TomAtlas a2;
            checkType(l, 2, out a2);
            TomAtlas a3;
            checkType(l, 3, out a3);
            TomAtlas a4;
            checkType(l, 4, out a4);
            TomAtlas a5;
            checkType(l, 5, out a5);
            o.SetAtlas(a2, a3, a4, a5);
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetHeroBust(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            UnityEngine.GameObject a2;
            checkType(l, 2, out a2);
            int a3;
            // The second argument is read from slot 3 as an int, after the GameObject in slot 2.
            checkType(l, 3, out a3);
            o.SetHeroBust(a2, a3);
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Argument slots alternate types: GameObject at 2, string at 3, int at 4 and string at 5. A
    /// Lua caller must pass them in exactly this order to reach SetHero with the intended values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetHero(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            UnityEngine.GameObject a2;
            checkType(l, 2, out a2);
            string a3;
            checkType(l, 3, out a3);
            int a4;
            checkType(l, 4, out a4);
            string a5;
            checkType(l, 5, out a5);
            o.SetHero(a2, a3, a4, a5);
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Play(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            // The log data is read from slot 2 and the bool from slot 3, before the function in
            // slot 4.
            BattleLogData a2;
            checkType(l, 2, out a2);
            bool          a3;
            checkType(l, 3, out a3);
            // The Lua function in slot 4 arrives as an SLua.LuaFunction object and is passed to
            // BattleEntry.Play together with the log data and the flag.
            SLua.LuaFunction a4;
            checkType(l, 4, out a4);
            o.Play(a2, a3, a4);
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Field getters push the success flag and then the field value, which gives a count of 2.
    /// Setters read the new value from slot 2, assign it and return 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_cam(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.cam);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_cam(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            UnityEngine.Camera v;
            checkType(l, 2, out v);
            o.cam = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_imageEffect(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.imageEffect);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_imageEffect(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            BloomImageEffect v;
            checkType(l, 2, out v);
            o.imageEffect = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_render(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.render);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_render(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            TomRenderer v;
            checkType(l, 2, out v);
            o.render = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Reads the static BattleEntry.instance, so checkSelf is not called and slot 1 is never
    /// inspected. This matches the false flag given for instance in reg.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_instance(System.IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, BattleEntry.instance);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Assigns the static field shared by every reader of BattleEntry.instance, taking the value
    /// from slot 2 with no self object involved.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_instance(System.IntPtr l)
    {
        try
        {
            BattleEntry v;
            checkType(l, 2, out v);
            BattleEntry.instance = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_pause_pause(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.pause_pause);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// pause_pause and pause_play each hold a Sprite and are set independently. These wrappers only
    /// assign the field and do not touch puase_image.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_pause_pause(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            UnityEngine.Sprite v;
            checkType(l, 2, out v);
            o.pause_pause = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_pause_play(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.pause_play);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_pause_play(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            UnityEngine.Sprite v;
            checkType(l, 2, out v);
            o.pause_play = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// The key puase_image matches both the BattleEntry field and the name registered in reg, so
    /// Lua code must use this same spelling.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_puase_image(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.puase_image);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_puase_image(System.IntPtr l)
    {
        try
        {
            var o = (BattleEntry)checkSelf(l);
            UnityEngine.UI.Image v;
            checkType(l, 2, out v);
            o.puase_image = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Fills the type table opened by getTypeTable, so that call must come first and
    /// createTypeMetatable last. Methods are added by delegate alone, while fields are added by Lua
    /// key with a getter and a setter.
    /// </summary>
    public static void reg(System.IntPtr l)
    {
        getTypeTable(l, "BattleEntry");
        addMember(l, ShowSoldierSkill);
        addMember(l, ShowHeroSkill);
        addMember(l, FinishBattle);
        addMember(l, PauseBattle);
        addMember(l, ShowWhite);
        addMember(l, SetAtlas);
        addMember(l, SetHeroBust);
        addMember(l, SetHero);
        addMember(l, Play);
        // The trailing flag is true for each field whose wrappers call checkSelf, and false only
        // for instance, whose wrappers use the static field.
        addMember(l, "cam", get_cam, set_cam, true);
        addMember(l, "imageEffect", get_imageEffect, set_imageEffect, true);
        addMember(l, "render", get_render, set_render, true);
        addMember(l, "instance", get_instance, set_instance, false);
        addMember(l, "pause_pause", get_pause_pause, set_pause_pause, true);
        addMember(l, "pause_play", get_pause_play, set_pause_play, true);
        addMember(l, "puase_image", get_puase_image, set_puase_image, true);
        // Passing null as the constructor registers no way to create a BattleEntry from this
        // table. Naming MonoBehaviour as the parent type lets member lookups fall through to the
        // base type's binding.
        createTypeMetatable(l, null, typeof(BattleEntry), typeof(UnityEngine.MonoBehaviour));
    }
}
