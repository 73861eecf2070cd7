/*
 * Turns objects toward a camera each frame, but only in play mode. A root instance gathers its
 * descendant transforms in Awake and rotates each of them. A non-root instance rotates only
 * itself. IsFixedYAxis puts the look target at the object's own height, so the turn happens only
 * around the vertical axis. When no camera is assigned, Camera.current at enable time is used, and
 * while that stays null nothing turns.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class Billboard : MonoBehaviour
{

    public Camera ToCamera;
    public bool IsRoot;
    public bool IsFixedYAxis;
    public List<string> WhiteList;               // 根节点下的所有子节点,包含某个字符串的节点白名单
    public Transform[] ChildTransforms;           // 根节点下的所有子节点

    /// <summary>
    /// This scratch target point is overwritten before every use, so no value carries over from one
    /// child to the next.
    /// </summary>
    Vector3 mDirTemp = Vector3.zero;

    // Use this for initialization
    public virtual void OnEnable()
    {
        if (ToCamera == null)
        {
            ToCamera = Camera.current;
        }
        // OnEnable runs after Awake and replaces the full child list with the WhiteList matches.
        // An empty WhiteList keeps the full list.
        if (IsRoot && WhiteList.Count > 0)
        {
            List<Transform> trans = new List<Transform>();
            // The result includes this transform itself and, by default, only active objects.
            Transform[] childArrays = transform.GetComponentsInChildren<Transform>();
            for (int i = 0; i < childArrays.Length; i++)
            {
                if (WhiteList.Count > 0)
                {
                    bool isContainFind = false;
                    for (int j = 0; j < WhiteList.Count; j++)
                    {
                        // Substring match against any entry: the WhiteList {"Icon"} keeps both
                        // "HeroIcon" and "Icon_2".
                        if (childArrays[i].name.Contains(WhiteList[j]))
                        {
                            isContainFind = true;
                            break;
                        }
                    }
                    if (isContainFind)
                    {
                        trans.Add(childArrays[i]);
                    }
                }
            }
            ChildTransforms = trans.ToArray();
        }
    }
    public virtual void OnDisable()
    {

    }
    void EditorUpdate()
    {
    }
    void Awake()
    {
        if (IsRoot)
        {
            ChildTransforms = transform.GetComponentsInChildren<Transform>();
        }
    }
    void Update()
    {
        // ExecuteInEditMode runs Update in the editor too, but nothing is rotated there.
        if (!Application.isPlaying)
        {
            return;
        }
        UpdateFaceToCamera();
    }
    void UpdateFaceToCamera()
    {
        if (ToCamera == null)
        {
            return;
        }
        if (IsRoot)
        {
            for (int i = 0; i < ChildTransforms.Length; i++)
            {
                // The root's own transform is in the list but is never rotated.
                if (ChildTransforms[i] == this.transform)
                    continue;
                mDirTemp = ToCamera.transform.position;
                if (IsFixedYAxis)
                {
                    // Example: a camera at (0,10,-5) and a child at (0,1,0) give the target
                    // (0,1,-5), so the child only yaws.
                    mDirTemp.y = ChildTransforms[i].position.y;
                }
                ChildTransforms[i].LookAt(mDirTemp);
            }
        }
        else
        {
            mDirTemp = ToCamera.transform.position;
            if (IsFixedYAxis)
            {
                mDirTemp.y = this.transform.position.y;
            }
            // The direction is taken from this object toward the camera, so the object's forward
            // axis points at the camera.
            this.transform.rotation = Quaternion.LookRotation(mDirTemp - this.transform.position);
        }
    }
}
