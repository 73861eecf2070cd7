/*
 * On Start, adds a CanvasGroup plus scale and alpha animations of 0.3 s each, using the first
 * shared curve, so the object grows from half size and fades in. CurveManager.instance must exist
 * with at least one curve.
 */
using UnityEngine;

public class PopupAnim : MonoBehaviour
{
    void Start()
    {
        gameObject.AddComponent<CanvasGroup>();
        var scale = gameObject.AddComponent<ScaleAnimation>();
        scale.isAutoPlay = true;
        scale.duration = 0.3f;
        scale.from = new Vector3(0.5f, 0.5f, 0.5f);
        scale.to = new Vector3(1, 1, 1);
        scale.animationCurve = CurveManager.instance.curves[0];
        scale.Play(0);
        var alpha = gameObject.AddComponent<AlphaAnimation>();
        alpha.isAutoPlay = true;
        alpha.duration = 0.3f;
        alpha.@from = 0f;
        alpha.to = 1f;
        alpha.animationCurve = CurveManager.instance.curves[0];
        alpha.Play(0);
    }
}
