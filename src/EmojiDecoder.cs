using System.Text;
using SLua;

/// <summary>
/// Turns emoji typed by the player into picture marks that RichText shows: each emoji becomes
/// &lt;pic=emoji_hex&gt;, hex being its code point in lower case (U+1F600 gives emoji_1f600).
/// Emoji are the code points above U+FFFF and the symbols U+2600 to U+27BF; the variation
/// selector U+FE0F after them is dropped.
/// </summary>
[CustomLuaClass]
public class EmojiDecoder
{
    public static readonly EmojiDecoder instance = new EmojiDecoder();

    EmojiDecoder()
    {
    }

    public string EncodeEmoji(string str)
    {
        if (string.IsNullOrEmpty(str))
            return str;
        StringBuilder sb = new StringBuilder(str.Length);
        for (int i = 0; i < str.Length; i++)
        {
            int code = str[i];
            if (char.IsSurrogatePair(str, i))
            {
                code = char.ConvertToUtf32(str[i], str[i + 1]);
                i++;
            }
            if (code == 0xFE0F)
                continue;
            if (code > 0xFFFF || (code >= 0x2600 && code <= 0x27BF))
                sb.Append("<pic=emoji_").Append(code.ToString("x")).Append('>');
            else
                sb.Append((char)code);
        }
        return sb.ToString();
    }
}
