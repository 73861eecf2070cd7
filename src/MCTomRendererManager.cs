using UnityEngine;

/// <summary>
/// The main city's holder of the dynamic sprite renderer that its walking soldiers use.
/// </summary>
public class MCTomRendererManager : MonoBehaviour
{
    public static MCTomRendererManager instance;

    public DynamicTomRenderer dynamicTomRenderer;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
}
