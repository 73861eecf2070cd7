using UnityEngine;
using SLua;

/// <summary>
/// Draw order of renderers: SetOrder gives every renderer under an object (inactive ones too) the
/// sorting order. As a component it keeps sortingOrder applied to its own object.
/// </summary>
[CustomLuaClass]
public class SetRendererQueue : MonoBehaviour
{
    [SerializeField]
    int _sortingOrder;

    public int sortingOrder
    {
        get { return _sortingOrder; }
        set
        {
            _sortingOrder = value;
            SetOrder(gameObject, value);
        }
    }

    void Awake()
    {
        SetOrder(gameObject, _sortingOrder);
    }

    public static void SetOrder(GameObject go, int order)
    {
        Renderer[] renderers = go.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
            renderers[i].sortingOrder = order;
    }
}
