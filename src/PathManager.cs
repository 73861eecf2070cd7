/*
 * Moves its own GameObject around a looping spline with LeanTween, and OnUpdate copies that
 * position, minus the offset and with y set to 0, together with the forward direction into
 * rolePic.
 */
using UnityEngine;
using Hugula;

public class PathManager : MonoBehaviour {

    /** 人物 */
    private WAnimationRolePic rolePic;
    /** 路径偏移量 */
    private Vector3 offset;
    /**
     * 每帧更新
     * */
    public void OnUpdate() {
        Vector3 localPosition = this.transform.position - this.offset;
        localPosition.y = 0;
        this.rolePic.localPosition = localPosition;
        this.rolePic.dir3 = this.transform.forward;
    }

    /**
     * 开始运动动作
     * @param rolePic
     * @param positions
     * @param speed
     * @param offset
     */
    public void StartAnim(WAnimationRolePic rolePic, Vector3[] positions, float speed, Vector3 offset) {
        this.rolePic = rolePic;
        this.offset = offset;
        LTSpline spline = new LTSpline(positions);
        // setRepeat(-1) loops without end, and setOrientToPath turns the transform so that forward
        // gives the walking direction.
        LeanTween.moveSpline(gameObject, spline.pts, speed).setOrientToPath(true).setRepeat(-1);
        this.rolePic.localPosition = this.transform.position - this.offset;
    }

    /**
     * 移除掉走着随机路线的人物
     * */
    public void RemoveRole() {
        Destroy(gameObject);
    }
}
