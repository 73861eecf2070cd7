using System;
using System.IO;
using UnityEngine;
using Hugula;
using Hugula.Utils;

/// <summary>
/// The first-load stage. PlayMovie enables it once the movie ends; its Start hands on to the
/// first-run unpack when the unpacked data is absent, then starts the Lua layer through PLua and
/// runs the entry script. Each step goes through Analytics.
/// </summary>
public class LoadingFirst : MonoBehaviour
{
    /// <summary>
    /// Set when the first load fails; AppDataDecomper shows it instead of extracting.
    /// </summary>
    public static string errorMsg;

    /// <summary>
    /// The scene's unpack panel, disabled until needed. A scene without one reads its streaming
    /// assets as they are.
    /// </summary>
    public AppDataDecomper decomper;

    void Start()
    {
        Analytics.CheckExtractStarted();
        if (decomper != null && !Directory.Exists(CUtils.uncompressStreamingAssetsPath))
        {
            Analytics.ExtractStarted();
            decomper.onComplete = () =>
            {
                Analytics.ExtractCompleted();
                StartLua();
            };
            decomper.enabled = true;
            return;
        }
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
