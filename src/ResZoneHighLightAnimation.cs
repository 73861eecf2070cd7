/*
 * Tweens the tint colour of the first child MeshRenderer's shared material between from and to, so
 * every renderer using that material changes with it.
 */
using UnityEngine;

public class ResZoneHighLightAnimation : ColorAnimation {

    Material smat;
    public override void Awake()
    {
        base.Awake();
        MeshRenderer mr = GetComponentInChildren<MeshRenderer>();
        smat = mr.sharedMaterial;
    }
    protected override void TweenPlayIntervarl(float value)
    {
        smat.SetColor(ShaderNameIDCache._TintColor, Color.Lerp(from, to, value));
    }
}
