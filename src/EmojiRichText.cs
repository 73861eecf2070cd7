/*
 * EmojiInputRichText keeps the raw input string in ltext and hands an emoji-encoded form to the
 * RichText base. EmojiRichText adds measuring helpers that run text through the layout text
 * generator and convert the result to logical units.
 */
using UnityEngine;
using SLua;

/// <summary>
/// Text字字符串输入框
/// </summary>
public class EmojiInputRichText : EmojiRichText
{

    public string ltext = string.Empty;

    public override string richText
    {
        get
        {
            return base.richText;
        }
        set
        {
            // ltext keeps the raw value, while the base property receives the encoded form.
            ltext = value;
            base.richText = EmojiDecoder.instance.EncodeEmoji(value);
        }
    }

    public override string text
    {
        get
        {
            return base.text;
        }

        set
        {
            // Setting text goes through richText first, which updates ltext and the encoded form,
            // and only then passes the raw value to base.text.
            richText = value;
            base.text = value;
        }
    }
}

/// <summary>
/// 带有表情解析，可以显示普通文本的输入，scrollrect layoutElement 会失效，建议使用 decoder 接口九宫识别
/// </summary>
[CustomLuaClass]
public class EmojiRichText : RichText
{
    //返回逻辑尺寸
    public float GetTextHeight(string text)
    {
        // Measures at the rect's current width with no height limit. Dividing by pixelsPerUnit
        // turns generator pixels into logical units.
        TextGenerationSettings settings = GetGenerationSettings(new Vector2(this.rectTransform.rect.size.x, 0.0f));
        return cachedTextGeneratorForLayout.GetPreferredHeight(text, settings) / pixelsPerUnit;
    }

     /// <summary>
    /// 返回当前文字的大小
    /// </summary>
    /// <param name="text">Text.</param>
    /// <param name="maxWidth">Max width.最大宽度</param>
    /// <param name="minHeight">Min height.最小高度 </param>
    public  Vector2 GetTextSize(string text,float maxWidth,float minHeight){
        // Both measurements below use the string after DecodePic.
        text = DecodePic(text);
        // First pass: zero extents with horizontal overflow give the width of the text laid out
        // unwrapped.
        TextGenerationSettings settings = base.GetGenerationSettings(Vector2.zero);
        settings.horizontalOverflow = HorizontalWrapMode.Overflow;
        settings.verticalOverflow = VerticalWrapMode.Truncate;
        float width = cachedTextGeneratorForLayout.GetPreferredWidth(text, settings) / this.pixelsPerUnit;

        // Second pass: wraps at maxWidth to get the height of the wrapped lines.
        settings = base.GetGenerationSettings(new Vector2(maxWidth, 0.0f));
        settings.horizontalOverflow = HorizontalWrapMode.Wrap;
        settings.verticalOverflow = VerticalWrapMode.Overflow;
        float height = cachedTextGeneratorForLayout.GetPreferredHeight(text, settings) / this.pixelsPerUnit;
        height = Mathf.Max(height, minHeight);
        // For example, an unwrapped width of 300 with maxWidth 200 returns width 200, and the
        // height is at least minHeight.
        width = Mathf.Min(width, maxWidth);
        height = Mathf.Max(height, minHeight);
        return  new Vector2(width, height);
    }
}
