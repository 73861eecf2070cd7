/*
 * Bridges Lua game scripts to the Facebook and Firebase Messaging SDKs. Lua calls TryCallNative
 * with a method name and loosely typed arguments, and a switch casts them and dispatches to
 * private actions, which store the caller's LuaFunction in a field. Facebook login results come
 * back through BindHandleResult, which builds a JSON reply with code 1 for success and 0
 * otherwise, hands it to any pending bind and login callbacks, and clears each after that one
 * call. The public *Callback methods pass a message straight to the matching stored callback, so
 * that callback must already be set. FB.Init runs in Awake.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections.Generic;
using SLua;
using System.Linq;
using System.Text;
using Facebook.Unity;
using Firebase;
using Firebase.Messaging;


public class NativeExtensionPlugin : NativeExtension
{

    /// <summary>
    /// Each request kind keeps one pending callback, and a new request overwrites the previous one.
    /// BindHandleResult clears the login and bind fields after calling them, but the unbind and pay
    /// fields stay set.
    /// </summary>
    LuaFunction loginCallback = null;
    LuaFunction bindCallback = null;
    LuaFunction unbindCallback = null;
    LuaFunction payCallback = null;
    static string sq_JavaClazz = "com.peldavex.warx.sqsdk.SQSdkPlugin";


    void Awake()
    {
        FB.Init(OnInitComplete);
    }

   

    /// <summary>
    /// The cases are checked in order: error, then cancelled, then a non-empty RawResult (success),
    /// then anything else. On success the token, user id and expiry come from
    /// AccessToken.CurrentAccessToken rather than from result.
    /// </summary>
    protected void BindHandleResult(ILoginResult result)
    {
        if (result == null)
        {
            Debug.Log("facebook Null Response");
            return;
        }

        StringBuilder sb = new StringBuilder();
        if (!string.IsNullOrEmpty(result.Error))
        {

            sb.Append("{\"code\":0,\"data\":{\"channelId\":\"faceBook\"");
            // Double quotes become single quotes so the text cannot close the JSON "msg" string
            // early.
            string err = result.Error.Replace('"', '\'');
            sb.Append(",\"msg\": \"" + err + "\"}}"); //Error 
        }
        else if (result.Cancelled)
        {
            // A cancelled login reports the SDK's raw response as its message.
            string err =  result.RawResult.Replace('"', '\'');
            sb.Append("{\"code\":0,\"data\":{\"channelId\":\"faceBook\"");
            sb.Append(",\"msg\": \"" + err + "\"}}");

        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            sb.Append("{\"code\":1,\"data\":{\"channelId\":\"faceBook\",\"sign\":");

            sb.Append("\"" + AccessToken.CurrentAccessToken.TokenString.ToString() + "\"");
            sb.Append(",\"msg\":\"\",\"loginAccount\":0,\"userId\":");
            sb.Append("\"" + AccessToken.CurrentAccessToken.UserId + "\",\"expiration_timestamp\":");
            // The expiry DateTime is converted to a DateTimeOffset and then to Unix seconds, and
            // it is written as a quoted string.
            sb.Append("\"" + ((DateTimeOffset)AccessToken.CurrentAccessToken.ExpirationTime).ToUnixTimeSeconds() + "\"");
            sb.Append("}}");
        }
        else
        {
            sb.Append("{\"code\":0,\"data\":{\"channelId\":\"faceBook\"");
            sb.Append(",\"msg\":\"Empty Response\"");
            sb.Append("}}");
        }

        // Login and Bind share this handler, so every pending callback gets the same JSON. The
        // bind callback is served first, and each is cleared so a later result cannot reach it
        // again.
        if (bindCallback != null)
        {
            bindCallback.call(sb.ToString());
            bindCallback = null;
        }

        if (loginCallback != null)
        {
            loginCallback.call(sb.ToString());
            loginCallback = null;
        }
    }

    void OnInitComplete()
    {
       
    }

    public override object GetValueNative(string name)
    {
        // Names not handled here fall back to the base class.
        switch (name)
        {
            case "sdk_value": //sdk 等级
                return 1;

            case "social_type": /// 社交平台账户类型 1 dmm 2 yahoo 3 Facebook 4 google play
                return 3;
        }
        return base.GetValueNative(name);
    }

    public override bool isFuncNative(string name)
    {

        switch (name)
        {
            case "country":
            case "faq":
            case "notice":
            case "change_server":
            case "fcm":
            case "lod":
            case "bind":
                return true;

        }
        return base.isFuncNative(name);
    }

    /// <summary>
    /// Numeric arguments arrive as strings and are parsed with int.Parse. For example, Login("3",
    /// fn) becomes Login(3, fn). Non-numeric text throws FormatException, and a wrong argument type
    /// throws InvalidCastException. Cases that produce a value return it, and the rest fall through
    /// to return null.
    /// </summary>
    public override object TryCallNative(string method, params object[] args)
    {
        switch (method)
        {
            case "AutoLogin":
                AutoLogin((LuaFunction)args[0]);
                break;

            case "Login":               // 登录平台账号
                Login(int.Parse((string)args[0]), (LuaFunction)args[1]);
                break;

            case "Bind":                // 绑定账户
                Bind(int.Parse((string)args[0]), (LuaFunction)args[1]);
                break;
            case "Unbind":              // 解绑定账户
                Unbind(int.Parse((string)args[0]), (LuaFunction)args[1]);
                break;
            case "Pay":
                // Pay expects exactly ten arguments, with the callback last.
                Pay((string)args[0], (string)args[1], (string)args[2], (string)args[3], (string)args[4], (string)args[5], (string)args[6], (string)args[7], (string)args[8], (LuaFunction)args[9]);
                break;

            case "Report":
                TrackEvent((string)args[0], (string)args[1], int.Parse((string)args[2]));
                break;
            case "ReportServerCode":
                ReportServerCode(int.Parse((string)args[0]));
                break;
            case "OpenFAQ":
                OpenFAQ();
                break;
            case "GetFCMToken":
                return GetFCMToken();
            case "FCMSubscribe":
                FCMSubscribe((string)args[0]);
                break;
            case "FCMUnSubscribe":
                FCMUnSubscribe((string)args[0]);
                break;
            case "GetProduects":
                GetProduects((string)args[0], (LuaFunction)args[1]);
                break;
            case "IsLogin":
                // True while the Facebook SDK holds an access token.
                return AccessToken.CurrentAccessToken != null;
            case "LogOut":
                {
                    FB.LogOut();
                    Debug.Log("FB.LogOut()");
                    break;
                }
            default:
                return base.TryCallNative(method, args);
        }

        return null;
    }



    /// <summary>
    /// Forwards msg without clearing the callback. If no Login or AutoLogin has stored a callback,
    /// this throws NullReferenceException.
    /// </summary>
    public void LoginCallback(string msg)
    {
        loginCallback.call(msg);
    }

    public void BindCallback(string msg)
    {
        bindCallback.call(msg);
    }

    public void UnbindCallback(string msg)
    {
        unbindCallback.call(msg);
    }

    public void PayCallback(string msg)
    {
        payCallback.call(msg);
    }

    #region native action

    /// <summary>
    /// Opens no login UI and answers at once from the cached token. Both replies carry code 1, and
    /// the not-logged-in reply is marked by sign 0, userId 0 and its message. The callback stays
    /// stored, so a later BindHandleResult would also call it.
    /// </summary>
    void AutoLogin(LuaFunction loginCallback)
    {
        this.loginCallback = loginCallback;
        if (AccessToken.CurrentAccessToken != null)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{\"code\":1,\"data\":{\"channelId\":\"faceBook\",\"sign\":");

            sb.Append("\"" + AccessToken.CurrentAccessToken.TokenString.ToString() + "\"");
            sb.Append(",\"msg\":\"autoLogin\",\"loginAccount\":0,\"userId\":");
            sb.Append("\"" + AccessToken.CurrentAccessToken.UserId + "\"");
            sb.Append("}}");
            this.loginCallback.call(sb.ToString());
        }
        else
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{\"code\":1,\"data\":{\"channelId\":\"faceBook\",\"sign\":0");
            sb.Append(",\"msg\":\"autoLogin unLogin facebook\",\"loginAccount\": \"0\",\"userId\":0");
            sb.Append("}}");
            this.loginCallback.call(sb.ToString());
        }
    }


    void Login(int channel, LuaFunction loginCallback)
    {
        this.loginCallback = loginCallback;
        // Login and Bind request the same three read permissions and route the result through
        // BindHandleResult.
        var perms = new List<string>() { "public_profile", "email", "user_friends" };
        FB.LogInWithReadPermissions(perms, BindHandleResult);

    }

    void Bind(int channel, LuaFunction bindCallback)
    {
        this.bindCallback = bindCallback;
        var perms = new List<string>() { "public_profile", "email", "user_friends" };
        FB.LogInWithReadPermissions(perms, BindHandleResult);

    }

    void Unbind(int channel, LuaFunction unbindCallback)
    {
        // Only stores the callback. The reply reaches Lua through UnbindCallback.
        this.unbindCallback = unbindCallback;
    }

    void Pay(string productIdentifier, string price, string serverID, string roleID, string roleName, string roleLevel,
        string numOfCoins, string outOrderID, string extendParam, LuaFunction payCallback)
    {

        // Only stores the callback. The reply reaches Lua through PayCallback.
        this.payCallback = payCallback;

    }

    static void TrackEvent(string eventName, string valueName, int value)
    {
    }

    void ReportServerCode(int serverId)
    {

    }

    static void OpenFAQ()
    {

    }

    static string GetFCMToken()
    {
        // Lua's GetFCMToken call therefore receives an empty string.
        return string.Empty;
    }

    static void FCMSubscribe(string topic)
    {
        // Passes the topic name straight to Firebase Messaging.
        FirebaseMessaging.Subscribe(topic);
    }

    static void FCMUnSubscribe(string topic)
    {
        FirebaseMessaging.Unsubscribe(topic);
    }


    void GetProduects(string pros, LuaFunction getCallback)
    {

    }
    #endregion
}
