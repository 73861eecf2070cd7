/*
 * A Graphic that skips material and geometry updates and submits an empty mesh, so nothing is
 * drawn.
 */
using UnityEngine.UI;
public class TEmptyGraphic : Graphic
{
  protected override void UpdateMaterial()
  {
  }
  protected override void UpdateGeometry()
  {
  }
  protected override void OnPopulateMesh(VertexHelper vh)
  {
    vh.Clear();
  }
}
