/*
 * BitmapText is a Text that draws from a BitmapTextFont. The font is copied from it in Awake or by
 * SetBitmapFont, and the texture of the font's atlas sprite is used as the main texture.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Sprites;

#region 位图字体文字
///
/// 通过图片模拟出字符串而已
///
public class BitmapText : Text
{
    [SerializeField]
    public BitmapTextFont m_bitmapFont; // 文字图片
    // 设置位图字体
    public void SetBitmapFont(BitmapTextFont bfont)
    {
        if (bfont != m_bitmapFont)
        {
            m_bitmapFont = bfont; // 设置文字
            if (bfont != null){
                font=bfont.font;
            }else{
                font=null;
            }
                    
            // Rebuilds the mesh so that glyphs from the new font appear.
            UpdateGeometry();               // 通知顶点流更新
        }
    }

    protected override void Awake()
    {
        
        if (m_bitmapFont != null)
        {
            font=m_bitmapFont.font;
        }
        
    }

    public override Texture mainTexture
    {
        get
        {
            // With no bitmap font assigned this returns null instead of the font texture.
            if (m_bitmapFont != null)
                return m_bitmapFont.fontAtlas.texture;   // 返回图片集的贴图
            return null;
        }
    }
}
#endregion

public class BitmapTextFont : MonoBehaviour
{
    public Sprite fontAtlas;

    public Font font;
}
