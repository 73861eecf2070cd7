using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using SLua;

/// <summary>
/// Text that shows pictures inline. richText holds the text with picture marks, &lt;pic=name&gt;;
/// the Text shows it with each mark turned into a quad of the font's size (DecodePic), where the
/// picture of that name is drawn. Setting text sets richText.
/// </summary>
[CustomLuaClass]
public class RichText : Text
{
    static readonly Regex picMark = new Regex("<pic=([^>]+)>");

    string _richText = string.Empty;

    public virtual string richText
    {
        get { return _richText; }
        set
        {
            _richText = value ?? string.Empty;
            base.text = DecodePic(_richText);
        }
    }

    public override string text
    {
        get { return base.text; }
        set { richText = value; }
    }

    /// <summary>
    /// The text with every &lt;pic=name&gt; replaced by a quad tag of the font's size.
    /// </summary>
    protected string DecodePic(string str)
    {
        if (string.IsNullOrEmpty(str))
            return str;
        return picMark.Replace(str, "<quad name=$1 size=" + fontSize + " width=1 />");
    }
}
