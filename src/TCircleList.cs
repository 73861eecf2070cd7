using SLua;
using UnityEngine;
[CustomLuaClass]
public class TCircleList : TList
{
  public float length = 2f;
  protected override TListDataItem CreateItem(int id, int score, float size)
  {
    return new TListCircleDataItem(id, score, size, this);
  }
}
public class TListCircleDataItem : TListDataItem
{
  public TListCircleDataItem(int id, int score, float size, TList parent) : base(id, score, size, parent)
  {
  }
  /// <summary>
  /// Bends items along a circle: x = r - sqrt(r² - d²), where r = max(height/2, width * length) and
  /// d = |height/2 - shouldPos - size/2|. For example, r = 300 and d = 180 give x = 60. A d larger
  /// than r gives NaN.
  /// </summary>
  protected override void UpdateAnchoredPosition()
  {
    Vector2 anchoredPosition = this.rt.anchoredPosition;
    anchoredPosition.y = -this.shouldPos;
    float num = anchoredPosition.y - this.size / 2f;
    Rect rect = (this.parent.transform as RectTransform).rect;
    float f = Mathf.Abs(rect.height / 2f + num);
    float num2 = (this.parent as TCircleList).length;
    float num3 = Mathf.Max(rect.height / 2f, rect.width * num2);
    float num4 = Mathf.Sqrt(num3 * num3 - f * f);
    anchoredPosition.x = -num4 + num3;
    this.rt.anchoredPosition = anchoredPosition;
    this.UpdateSize();
  }
}
