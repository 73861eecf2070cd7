/*
 * Sets up an Android DNS resolver through JNI and plugs it into the loader's HTTP DNS hook. Init
 * walks from the Unity activity to its application context, then initialises the resolver
 * singleton and a user-action tracker with that context. As its last step it assigns GetHttpDnsIP
 * to Hugula.Loader.HttpDns.GetHttpDsnIp. GetHttpDnsIP then asks the stored resolver for an address
 * and always answers through onComplete, falling back to the original host name.
 */
using UnityEngine;
using System;

public class MsdkDnsHelper
{
    /// <summary>
    /// Resolver singleton stored by Init and read by every GetHttpDnsIP call, so lookups need Init
    /// to have got this far.
    /// </summary>
    private static AndroidJavaObject m_dnsJo;

    private static AndroidJavaClass sGSDKPlatformClass;

    public static void Init()
    {
        AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null == jc1)
        {
            return;
        }
        AndroidJavaObject currentActivity = jc1.GetStatic<AndroidJavaObject>("currentActivity");
        if (null == currentActivity)
        {
            return;
        }
        // The application context, not the activity, is handed to both Java init calls below.
        AndroidJavaObject appcontext = currentActivity.Call<AndroidJavaObject>("getApplicationContext");

        AndroidJavaObject javaMsdkDnsResolver = new AndroidJavaObject("com.tencent.msdk.dns.MSDKDnsResolver");
        Debug.Log(" WGGetHostByName ==========="+ javaMsdkDnsResolver);
        if (null == javaMsdkDnsResolver)
        {
            return;
        }

        m_dnsJo = javaMsdkDnsResolver.CallStatic<AndroidJavaObject>("getInstance");
        Debug.Log(" WGGetHostByName ===========" + m_dnsJo);
        if (null == m_dnsJo)
        {
            return;
        }

        m_dnsJo.Call("init", new object[] { appcontext });

        AndroidJavaObject javaUserAction = new AndroidJavaObject("com.tencent.beacon.event.UserAction");
        if (null == javaUserAction)
        {
            return;
        }

        javaUserAction.CallStatic("initUserAction", new object[] { appcontext });

        // Installed last, so any early return above leaves the loader's hook as it was.
        Hugula.Loader.HttpDns.GetHttpDsnIp = GetHttpDnsIP;
    }

    public static void GetHttpDnsIP(string strUrl, Action<string,string> onComplete)
    {
        string v_url = m_dnsJo.Call<string>("getAddrByName", strUrl);
        Debug.LogFormat("httpdns={0},{1}", v_url,strUrl);
        // A null or empty answer means no address; the host string itself is passed back so the
        // caller can still connect by name.
        if (!String.IsNullOrEmpty(v_url))
        {
            // Several addresses come back separated by ';' and only the first is used, e.g. "a;b"
            // yields "a".
            string[] v_group = v_url.Split(';');

            v_url = v_group[0];
            onComplete(strUrl, v_url);
        }
        else
        {
            onComplete(strUrl, strUrl);
        }
    }
}
