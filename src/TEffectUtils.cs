/*
 * Static UI effect helpers in two groups. A cache of shared materials, keyed by the instance ids
 * of an alpha texture, a mask and a main texture, hands one Material to every object with the same
 * combination: GetGraphicMaterial records the object as a user and ClearMaterial drops it,
 * destroying the material once no users remain. The vertex helpers run during mesh population:
 * each copies the VertexHelper's triangle stream into a pooled list, edits or appends vertices,
 * then clears the helper and writes the list back. They do nothing when the target object is
 * inactive.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class TEffectUtils
{
  /// <summary>
  /// Key is "alphaId_maskId_mainTexId" with 0 for a missing part; each entry's children list holds
  /// its users.
  /// </summary>
  private static Dictionary<string, GUIMaterialData> managedMaterials = new Dictionary<string, GUIMaterialData>();
  private static Material _defaultGraphicMaterial;
  private static Material _defaultTextMaterial;
  /// <summary>
  /// Built lazily from the UI/TGUIGraphic shader on first read. Every cached material is copied
  /// from it, so replacing it through the setter affects only materials created afterwards.
  /// </summary>
  public static Material DefaultGraphicMaterial
  {
    get
    {
      if (_defaultGraphicMaterial == null)
      {
        _defaultGraphicMaterial = new Material(Shader.Find("UI/TGUIGraphic"));
      }
      return _defaultGraphicMaterial;
    }
    set
    {
      _defaultGraphicMaterial = value;
    }
  }
  public static GUIMaterialData GetGraphicMaterial(GameObject o, Texture2D alphaTex, TPixelMask mask, Texture mainTex = null)
  {
    // With nothing to specialise, no material is cached and null is returned; TImage then falls
    // back to DefaultGraphicMaterial.
    if (alphaTex == null && mask == null && mainTex == null)
    {
      return null;
    }
    int alphaId = 0;
    int maskId = 0;
    int mainTexId = 0;
    if (alphaTex != null)
    {
      alphaId = alphaTex.GetInstanceID();
    }
    if (mask != null)
    {
      maskId = mask.GetInstanceID();
    }
    if (mainTex != null)
    {
      mainTexId = mainTex.GetInstanceID();
    }
    // Example: alpha texture id 12 with no mask or main texture gives key "12_0_0".
    string key = alphaId + "_" + maskId + "_" + mainTexId;
    if (!managedMaterials.ContainsKey(key))
    {
      // A new combination gets a copy of the default material. The mask only enables the _MASK
      // keyword here; TGUIController passes the result to TPixelMask.HandleMat separately.
      Material material = new Material(DefaultGraphicMaterial);
      ShaderRefresh.RefeshMat(material);
      if (alphaTex != null)
      {
        material.EnableKeyword("_ALPHASPLIT");
        material.SetTexture(ShaderNameIDCache._AlphaTex, alphaTex);
      }
      if (mask != null)
      {
        material.EnableKeyword("_MASK");
      }
      if (mainTex != null)
      {
        material.SetTexture(ShaderNameIDCache._MainTex, mainTex);
      }
      GUIMaterialData matData = new GUIMaterialData();
      matData.id = key;
      matData.mat = material;
      matData.children.Add(o);
      managedMaterials.Add(key, matData);
    }
    else
    {
      // The object is added on every call, even if already listed, so each call needs its own
      // ClearMaterial before the material can be freed.
      managedMaterials[key].children.Add(o);
    }
    return managedMaterials[key];
  }
  public static void ClearMaterial(GameObject o, GUIMaterialData matData)
  {
    // Null or keyless data is ignored, which lets callers clear before any material was assigned.
    if (matData == null || matData.id == null)
    {
      return;
    }
    string id = matData.id;
    matData.children.Remove(o);
    // matData must still be cached, because indexing an id already removed throws. Remove drops
    // one occurrence of o. Once the last user leaves, the material is destroyed and the key freed,
    // so the next request for that combination builds a new one.
    if (managedMaterials[id].children.Count == 0)
    {
      UnityEngine.Object.Destroy(matData.mat);
      managedMaterials.Remove(id);
    }
  }
  /// <summary>
  /// Searches upward from the parent, never o itself, and returns the first match, or default(T)
  /// once the root is passed without one.
  /// </summary>
  public static T GetComonentInParent<T>(GameObject o)
  {
    T val = default(T);
    Transform transform = o.transform.parent;
    while (transform != null)
    {
      val = transform.gameObject.GetComponent<T>();
      if (val != null)
      {
        break;
      }
      transform = transform.parent;
    }
    return val;
  }
  public static void ApplyShadow(GameObject to, VertexHelper vh, Color color, float x, float y)
  {
    if (to.activeSelf)
    {
      // One shadow pass: the shadow copies take the original slots and the originals move to the
      // end, so the shadow sits earlier in the stream and draws beneath.
      List<UIVertex> list = Hugula.Utils.ListPool<UIVertex>.Get();
      vh.GetUIVertexStream(list);
      ApplyShadowZeroAlloc(list, color, 0, list.Count, x, y);
      vh.Clear();
      vh.AddUIVertexTriangleStream(list);
      Hugula.Utils.ListPool<UIVertex>.Release(list);
    }
  }
  public static void ApplyOutLine(GameObject to, VertexHelper vh, Color color, float x, float y)
  {
    if (to.activeSelf)
    {
      List<UIVertex> list = Hugula.Utils.ListPool<UIVertex>.Get();
      vh.GetUIVertexStream(list);
      // Four passes each add one copy of the original vertex count, so 5x avoids regrowth; the
      // four extra passes at Mid or above reach 9x and grow the list further.
      int capacity = list.Count * 5;
      if (list.Capacity < capacity)
      {
        list.Capacity = capacity;
      }
      // start and count move forward after each pass, so the next pass reads only the last block,
      // where the previous pass left the untouched originals. Example with 6 vertices: passes read
      // 0-6, 6-12, 12-18 and 18-24, ending with 30 vertices.
      int start = 0;
      int count = list.Count;
      ApplyShadowZeroAlloc(list, color, start, list.Count, x, y);
      start = count;
      count = list.Count;
      ApplyShadowZeroAlloc(list, color, start, list.Count, x, -y);
      start = count;
      count = list.Count;
      ApplyShadowZeroAlloc(list, color, start, list.Count, -x, y);
      start = count;
      count = list.Count;
      ApplyShadowZeroAlloc(list, color, start, list.Count, -x, -y);
      // At LOD level Mid or higher, four axis-aligned offsets are added to fill the gaps between the
      // diagonals.
      if (LODCtrl.level >= LODLevel.Mid)
      {
        start = count;
        count = list.Count;
        ApplyShadowZeroAlloc(list, color, start, list.Count, -x, 0f);
        start = count;
        count = list.Count;
        ApplyShadowZeroAlloc(list, color, start, list.Count, 0f, -y);
        start = count;
        count = list.Count;
        ApplyShadowZeroAlloc(list, color, start, list.Count, x, 0f);
        start = count;
        count = list.Count;
        ApplyShadowZeroAlloc(list, color, start, list.Count, 0f, y);
      }
      vh.Clear();
      vh.AddUIVertexTriangleStream(list);
      Hugula.Utils.ListPool<UIVertex>.Release(list);
    }
  }
  public static void ApplyPicMask(GameObject to, VertexHelper vh)
  {
    if (to.activeSelf)
    {
      List<UIVertex> list = Hugula.Utils.ListPool<UIVertex>.Get();
      vh.GetUIVertexStream(list);
      Vector2 min = new Vector2(int.MaxValue, int.MaxValue);
      Vector2 max = new Vector2(int.MinValue, int.MinValue);
      // Collects the mesh bounds; position converts to Vector2, dropping z.
      for (int i = 0; i < list.Count; i++)
      {
        Vector2 position = list[i].position;
        min.x = Mathf.Min(min.x, position.x);
        min.y = Mathf.Min(min.y, position.y);
        max.x = Mathf.Max(max.x, position.x);
        max.y = Mathf.Max(max.y, position.y);
      }
      Vector2 size = max - min;
      for (int j = 0; j < list.Count; j++)
      {
        UIVertex value = list[j];
        value.color = Color.white;
        // The normal carries the vertex's 0-to-1 position within those bounds, with z set to 1,
        // and the colour is reset to white. Example: bounds (-50,-20) to (50,20) and position
        // (0,20) give normal (0.5, 1, 1).
        value.normal = new Vector3((value.position.x - min.x) / size.x, (value.position.y - min.y) / size.y, 1f);
        list[j] = value;
      }
      vh.Clear();
      vh.AddUIVertexTriangleStream(list);
      Hugula.Utils.ListPool<UIVertex>.Release(list);
    }
  }
  public static Rect GetRect(List<UIVertex> stream)
  {
    // The int.MaxValue and int.MinValue sentinels are replaced by any real position. An empty
    // stream returns them unchanged, which gives a rect of negative size.
    Vector2 min = new Vector2(int.MaxValue, int.MaxValue);
    Vector2 max = new Vector2(int.MinValue, int.MinValue);
    for (int i = 0; i < stream.Count; i++)
    {
      Vector2 position = stream[i].position;
      min.x = Mathf.Min(min.x, position.x);
      min.y = Mathf.Min(min.y, position.y);
      max.x = Mathf.Max(max.x, position.x);
      max.y = Mathf.Max(max.y, position.y);
    }
    Vector2 size = max - min;
    return new Rect(min, size);
  }
  public static void ApplyGradientColor(GameObject to, VertexHelper vh, Color color1, Color color2)
  {
    if (to.activeSelf)
    {
      List<UIVertex> list = Hugula.Utils.ListPool<UIVertex>.Get();
      vh.GetUIVertexStream(list);
      float minY = int.MaxValue;
      float maxY = int.MinValue;
      for (int i = 0; i < list.Count; i++)
      {
        float y = list[i].position.y;
        minY = Mathf.Min(minY, y);
        maxY = Mathf.Max(maxY, y);
      }
      float height = maxY - minY;
      for (int j = 0; j < list.Count; j++)
      {
        UIVertex value = list[j];
        // Top vertices (maxY) get color1 and bottom ones get color2, replacing any existing colour
        // including alpha. Example: minY -10, maxY 30 and y 10 give an even mix.
        value.color = Color.Lerp(color2, color1, (value.position.y - minY) / height);
        list[j] = value;
      }
      vh.Clear();
      vh.AddUIVertexTriangleStream(list);
      Hugula.Utils.ListPool<UIVertex>.Release(list);
    }
  }
  public static void ApplyShadowZeroAlloc(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
  {
    // Reserves room for the end - start vertices appended below, so the loop's Adds do not
    // reallocate. end must not exceed Count; vertices appended during the loop lie past end and
    // are not revisited.
    int capacity = verts.Count + end - start;
    if (verts.Capacity < capacity)
    {
      verts.Capacity = capacity;
    }
    for (int i = start; i < end; i++)
    {
      UIVertex item = verts[i];
      // The unchanged vertex is appended first, then slot i is overwritten with the shifted
      // shadow, whose normal is zeroed.
      verts.Add(item);
      Vector3 position = item.position;
      position.x += x;
      position.y += y;
      item.position = position;
      item.normal = Vector3.zero;
      Color32 shadowColor = color;
      // verts[i] still holds the original here, because it is overwritten only below.
      // Shadow alpha is color.a * vertex alpha / 255, never below 1. For example, 128 with 255
      // gives 128, and 128 with 0 gives 1.
      shadowColor.a = (byte)Mathf.Max(1, shadowColor.a * verts[i].color.a / 255);
      item.color = shadowColor;
      verts[i] = item;
    }
  }
  public static void AddFlipLR(RectTransform to, VertexHelper vh)
  {
    if (to.gameObject.activeSelf)
    {
      List<UIVertex> list = Hugula.Utils.ListPool<UIVertex>.Get();
      vh.GetUIVertexStream(list);
      int count = list.Count;
      Vector2 pivot = to.pivot;
      pivot.Scale(to.rect.size);
      // This is the rect's left edge in local space, -pivot.x * width. Each x moves halfway toward
      // it, squeezing the mesh into the left half, and mid ends as the rightmost squeezed x.
      // Example: width 100, pivot 0.5: left -50, x 50 becomes 0, x -50 stays.
      float left = 0f - pivot.x;
      float mid = int.MinValue;
      for (int i = 0; i < count; i++)
      {
        UIVertex value = list[i];
        float fromLeft = value.position.x - left;
        value.position.x -= fromLeft / 2f;
        mid = Mathf.Max(value.position.x, mid);
        list[i] = value;
      }
      // Mirrors each vertex about mid and appends it. Walking backwards reverses every triangle's
      // vertex order, undoing the winding flip the mirror causes. In the example above, -50
      // mirrors to 50, so both halves fill the rect.
      for (int i = count - 1; i >= 0; i--)
      {
        UIVertex item = list[i];
        float toMid = mid - item.position.x;
        item.position.x = mid + toMid;
        list.Add(item);
      }
      vh.Clear();
      vh.AddUIVertexTriangleStream(list);
      Hugula.Utils.ListPool<UIVertex>.Release(list);
    }
  }
  public static void AddFlipBT(RectTransform to, VertexHelper vh)
  {
    if (to.gameObject.activeSelf)
    {
      List<UIVertex> list = Hugula.Utils.ListPool<UIVertex>.Get();
      vh.GetUIVertexStream(list);
      int count = list.Count;
      Vector2 pivot = to.pivot;
      pivot.Scale(to.rect.size);
      // Same as AddFlipLR on y: the mesh is squeezed into the bottom half of the rect, then its
      // mirror about the top of that half is appended above it.
      float bottom = 0f - pivot.y;
      float mid = int.MinValue;
      for (int i = 0; i < count; i++)
      {
        UIVertex value = list[i];
        float fromBottom = value.position.y - bottom;
        value.position.y -= fromBottom / 2f;
        mid = Mathf.Max(value.position.y, mid);
        list[i] = value;
      }
      for (int i = count - 1; i >= 0; i--)
      {
        UIVertex item = list[i];
        float toMid = mid - item.position.y;
        item.position.y = mid + toMid;
        list.Add(item);
      }
      vh.Clear();
      vh.AddUIVertexTriangleStream(list);
      Hugula.Utils.ListPool<UIVertex>.Release(list);
    }
  }
}
