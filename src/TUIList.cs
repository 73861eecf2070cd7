using SLua;

/// <summary>
/// The list under its older name: a TList in every respect.
/// </summary>
[CustomLuaClass]
public class TUIList : TList
{
}
