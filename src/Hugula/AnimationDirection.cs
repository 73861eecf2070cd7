using SLua;

/// <summary>
/// The way LuaHelper plays an animation. The value is the sign given to the playback speed.
/// </summary>
[CustomLuaClass]
public enum AnimationDirection
{
    Forward = 1,
}
