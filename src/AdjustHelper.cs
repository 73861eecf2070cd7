/// <summary>
/// Starts the Adjust SDK for the native bridge (NativeExtensionBase.InitSDKS).
/// </summary>
public class AdjustHelper
{
    public static readonly AdjustHelper instance = new AdjustHelper();

    public void Init()
    {
        AdjustProxy.Register();
    }
}
