/*
 * Base MonoBehaviour for the native bridge. It supplies fallback lookups that return null or false
 * for names it does not know, a managed MAC-address lookup and a sequence of SDK initializations.
 * It also holds a locked action queue that other threads fill and Update drains on Unity's main
 * thread. Subclasses override TryCallNative and the other lookups and defer to these versions for
 * names they do not handle.
 */
using System.Net.NetworkInformation;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[SLua.CustomLuaClassAttribute]
public class NativeExtensionBase : MonoBehaviour
{
    protected const int FUNC_TYPE0 = 0;
    protected const int FUNC_TYPE1 = 1;
    protected const int FUNC_TYPE2 = 2;

    protected const int TYPE_DEFAULT = -1;
    protected const int TYPE_DEVICE = 0;
    protected const int TYPE_PHONE = 1;
    protected const int TYPE_PLATFORM = 2;
    protected const int TYPE_SOCIAL_FACEBOOK = 3;
    protected const int TYPE_SOCIAL_GOOGLE = 4;
    protected const int TYPE_SOCIAL_WECHAT = 5;
    protected const int TYPE_SOCIAL_QQ = 6;

    protected const int TYPE_SOCIAL_37_OVERSEA = 9;
    protected const int TYPE_SOCIAL_37 = 10;
    protected const int TYPE_SOCIAL_37_GAMEROOM = 11;

    protected const int TYPE_SOCIAL_MUZHI = 12;


    public virtual object IsFunc(string funcName)
    {
        return false;
    }

#region 原生扩展
    public virtual object TryCallNative(string method, params System.Object[] args)
    {
        switch (method)
        {
            case "GetMacByNetworkInterface":
                return GetMacByNetworkInterface();
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns fixed boxed ints, 0 for "sdk_value" and -1 for "sdk_name", and null for any other
    /// name.
    /// </summary>
    public virtual object GetValueNative(string name)
    {
        switch (name)
        {
            case "sdk_value":
                return 0;
            case "sdk_name":
                return -1;
            default:
                return null;
        }
    }

    public virtual bool isFuncNative(string name)
    {
        return false;
    }

    /// <summary>
    /// Takes the first adapter in enumeration order and returns its address as PhysicalAddress
    /// formats it, hex digits with no separators. It returns "NULL" if there are no adapters or if
    /// enumeration throws.
    /// </summary>
    public string GetMacByNetworkInterface()
    {
        string mac = "NULL";
        NetworkInterface[] adapters = null;
        try
        {
            adapters = NetworkInterface.GetAllNetworkInterfaces();
            if (adapters.Length > 0)
            {
                return mac = adapters[0].GetPhysicalAddress().ToString();
            }
        }
        catch (System.Exception)
        {
            return mac;
        }
        return mac;
    }

    #endregion

    /// <summary>
    /// Initializes the helpers in this order. An exception from one helper stops those that follow.
    /// </summary>
    public void InitSDKS()
    {
        BuglyHelper.Init();
        JPushManager.instance.Init();
        AdjustHelper.instance.Init();

        PReport.Init();
        MsdkDnsHelper.Init();
    }
    
#region 队列通信模型
    Queue<System.Action> actionQueue;
    
    void Start()
    {
        actionQueue = new Queue<System.Action>();
    }
    
    /// <summary>
    /// The lock is needed because Java callbacks may enqueue from a thread other than the one that
    /// runs Update.
    /// </summary>
    protected void addCallbackFunc(System.Action action)
    {
        lock (actionQueue)
        {
            actionQueue.Enqueue(action);
        }
    }


    /// <summary>
    /// Drains the whole queue each frame, including actions added while draining. Each action runs
    /// outside the lock, so it can enqueue further work without blocking. An action that throws
    /// leaves the rest of the queue for the next frame.
    /// </summary>
    void Update()
    {
        while (actionQueue.Count > 0)
        {
            System.Action action;
            lock (actionQueue)
            {
                action = actionQueue.Dequeue();
            }
            action();
        }
    }

#endregion
}
