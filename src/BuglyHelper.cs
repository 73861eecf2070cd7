/// <summary>
/// Starts Bugly crash reporting for the native bridge (NativeExtensionBase.InitSDKS).
/// </summary>
[SLua.CustomLuaClassAttribute]
public class BuglyHelper
{
    private static readonly string appId = "YOUR_BUGLY_APP_ID";

    public static void Init()
    {
        BuglyAgent.InitWithAppId(appId);
        BuglyAgent.EnableExceptionHandler();
    }
}
