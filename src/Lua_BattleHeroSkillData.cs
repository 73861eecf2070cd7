/// <summary>
/// Binds BattleHeroSkillData for Lua. A constructor wrapper builds a new instance from four
/// arguments, and a getter/setter pair per field reads or writes the object found in slot 1. As in
/// the BattleEntry binding, every wrapper pushes true before any result and hands exceptions to
/// error. Unlike BattleEntry, this type is registered with a constructor and with no parent type.
/// </summary>
public class Lua_BattleHeroSkillData : SLua.LuaObject
{
    public Lua_BattleHeroSkillData()
    {
    }

    /// <summary>
    /// Reads two ints, a string and an int from slots 2 to 5 and passes them to the four-argument
    /// constructor in that order. For example, BattleHeroSkillData(1, 2, "x", 3) in Lua gives a1=1,
    /// a2=2, a3="x" and a4=3. The wrapper returns 2, for the flag plus the new object.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            BattleHeroSkillData o;
            int a1;
            checkType(l, 2, out a1);
            int a2;
            checkType(l, 3, out a2);
            string a3;
            checkType(l, 4, out a3);
            int a4;
            checkType(l, 5, out a4);
            o = new BattleHeroSkillData(a1, a2, a3, a4);
            pushValue(l, true);
            pushValue(l, o);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Every field pair follows one pattern: the getter returns 2 (flag and value), while the
    /// setter reads slot 2, assigns the value and returns 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_camp(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.camp);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_camp(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            o.camp = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_kind(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.kind);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_kind(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            o.kind = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_type(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.type);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// type is the only string field, so slot 2 is read as a string here. isUsing is read as a bool
    /// and the other scalar fields as ints.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_type(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            string v;
            checkType(l, 2, out v);
            o.type = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_skillType(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.skillType);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_skillType(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            o.skillType = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_isUsing(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.isUsing);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_isUsing(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            o.isUsing = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// The cast to System.Array selects the pushValue overload for arrays when handing the
    /// BattleHeroSkillData[] back to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_relative(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            pushValue(l, true);
            pushValue(l, (System.Array)o.relative);

            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Uses checkArray rather than checkType, so slot 2 is read as an array of BattleHeroSkillData.
    /// The field then refers to the array checkArray produced.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_relative(System.IntPtr l)
    {
        try
        {
            var o = (BattleHeroSkillData)checkSelf(l);
            BattleHeroSkillData[] v;
            checkArray(l, 2, out v);
            o.relative = v;
            pushValue(l, true);

            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Follows the same order rule as BattleEntry.reg: getTypeTable first, then the members, then
    /// createTypeMetatable. Every field here uses true because each of its wrappers acts on the
    /// object from slot 1.
    /// </summary>
    public static void reg(System.IntPtr l)
    {
        getTypeTable(l, "BattleHeroSkillData");
        addMember(l, "camp", get_camp, set_camp, true);
        addMember(l, "kind", get_kind, set_kind, true);
        addMember(l, "type", get_type, set_type, true);
        addMember(l, "skillType", get_skillType, set_skillType, true);
        addMember(l, "isUsing", get_isUsing, set_isUsing, true);
        addMember(l, "relative", get_relative, set_relative, true);
        // Supplying the constructor wrapper here is what lets Lua create new BattleHeroSkillData
        // objects through this type table. No parent type is named.
        createTypeMetatable(l, constructor, typeof(BattleHeroSkillData));
    }
}
