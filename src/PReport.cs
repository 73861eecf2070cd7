/*
 * Keeps a queue of analytics events, writes each one to its own JSON file before sending, and
 * uploads them one at a time as signed form posts. TrackEvent stamps the event and hands it to
 * UploadEvent, which starts sending only when no request is in flight. onComplete deletes that
 * event's file and sends the next. When the in-memory queue is empty, trackEvent reloads every
 * file still in the cache directory, so events whose upload never completed are sent again,
 * including those from earlier runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Hugula.Cryptograph;
using Hugula.Loader;
using Hugula.Utils;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class PReport
{

    /// <summary>
    /// Sent as a plain form field; appkey below is not sent and only prefixes the signed string.
    /// </summary>
    private static readonly string appid = "YOUR_APP_ID";
    private static readonly string appkey = "YOUR_APP_KEY";
    private static string UploadUrl = "http://stats.example/api/stat/prelogin";
    private static string fullPath;
    private static string client_id = "war";
    /// <summary>
    /// True from Upload until onComplete or onEnd, keeping at most one request in flight.
    /// </summary>
    private static bool isTrackEventing = false;

    static Queue<EventInfo> upEvents = new Queue<EventInfo>();

    /// <summary>
    /// Serializable with public fields so JsonUtility can write it to the cache file and read it
    /// back.
    /// </summary>
    [Serializable]
    class EventInfo
    {
        public string event_id;

        public int event_index;

        public string event_info;

        public string ext_info;

        /// <summary>
        /// Taken when the event is tracked, not when it is sent, so a cached event keeps its time.
        /// Together with event_id it also names the cache file, so two events with the same id and
        /// timestamp share one file.
        /// </summary>
        public string timestamp;
    }

    public static void Init()
    {
        // INIT is the only event id that trackEvent enriches with device, network and locale
        // fields.
        TrackEvent("INIT", 0);
    }

    public static void TrackEvent(string event_id, int event_index)
    {
        TrackEvent(event_id, event_index, string.Empty);
    }

    public static void TrackEvent(string event_id, int event_index, string event_info)
    {
        TrackEvent(event_id, event_index, event_info, string.Empty);
    }

    public static void TrackEvent(string event_id, int event_index, string event_info, string ext_info)
    {
        UploadEvent(new EventInfo()
        {
            event_id = event_id,
            event_index = event_index,
            event_info = event_info,
            ext_info = ext_info,
            timestamp = CUtils.ConvertDateTimeInt(DateTime.Now).ToString(),
        });
    }

    static void UploadEvent(EventInfo eventInfo)
    {
        // Saving before sending means an event survives a restart until onComplete deletes its
        // file.
        upEvents.Enqueue(eventInfo);
        SaveObject(eventInfo);
        if (!isTrackEventing)
            trackEvent();
    }

    static void trackEvent()
    {
        EventInfo eventInfo = null;
        // Disk is read only when memory holds nothing; reading it otherwise would queue events
        // that are already in memory a second time.
        if (upEvents.Count == 0)
            ReadCache();
        if (upEvents.Count > 0)
            eventInfo = upEvents.Dequeue();

        // With nothing to send, the busy flag stays false and the chain stops until the next
        // TrackEvent.
        if (eventInfo == null) return;

        string timestamp = CUtils.ConvertDateTimeInt(DateTime.Now).ToString();
        CRequest v_request = CRequest.Get();
        WWWForm form = new WWWForm();

        List<KeyValuePair<string, string>> parms = new List<KeyValuePair<string, string>>();
        parms.Add(new KeyValuePair<string, string>("open_udid", GetOpenUdid()));
        parms.Add(new KeyValuePair<string, string>("event_id", eventInfo.event_id));
        parms.Add(new KeyValuePair<string, string>("client_id", client_id));
        parms.Add(new KeyValuePair<string, string>("client_ver", GetClientVer()));
        parms.Add(new KeyValuePair<string, string>("timestamp", eventInfo.timestamp));
        parms.Add(new KeyValuePair<string, string>("appid", appid));
        parms.Add(new KeyValuePair<string, string>("event_sn", eventInfo.event_index.ToString()));
        parms.Add(new KeyValuePair<string, string>("ext_info", eventInfo.ext_info));
        parms.Add(new KeyValuePair<string, string>("event_info", eventInfo.event_info));
        parms.Add(new KeyValuePair<string, string>("os_type", GetOsType()));
        if (eventInfo.event_id == "INIT")
        {
            parms.Add(new KeyValuePair<string, string>("device_info", GetDeviceInfo()));
            parms.Add(new KeyValuePair<string, string>("os", GetOs()));
            parms.Add(new KeyValuePair<string, string>("network", GetNetWorkState()));
            parms.Add(new KeyValuePair<string, string>("mac", GetMacAddress()));
            parms.Add(new KeyValuePair<string, string>("udid", GetUdid()));
            parms.Add(new KeyValuePair<string, string>("language", GetLanguage()));
            parms.Add(new KeyValuePair<string, string>("locale", GetLocale()));
        }

        // 校验 固定为appkey + value(排序)
        foreach (KeyValuePair<string, string> v in parms)
        {
            // event_sn goes through AddField's int overload; the value came from int.ToString, so
            // the parse round-trips.
            if (v.Key == "event_sn")
            {
                form.AddField(v.Key, int.Parse(v.Value));
            }
            else
            {
                form.AddField(v.Key, v.Value);
            }
        }
        // The form is already filled in insertion order, and CreateSign then sorts parms in place.
        // sig is the MD5 of appkey followed by the values ordered by key, e.g. appid "7" and
        // event_id "INIT" give appkey + "7" + "INIT". A null value, such as a missing device id,
        // adds nothing to the string.
        form.AddField("sig", CreateSign(parms));
        Upload(form, eventInfo);
    }

    static void onComplete(CRequest req)
    {
        // Cleared first because trackEvent calls Upload, which sets the flag again for the next
        // event.
        isTrackEventing = false;
        EventInfo eventInfo = req.userData as EventInfo;
        DeleteSerObject(eventInfo);
        trackEvent();
    }

    static void onEnd(CRequest req)
    {
        // Only clears the flag; it neither deletes a file nor sends on, so the chain resumes at
        // the next TrackEvent.
        isTrackEventing = false;
    }

    static void Upload(WWWForm form, EventInfo eventInfo)
    {
        isTrackEventing = true;
        CRequest v_request = CRequest.Get();
        // userData carries the event so onComplete can find and delete its cache file.
        v_request.userData = eventInfo;
        v_request.head = form;
        v_request.OnComplete = onComplete;
        v_request.OnEnd = onEnd;
        v_request.vUrl = UploadUrl;
        ResourcesLoader.UnityWebRequest(v_request);
    }

    static string CreateSign(List<KeyValuePair<string, string>> dic)
    {
        // string.CompareTo orders keys by the current culture, not ordinally.
        dic.Sort(delegate (KeyValuePair<string, string> s1, KeyValuePair<string, string> s2)
        {
            return s1.Key.CompareTo(s2.Key);
        });

        StringBuilder sb = new StringBuilder();
        sb.Append(appkey);
        foreach (KeyValuePair<string, string> v in dic)
        {
            sb.Append(v.Value);
        }
        return CryptographHelper.Md5BytesTo32(LuaHelper.GetBytes(sb.ToString()));
    }

    static string getCachePath()
    {
        if (fullPath == null)
        {
            // The directory name is the MD5 of a fixed string; it is built and created once per
            // process.
            fullPath = CUtils.PathCombine(CUtils.GetRealPersistentDataPath(), CryptographHelper.Md5String("PReport"));
            if (!Directory.Exists(fullPath))
            {
                Directory.CreateDirectory(fullPath);
            }
        }
        return fullPath;
    }

    static void SaveObject(EventInfo eventinfo)
    {
        string path = CUtils.PathCombine(getCachePath(), CryptographHelper.Md5String(eventinfo.event_id + eventinfo.timestamp));
        // FileMode.Create overwrites an existing file of the same name.
        using (Stream stream = new FileStream(path, FileMode.Create))
        using (StreamWriter writer = new StreamWriter(stream))
        {
            writer.Write(JsonUtility.ToJson(eventinfo));
        }
    }

    //read cache
    static void ReadCache()
    {
        // Files are queued in the order GetFiles returns them, not by timestamp.
        string[] files = Directory.GetFiles(getCachePath());
        foreach (string file in files)
        {
            // ReadObject returns null for a file it could not parse and deletes that file, so it
            // is not retried.
            EventInfo eventInfo0 = ReadObject(file);
            if (eventInfo0 != null)
                upEvents.Enqueue(eventInfo0);
        }
    }

    static EventInfo ReadObject(string fileName)
    {
        if (File.Exists(fileName)) //有存储数据  
        {
            using (Stream stream = File.Open(fileName, FileMode.Open))
            {
                try
                {
                    StreamReader reader = new StreamReader(stream);
                    return JsonUtility.FromJson<EventInfo>(reader.ReadToEnd());
                }
                catch (Exception)
                {
                    // The handle is released before File.Delete removes the file.
                    stream.Close();
                    File.Delete(fileName);
                }
            }
        }
        return null;
    }

    static void DeleteSerObject(EventInfo eventinfo)
    {
        string path = CUtils.PathCombine(getCachePath(), CryptographHelper.Md5String(eventinfo.event_id + eventinfo.timestamp));
        if (File.Exists(path)) //有存储数据  
        {
            File.Delete(path);
        }
    }

    //Request Data
    static string GetOpenUdid()
    {
        return (string)NativeExtension.TryCall("GetDeviceId");
    }

    static string GetClientVer()
    {
        return Application.version;
    }

    static string GetDeviceInfo()
    {
        return SystemInfo.deviceModel;
    }

    static string GetOs()
    {
        return SystemInfo.operatingSystem;
    }

    static string GetNetWorkState()
    {
        // The three reachability states map to the codes NONE, WIFI and MONET.
        if (Application.internetReachability == NetworkReachability.NotReachable) { return "NONE"; }
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) { return "WIFI"; }
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) { return "MONET"; }
        return Application.internetReachability.ToString();
    }

    static string GetMacAddress()
    {
        return (string)NativeExtension.TryCall("GetMacByNetworkInterface");
    }

    //获取ID IDFA > Imei > DeviceId
    static string GetUdid()
    {
        // A null result falls through to the next lookup; if all three return null, null is sent.
        string value = (string)NativeExtension.TryCall("GetIDFA");
        if (value != null) { return value; }
        value = (string)NativeExtension.TryCall("GetImei");
        if (value != null) { return value; }
        return (string)NativeExtension.TryCall("GetDeviceId");
    }

    static string GetLanguage()
    {
        // A missing language becomes an empty string rather than null.
        string value = (string)NativeExtension.TryCall("GetLanguage");
        if (value != null) { return value; }
        return string.Empty;
    }

    static string GetLocale()
    {
        string value = (string)NativeExtension.TryCall("GetLocale");
        if (value != null) { return value; }
        return string.Empty;
    }

    static string GetOsType()
    {
        // Reported as android whatever the platform.
        return "android";
    }

}
