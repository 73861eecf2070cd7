/*
 * Keeps a static key-to-RectTransform registry so that guide logic can find UI elements by name.
 * Each enabled instance registers under guideName, which defaults to the GameObject's name. A
 * duplicate name gets a numeric suffix, unless forceSingle is set, in which case the newest object
 * replaces the entry. On disable, the entry is removed only if it still points at this object.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;
[CustomLuaClass]
public class GuideHelper : MonoBehaviour
{
    public string guideName;
	public bool forceSingle = false;
    /// <summary>
    /// The registry is shared by every instance and created on first use.
    /// </summary>
    private static Dictionary<string, RectTransform> dicBtns;
    public string selfkey;
	void Awake()
	{
        if(string.IsNullOrEmpty(guideName))
        {
            guideName = name;
        }
	}
    void OnEnable()
    {
        RegisterSelf();
    }
    void OnDisable()
    {
        UnRegisterSelf();
    }
    public void RegisterSelf()
    {
        if(null == dicBtns)
        {
            dicBtns = new Dictionary<string, RectTransform>();
        }
        string key = guideName;
        if (dicBtns.ContainsKey(key) && !forceSingle)
        {
            int i = 1;
            // Example: if "Btn" is taken, the key becomes "Btn1", then "Btn2" if that is also
            // taken.
            string newKey = key + i;
            while (dicBtns.ContainsKey(newKey))
            {
                i++;
                newKey = key + i;
            }
            key = newKey;
        }
        // selfkey is set even when this object is not a RectTransform and so registers nothing;
        // UnRegisterSelf's Find check then leaves the entry alone.
        selfkey = key;
        RectTransform rt = transform as RectTransform;
        if (null != rt)
        {
            if (!dicBtns.ContainsKey(key))
            {
                dicBtns.Add(key, rt);
            }
            else if (forceSingle)
            {
                dicBtns[key] = rt;
            }
        }
    }
    public void AddKey(string key, RectTransform newRectTrans)
    {
        if (null == dicBtns)
        {
            dicBtns = new Dictionary<string, RectTransform>();
        }
        RectTransform oldRT = null;
        // The key is either replaced or added, so AddKey overwrites whatever another object had
        // registered under it.
        if (dicBtns.TryGetValue(key, out oldRT))
        {
            dicBtns[key] = newRectTrans;
        }
        else
        {
            dicBtns.Add(key, newRectTrans);
        }
    }

    public static void RemoveKey(string key)
    {
        if (null == dicBtns)
        {
            return;
        }

        dicBtns.Remove(key);
    }

    void UnRegisterSelf()
    {
        // A key that a newer object took over (forceSingle) stays with that object.
        if (!string.IsNullOrEmpty(selfkey) && Find(selfkey) == transform)
        {
            dicBtns.Remove(selfkey);
        }
    }
    public static RectTransform Find(string _name)
    {
        if (null == dicBtns)
        {
            return null;
        }
        RectTransform rt;
        dicBtns.TryGetValue(_name, out rt);
        return rt;
    }
}
