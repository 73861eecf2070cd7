using System;
using UnityEngine;
using Hugula;

/// <summary>
/// The first-load stage. PlayMovie enables it once the movie ends; its Start then starts the Lua
/// layer through PLua and runs the entry script.
/// </summary>
public class LoadingFirst : MonoBehaviour
{
    /// <summary>
    /// Set when the first load fails; AppDataDecomper shows it instead of extracting.
    /// </summary>
    public static string errorMsg;

    void Start()
    {
        StartLua();
    }

    void StartLua()
    {
        try
        {
            PLua plua = gameObject.AddComponent<PLua>();
            plua.DoMain();
        }
        catch (Exception e)
        {
            errorMsg = e.Message;
            Debug.LogError(e);
        }
    }
}
