/*
 * On Start, looks up key through the static Lua function and sets the result as the sprite name of
 * this object's ImageExtension. If the function or the key is missing, it only logs a warning.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class Localization : MonoBehaviour {
    public string key;

    ImageExtension image;
    public static LuaFunction fnGetvalue;

    // Use this for initialization
    void Start () {
        OnLocalize();
    }
	
    void OnLocalize()
    {
        if (null == Localization.fnGetvalue)
        {
            Debug.LogWarning("null fnGetvaluetion on getting Language!");
            return;
        }
        image = GetComponent<ImageExtension>();

        if (string.IsNullOrEmpty(key))
        {
            Debug.LogWarning(name + "has not fill an Element key!");
            return;
        }
        if (null != image)
        {
            // The cast requires the Lua function to return a string for this key.
            image.spriteName = (string)Localization.fnGetvalue.call(key);
        }
    }
}
