using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SLua;

public enum TTextColorType
{
    Normal = 0,
    Gradient = 1,
}

/// <summary>
/// Text with mesh effects: a vertical gradient, underline and strike line, outline and shadow, and
/// a tail cut that ends text too long for the rect with "...". The text can come from a language
/// key through getValueFunc, and its look from a TTextStyleManager style (fontStyleID).
/// </summary>
[CustomLuaClass]
public class TText : Text
{
    const string TailMark = "...";

    /// <summary>
    /// Set from Lua: called with languageKey, returns the text in the current language.
    /// </summary>
    public static LuaFunction getValueFunc;

    [SerializeField]
    TTextColorType _colorType = TTextColorType.Normal;
    [SerializeField]
    bool _isUnderLine;
    [SerializeField]
    bool _isStrickLine;
    [SerializeField]
    Color _strickLineColor = Color.black;
    [SerializeField]
    bool _isTailCut;
    [SerializeField]
    bool _isWrapTailCut;
    [SerializeField]
    bool _isShadow;
    [SerializeField]
    Vector2 _shadowDistance = new Vector2(1f, -1f);
    [SerializeField]
    Color _shadowColor = Color.black;
    [SerializeField]
    bool _isOutLine;
    [SerializeField]
    Vector2 _outLineDistance = new Vector2(1f, -1f);
    [SerializeField]
    Color _outLineColor = Color.black;
    [SerializeField]
    Color _gradientTopColor = Color.white;
    [SerializeField]
    Color _gradientBottomColor = Color.white;

    public bool isUseMultiLanguage;
    public string languageKey;
    public int colorStyleID;
    /// <summary>
    /// The TTextStyleManager style last applied (SetStyle records it here).
    /// </summary>
    public int fontStyleID;

    // Every setter marks the mesh for a rebuild, even with an unchanged value.
    public TTextColorType colorType
    {
        get { return _colorType; }
        set { _colorType = value; SetVerticesDirty(); }
    }

    public bool isUnderLine
    {
        get { return _isUnderLine; }
        set { _isUnderLine = value; SetVerticesDirty(); }
    }

    public bool isStrickLine
    {
        get { return _isStrickLine; }
        set { _isStrickLine = value; SetVerticesDirty(); }
    }

    public Color strickLineColor
    {
        get { return _strickLineColor; }
        set { _strickLineColor = value; SetVerticesDirty(); }
    }

    /// <summary>
    /// Single line: text wider than the rect is cut and ends with "...".
    /// </summary>
    public bool isTailCut
    {
        get { return _isTailCut; }
        set { _isTailCut = value; SetVerticesDirty(); }
    }

    /// <summary>
    /// Wrapped: text taller than the rect is cut and ends with "...". Wins over isTailCut.
    /// </summary>
    public bool isWrapTailCut
    {
        get { return _isWrapTailCut; }
        set { _isWrapTailCut = value; SetVerticesDirty(); }
    }

    public bool isShadow
    {
        get { return _isShadow; }
        set { _isShadow = value; SetVerticesDirty(); }
    }

    public Vector2 shadowDistance
    {
        get { return _shadowDistance; }
        set { _shadowDistance = value; SetVerticesDirty(); }
    }

    public Color shadowColor
    {
        get { return _shadowColor; }
        set { _shadowColor = value; SetVerticesDirty(); }
    }

    public bool isOutLine
    {
        get { return _isOutLine; }
        set { _isOutLine = value; SetVerticesDirty(); }
    }

    public Vector2 outLineDistance
    {
        get { return _outLineDistance; }
        set { _outLineDistance = value; SetVerticesDirty(); }
    }

    public Color outLineColor
    {
        get { return _outLineColor; }
        set { _outLineColor = value; SetVerticesDirty(); }
    }

    public Color gradientTopColor
    {
        get { return _gradientTopColor; }
        set { _gradientTopColor = value; SetVerticesDirty(); }
    }

    public Color gradientBottomColor
    {
        get { return _gradientBottomColor; }
        set { _gradientBottomColor = value; SetVerticesDirty(); }
    }

    protected override void Start()
    {
        base.Start();
        SetLocalLanguage();
    }

    /// <summary>
    /// Replaces the text with getValueFunc(languageKey). Does nothing unless isUseMultiLanguage is
    /// set, languageKey is given and getValueFunc is set.
    /// </summary>
    public void SetLocalLanguage()
    {
        if (!isUseMultiLanguage || string.IsNullOrEmpty(languageKey))
            return;
        if (getValueFunc == null)
        {
            Debug.LogWarning("TText: getValueFunc is not set, " + languageKey + " stays untranslated");
            return;
        }
        text = (string)getValueFunc.call(languageKey);
    }

    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        // The cut text is only drawn; text and the preferred sizes keep the whole string.
        string whole = m_Text;
        if (_isTailCut || _isWrapTailCut)
            m_Text = CutTail(whole);
        base.OnPopulateMesh(toFill);
        m_Text = whole;

        if (_colorType == TTextColorType.Gradient)
            TEffectUtils.ApplyGradientColor(gameObject, toFill, _gradientTopColor, _gradientBottomColor);
        if (_isUnderLine || _isStrickLine)
        {
            // The rows are measured once, so the second line does not count the first as text.
            List<Rect> rows = GetRows(toFill);
            float thickness = Mathf.Max(1f, fontSize / 12f);
            if (_isUnderLine)
                ApplyLine(toFill, rows, 0f, color, thickness);
            if (_isStrickLine)
                ApplyLine(toFill, rows, 0.5f, _strickLineColor, thickness);
        }
        if (_isOutLine)
            TEffectUtils.ApplyOutLine(gameObject, toFill, _outLineColor, _outLineDistance.x, _outLineDistance.y);
        if (_isShadow)
            TEffectUtils.ApplyShadow(gameObject, toFill, _shadowColor, _shadowDistance.x, _shadowDistance.y);
    }

    /// <summary>
    /// Adds a bar of the given thickness under every row of glyphs in vh, spanning the row, at pos
    /// of the row's height up from its bottom (0 underline, 0.5 strike line).
    /// </summary>
    public void ApplyLine(VertexHelper vh, float pos, Color lineColor, float thickness)
    {
        ApplyLine(vh, GetRows(vh), pos, lineColor, thickness);
    }

    void ApplyLine(VertexHelper vh, List<Rect> rows, float pos, Color lineColor, float thickness)
    {
        List<UIVertex> bars = new List<UIVertex>();
        for (int i = 0; i < rows.Count; i++)
        {
            Rect row = rows[i];
            float y = row.yMin + row.height * pos;
            UIVertex bl = UIVertex.simpleVert;
            bl.color = lineColor;
            UIVertex tl = bl;
            UIVertex tr = bl;
            UIVertex br = bl;
            bl.position = new Vector3(row.xMin, y, 0f);
            tl.position = new Vector3(row.xMin, y + thickness, 0f);
            tr.position = new Vector3(row.xMax, y + thickness, 0f);
            br.position = new Vector3(row.xMax, y, 0f);
            bars.Add(bl);
            bars.Add(tl);
            bars.Add(tr);
            bars.Add(tr);
            bars.Add(br);
            bars.Add(bl);
        }
        vh.AddUIVertexTriangleStream(bars);
    }

    // Each glyph is a quad of two triangles (six stream vertices). A glyph whose middle lies
    // within a row's height joins that row; otherwise it starts a new row.
    static List<Rect> GetRows(VertexHelper vh)
    {
        List<UIVertex> stream = new List<UIVertex>();
        vh.GetUIVertexStream(stream);
        List<Rect> rows = new List<Rect>();
        for (int i = 0; i + 6 <= stream.Count; i += 6)
        {
            Rect glyph = TEffectUtils.GetRect(stream.GetRange(i, 6));
            float middle = glyph.y + glyph.height / 2f;
            int r = 0;
            while (r < rows.Count && (middle < rows[r].yMin || middle > rows[r].yMax))
                r++;
            if (r == rows.Count)
            {
                rows.Add(glyph);
            }
            else
            {
                Rect row = rows[r];
                float xMin = Mathf.Min(row.xMin, glyph.xMin);
                float yMin = Mathf.Min(row.yMin, glyph.yMin);
                rows[r] = new Rect(xMin, yMin, Mathf.Max(row.xMax, glyph.xMax) - xMin, Mathf.Max(row.yMax, glyph.yMax) - yMin);
            }
        }
        return rows;
    }

    // The longest head of str that fits with "..." after it, or str itself when it fits whole.
    string CutTail(string str)
    {
        if (string.IsNullOrEmpty(str) || Fits(str))
            return str;
        for (int n = str.Length - 1; n > 0; n--)
        {
            string cut = str.Substring(0, n) + TailMark;
            if (Fits(cut))
                return cut;
        }
        return TailMark;
    }

    bool Fits(string str)
    {
        Rect r = rectTransform.rect;
        TextGenerationSettings settings;
        if (_isWrapTailCut)
        {
            settings = GetGenerationSettings(new Vector2(r.width, 0f));
            settings.horizontalOverflow = HorizontalWrapMode.Wrap;
            return cachedTextGeneratorForLayout.GetPreferredHeight(str, settings) / pixelsPerUnit <= r.height;
        }
        settings = GetGenerationSettings(Vector2.zero);
        settings.horizontalOverflow = HorizontalWrapMode.Overflow;
        return cachedTextGeneratorForLayout.GetPreferredWidth(str, settings) / pixelsPerUnit <= r.width;
    }
}
