/*
 * Exposes device and platform functions to Lua by mapping method names onto static calls into one
 * Java class. The instance getter creates a persistent receiver object on first use, and the
 * static entry points all route through it, so overrides on that component take effect.
 * TryCallNative matches a name, casts its positional arguments and returns either a value or null.
 * Unknown names fall through to the base class. The movie-finish notification comes back from Java
 * through an AndroidJavaProxy and is queued with addCallbackFunc, so it runs later in the base
 * class's Update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 原生扩展 - 这些方法都是直接调用原生实现的。
/// 基于Lua的扩展。
/// </summary>
[SLua.CustomLuaClassAttribute]
public class NativeExtension : NativeExtensionBase
{
#region 私有生命周期方法

    protected static NativeExtension _instance;
    /// <summary>
    /// Lazily creates a GameObject named "Receiver" with a NativeExtensionPlugin component.
    /// DontDestroyOnLoad keeps this object, and with it the callback queue, alive across scene
    /// loads.
    /// </summary>
    public static NativeExtension instance
    {
        get
        {
            if (_instance == null)
            {
                var go = new GameObject("Receiver");
				DontDestroyOnLoad(go);
                _instance = go.AddComponent<NativeExtensionPlugin>();
            }
            return _instance;
        }
    }

#endregion

#region 原生扩展
    /// <summary>
    /// Static entry point for Lua: forwards to the shared instance, creating it if needed.
    /// </summary>
    public static System.Object TryCall(string method, params System.Object[] args)
    {
        return instance.TryCallNative(method, args);
    }

    public static System.Object GetValue(string name)
    {
        return instance.GetValueNative(name);
    }

    /// <summary>
    /// Calls the lowercase isFuncNative, not the object-returning IsFunc of the base class.
    /// </summary>
    public static bool IsFunc(string funcName)
    {
        return instance.isFuncNative(funcName);
    }

    public override object TryCallNative(string method, params object[] args)
    {
        // Each case casts arguments by position. For example, "PlayMovie" needs args[0] as a
        // string and args[1] and args[2] as bools. A missing argument or a wrong type throws
        // instead of returning null. Cases that return nothing break out and end at the final
        // return null.
        switch (method)
        {
            case "PlayMovie":
                PlayMovie((string)args[0], (bool)args[1], (bool)args[2]);
                break;
            case "CopyTextToClipboard":
                CopyTextToClipboard((string)args[0]);
                break;
            case "JumpToApp":
                JumpToApp((string)args[0], (string)args[1], (string)args[2]);
                break;
            case "RestartApplication":
                RestartApplication();
                break;
            case "GetSimOperatorName":
                return GetSimOperatorName();
            case "GetDiskFreeSizeMB":
                return GetDiskFreeSizeMB();
            // The name "GetDeviceId" is answered by GetSerial, not by the GetDeviceId(string)
            // method below.
            case "GetDeviceId":
                return GetSerial();
            case "GetImei":
                return GetImei();
            case "GetMacAddress":
                return GetMacAddress();
            case "IsExistObb":
                return IsExistObb();
            case "GetLanguage":
                return GetLanguage();
            // The locale is read from the Java method "getCountry".
            case "GetLocale":
                return GetLocale();
            case "IsMoviePlaying":
                return IsMoviePlaying();
            case "CheckPermission":
                CheckPermission((string)args[0], (string)args[1]);
                break;
            case "GetMetaDataValue":
                return GetMetaDataValue((string)args[0]);
            case "HasNotch":
                return HasNotch();
            // The base class handles "GetMacByNetworkInterface" and returns null for any other
            // name.
            default:
                return base.TryCallNative(method, args);
        }
        return null;
    }


#endregion
#region local
    private void PlayMovieFinish(string message)
    {
        Debug.Log("PlayMovieFinish");
        AudioListener.pause = false;
    }



    /// <summary>
    /// Fully qualified Java class that receives every native call made in this class.
    /// </summary>
    private string clz_JavaClazz = "com.peldavex.warx.NAPI";
    
    /// <summary>
    /// Pauses all audio before asking Java to play the movie. The Java side receives fileName,
    /// canSkip and the listener, in that order. When Java invokes the listener, the unpause is
    /// queued rather than done directly, so AudioListener is touched only from Update.
    /// </summary>
    private void PlayMovie(string fileName,bool canSkip,bool isPause = false)
    {
        AudioListener.pause = true;
        
        AndroidDevTools.CallJavaStatic(clz_JavaClazz,"playMovie",fileName, canSkip, new EventListener(data=>
        {

            addCallbackFunc(delegate()
            {
                Debug.Log("PlayMovieFinish");
                AudioListener.pause = false;
            });
        }));
        
    }




    private void CopyTextToClipboard(string text)
    {
        AndroidDevTools.CallJavaStatic(clz_JavaClazz,"copyTextToClipboard", text);
    }

    /// <summary>
    /// Only the Android URI and the web URL are forwarded to Java; iosuri is not passed.
    /// </summary>
    private void JumpToApp(string androiduri, string iosuri, string weburl)
    {
        AndroidDevTools.CallJavaStatic(clz_JavaClazz,"jumpToApp", androiduri, weburl);
    }


    private void RestartApplication()
    {
        AndroidDevTools.CallJavaStatic(clz_JavaClazz,"restartApplication");
    }



    private string GetSimOperatorName()
    {
        return AndroidDevTools.CallJavaStatic<string>(clz_JavaClazz,"getSimOperatorName");
    }

    /// <summary>
    /// The Java method's return value is read as a C# int.
    /// </summary>
    private int GetDiskFreeSizeMB()
    {
        return AndroidDevTools.CallJavaStatic<int>(clz_JavaClazz,"getDiskFreeSizeMB");
    }

    private string GetSerial()
    {
        return AndroidDevTools.CallJavaStatic<string>(clz_JavaClazz,"getSerial");
    }
    
    private string GetDeviceId(string chennel)
    {
        return AndroidDevTools.CallJavaStatic<string>(clz_JavaClazz,"getDeviceId",chennel);
    }

    private string GetLanguage()
    {
        return AndroidDevTools.CallJavaStatic<string>(clz_JavaClazz,"getLanguage");
    }
    private string GetLocale()
    {
        return AndroidDevTools.CallJavaStatic<string>(clz_JavaClazz, "getCountry");
    }
    private string GetImei()
    {
        return AndroidDevTools.CallJavaStatic<string>(clz_JavaClazz,"getImei");
    }

    private string GetMacAddress()
    {
        return AndroidDevTools.CallJavaStatic<string>(clz_JavaClazz,"getMacAddress");
    }

    private bool IsExistObb()
    {
        return AndroidDevTools.CallJavaStatic<bool>(clz_JavaClazz,"isExistObb");
    }

    private bool IsMoviePlaying()
    {
        return AndroidDevTools.CallJavaStatic<bool>(clz_JavaClazz,"isMoviePlaying");
    }

    private void CheckPermission(string permission, string failText)
    {
        AndroidDevTools.CallJavaStatic(clz_JavaClazz,"checkPermission", permission, failText);
    }

    private string GetMetaDataValue(string key)
    {
        return AndroidDevTools.CallJavaStatic<string>(clz_JavaClazz,"getMetaDataValue", key);
    }

    private bool HasNotch()
    {
        return AndroidDevTools.CallJavaStatic<bool>(clz_JavaClazz,"hasNotch");
    }
#endregion

#region 基础回调

    /// <summary>
    /// Implements the Java interface named in the base constructor. Unity routes a Java call to
    /// callback(String) to the method of the same name here, which forwards the data to the stored
    /// action.
    /// </summary>
    protected class EventListener : AndroidJavaProxy
    {
        System.Action<string> listener;

        public EventListener(System.Action<string> pCallback) : base("com.peldavex.warx.fun.EventListener")
        {
            listener = pCallback;
        }

        public void callback(string data)
        {
            listener(data);
        }
    }

#endregion

#region Module callbacks
    
    private static Dictionary<string, int> mapToCallbackFunc;
    private static System.Action runFunc;




    #endregion
} 


public class JsonBean
{
    public int code;
    public string data;
}


/// <summary>
/// Marked for SLua binding so Lua scripts can read the isSuc flag.
/// </summary>
[SLua.CustomLuaClassAttribute]
public class LoginResultData {
    public bool isSuc;
}
