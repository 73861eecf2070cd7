using UnityEngine;

/// <summary>
/// Starts JPush push notifications for the native bridge (NativeExtensionBase.InitSDKS). The SDK
/// sends its messages to this component's GameObject, created on first access like
/// NativeExtension's receiver.
/// </summary>
[SLua.CustomLuaClassAttribute]
public class JPushManager : MonoBehaviour
{
    protected static JPushManager _instance;
    public static JPushManager instance
    {
        get
        {
            if (_instance == null)
            {
                var go = new GameObject("JPushManager");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<JPushManager>();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JPush.JPushBinding.Init(gameObject.name);
    }
}
