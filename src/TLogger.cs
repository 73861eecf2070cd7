using UnityEngine;
using SLua;

/// <summary>
/// Game log. LogSys writes a system message (AppDataDecomper's progress) to the engine log.
/// </summary>
[CustomLuaClass]
public class TLogger
{
    public static void LogSys(string msg)
    {
        Debug.Log(msg);
    }
}
