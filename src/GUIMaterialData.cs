/*
 * A shared UI material with its cache key and the objects using it.
 */
using System.Collections.Generic;
using UnityEngine;
public class GUIMaterialData
{
  public string id;
  public Material mat;
  public List<GameObject> children = new List<GameObject>();
}
