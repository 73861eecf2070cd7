/*
 * Each frame, this RectTransform is moved to target's world position plus offset. A target is
 * required.
 */
using UnityEngine;

public class FollowGameObject : MonoBehaviour
{
    public RectTransform target;
    public Vector3 offset;

    RectTransform rt;
    void Awake()
    {
        rt = (RectTransform)transform;
    }
    // Update is called once per frame
    void Update ()
    {
        rt.position = target.position + offset;
    }
}
