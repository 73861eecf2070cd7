using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Downloads images for ImageExtension (sprite names that are URLs). The loader lives on its own
/// object, made on first use and kept across scenes.
/// </summary>
public class WebImageLoader : MonoBehaviour
{
    static WebImageLoader _instance;

    public static WebImageLoader instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("WebImageLoader");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<WebImageLoader>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Calls onLoaded with the image at url once it has arrived. A failed download is logged and
    /// onLoaded is not called.
    /// </summary>
    public void LoadImage(string url, Action<Texture2D> onLoaded)
    {
        StartCoroutine(Load(url, onLoaded));
    }

    IEnumerator Load(string url, Action<Texture2D> onLoaded)
    {
        WWW www = new WWW(url);
        yield return www;
        Texture2D tex = new Texture2D(2, 2);
        if (!string.IsNullOrEmpty(www.error) || !tex.LoadImage(www.bytes))
        {
            Debug.LogError("WebImageLoader: failed to load " + url + " " + www.error);
            yield break;
        }
        onLoaded(tex);
    }
}
