/*
 * Keeps shared animation curves in a static instance, set in Awake and cleared on destroy.
 */
using UnityEngine;

public class CurveManager : MonoBehaviour {
    public static CurveManager instance;
    public AnimationCurve[] curves;
    void Awake()
    {
        instance = this;
    }
    void OnDestroy()
    {
        instance = null;
    }
}
