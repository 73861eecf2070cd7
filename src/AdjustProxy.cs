/*
 * Sends the game's funnel events to the Adjust SDK and exposes the sending to Lua through SLua.
 * AdjustHelper.Init calls Register, which starts the SDK with AppToken. After that, TrackEvent and
 * Recharge each build an AdjustEvent from one of the token constants and pass it to
 * Adjust.trackEvent.
 */
using com.adjust.sdk;
using SLua;

/// <summary>
/// The Adjust event tokens of the game's funnel and the calls that send them. Tokens not used by
/// Analytics are placeholders like PReport's app id.
/// </summary>
[CustomLuaClass]
public class AdjustProxy
{
    public const string AppToken = "YOUR_APP_TOKEN";

    /// <summary>
    /// Each constant below is an event token, given to TrackEvent as its token argument.
    /// </summary>
    public const string ManifestReadStarted = "yssiff";
    public const string OBBExist = "8n2uay";
    public const string OBBNotExist = "nctdz2";
    public const string Click2DownOBB = "2b10ht";
    public const string OBBDownCompleted = "g6eh8i";
    public const string CheckExtractStarted = "kjm0pa";
    public const string ExtractNotStarted = "mtt868";
    public const string ExtractStarted = "595sq0";
    public const string ExtractCompleted = "qkt5o8";
    public const string LoadSceneStarted = "bzeqna";
    public const string LoadSceneSucceed = "ad18qj";
    public const string LoadSceneFailed = "YOUR_LOAD_SCENE_FAILED_TOKEN";
    public const string PatchDownStarted = "YOUR_PATCH_DOWN_STARTED_TOKEN";
    public const string PatchDownCompleted = "YOUR_PATCH_DOWN_COMPLETED_TOKEN";
    public const string AuthSucceed = "YOUR_AUTH_SUCCEED_TOKEN";
    public const string SvrConnected = "YOUR_SVR_CONNECTED_TOKEN";
    public const string CivSelected = "YOUR_CIV_SELECTED_TOKEN";
    public const string TutorialCompleted = "YOUR_TUTORIAL_COMPLETED_TOKEN";
    public const string OBBDown_10 = "YOUR_OBB_DOWN_10_TOKEN";
    public const string OBBDown_20 = "YOUR_OBB_DOWN_20_TOKEN";
    public const string OBBDown_30 = "YOUR_OBB_DOWN_30_TOKEN";
    public const string OBBDown_40 = "YOUR_OBB_DOWN_40_TOKEN";
    public const string OBBDown_50 = "YOUR_OBB_DOWN_50_TOKEN";
    public const string OBBDown_60 = "YOUR_OBB_DOWN_60_TOKEN";
    public const string OBBDown_70 = "YOUR_OBB_DOWN_70_TOKEN";
    public const string OBBDown_80 = "YOUR_OBB_DOWN_80_TOKEN";
    public const string OBBDown_90 = "YOUR_OBB_DOWN_90_TOKEN";
    public const string InAppPurchase = "YOUR_IN_APP_PURCHASE_TOKEN";
    public const string TutorialStarted = "YOUR_TUTORIAL_STARTED_TOKEN";
    public const string TutorialFirstClick = "YOUR_TUTORIAL_FIRST_CLICK_TOKEN";
    public const string ShowAgreement = "YOUR_SHOW_AGREEMENT_TOKEN";

    public static void Register()
    {
        // The Production environment makes Adjust record these events as live data rather than
        // sandbox test traffic.
        Adjust.start(new AdjustConfig(AppToken, AdjustEnvironment.Production));
    }

    public static void TrackEvent(string token)
    {
        // The event is sent with no parameters and no revenue.
        Adjust.trackEvent(new AdjustEvent(token));
    }

    /// <summary>
    /// Each key and value of the table goes with the event as a callback parameter.
    /// </summary>
    public static void TrackEvent(string token, LuaTable parameters)
    {
        AdjustEvent adjustEvent = new AdjustEvent(token);
        // Keys and values are both turned into strings with ToString. A null table throws when the
        // loop starts, and an empty table sends the bare event.
        foreach (TablePair pair in parameters)
        {
            adjustEvent.addCallbackParameter(pair.key.ToString(), pair.value.ToString());
        }
        Adjust.trackEvent(adjustEvent);
    }

    /// <summary>
    /// A purchase: the InAppPurchase event with its revenue.
    /// </summary>
    public static void Recharge(double amount, string currency)
    {
        AdjustEvent adjustEvent = new AdjustEvent(InAppPurchase);
        // For example, Recharge(4.99, "USD") sends the InAppPurchase event with a revenue of 4.99
        // in that currency code.
        adjustEvent.setRevenue(amount, currency);
        Adjust.trackEvent(adjustEvent);
    }
}
