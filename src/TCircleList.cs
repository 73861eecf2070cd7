/*
 * Lays list items out on an arc: each item keeps its vertical slot and is pushed right by how far
 * its centre sits from the list's vertical middle.
 */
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
  protected override void UpdateAnchoredPosition()
  {
    Vector2 anchoredPosition = this.rt.anchoredPosition;
    anchoredPosition.y = -this.shouldPos;
    float centerY = anchoredPosition.y - this.size / 2f;
    Rect rect = (this.parent.transform as RectTransform).rect;
    float distance = Mathf.Abs(rect.height / 2f + centerY);
    float length = (this.parent as TCircleList).length;
    float radius = Mathf.Max(rect.height / 2f, rect.width * length);
    // Radius is at least half the height, so an item whose centre lies inside the rect keeps the
    // root real. Example: height 400, width 100, length 2 gives radius 200; distance 120 gives
    // halfChord 160 and x 40, while distance 0 gives x 0.
    float halfChord = Mathf.Sqrt(radius * radius - distance * distance);
    anchoredPosition.x = -halfChord + radius;
    this.rt.anchoredPosition = anchoredPosition;
    this.UpdateSize();
  }
}
