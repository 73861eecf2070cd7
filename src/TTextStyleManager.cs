using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// One text look, chosen by id: colour or gradient, outline and shadow.
/// </summary>
[System.Serializable]
public class TTextStyle
{
    public int id;
    public TTextColorType colorType;
    public Color color = Color.white;
    public Color gradientTopColor = Color.white;
    public Color gradientBottomColor = Color.white;
    public bool isOutLine;
    public Color outLineColor = Color.black;
    public bool isShadow;
    public Color shadowColor = Color.black;
}

/// <summary>
/// The text styles of the game, looked up by id. The asset in use is instance.
/// </summary>
[CustomLuaClass]
public class TTextStyleManager : ScriptableObject
{
    public static TTextStyleManager instance;

    public List<TTextStyle> styles = new List<TTextStyle>();

    /// <summary>
    /// Gives target the look of style styleId and records the id in target.fontStyleID. With no
    /// instance, or no style of that id, only the id is recorded.
    /// </summary>
    public static void SetStyle(int styleId, TText target)
    {
        target.fontStyleID = styleId;
        if (instance == null)
            return;
        TTextStyle style = instance.styles.Find(s => s.id == styleId);
        if (style == null)
            return;
        target.colorType = style.colorType;
        target.color = style.color;
        target.gradientTopColor = style.gradientTopColor;
        target.gradientBottomColor = style.gradientBottomColor;
        target.isOutLine = style.isOutLine;
        target.outLineColor = style.outLineColor;
        target.isShadow = style.isShadow;
        target.shadowColor = style.shadowColor;
    }
}
