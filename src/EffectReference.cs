/*
 * Instantiates a copy of the referenced prefab as a hidden child each time this component is
 * enabled, and destroys it again on disable. The enable coroutine creates the copy at once, then
 * shows it either after the configured delay or at the end of the frame. The instance property
 * creates the copy on demand, so Lua or other callers can reach it before it is shown. Creation
 * can also force a layer onto the whole copied hierarchy and raise createEvent. SetChildrenActive
 * records a requested state that the end-of-frame path applies again.
 */
using UnityEngine;
using System.Collections;

using System;
using Hugula.Utils;
using SLua;

[CustomLuaClass]
public class EffectReference:MonoBehaviour
{
    /// <summary>
    /// 引用gameobject
    /// </summary>
    public GameObject refer = null;

    /// <summary>
    /// 实例
    /// </summary>
    [HideInInspector]
    public GameObject _instance = null;

    /// <summary>
    /// 实例创建事件
    /// </summary>
    public Action createEvent;
    /// <summary>
    /// 创建延迟
    /// </summary>
    public float delay = 0f;

    /// <summary>
    /// 强制层级 isForceLayer
    /// </summary>
    public bool isForceLayer = false;

    /// <summary>
    /// 强制层级 layerName
    /// </summary>
    public string layerName;

    /// <summary>
    /// Creates the copy on first access. A missing refer is only logged, so Create then does
    /// nothing and null is returned.
    /// </summary>
    public GameObject instance
    {
        get
        {
            if (!refer)
            {
                 Debug.LogErrorFormat("EffectReference.refer({0})  is null", name);
            }
            // Unity's overloaded bool check is false for a destroyed component, so reading
            // instance after release throws instead of creating a new copy.
            if (!this || !this.gameObject)
            {
                throw new System.Exception("EffectReference is null，该对象已经被释放");
            }
            if (_instance == null)
            {
                Create();
            }
            return this._instance;
        }
    }
    void OnEnable()
    {
        StartCoroutine(YieldDelayCreate());
    }

    IEnumerator YieldDelayCreate()
    {
        Create();
        // Delays under 0.001 seconds count as zero. For example, a delay of 0.5 keeps the copy
        // hidden for half a second of scaled time before it is activated.
        if (delay >= 0.001f)
        {
            yield return new WaitForSeconds(delay);
            if (_instance != null)
            {
                _instance.SetActive(true);
            }
        }
        else
        {
            // The zero-delay path waits for the end of the frame, then applies any state stored by
            // an earlier SetChildrenActive call.
            yield return new WaitForEndOfFrame();
            if (_instance != null)
            {
                _instance.SetActive(true);
                if (setChildrenActive)
                    SetChildrenActive(childrenActive);
            }
        }
    }

    void OnDisable()
    {
        // Stops the pending reveal first, so the coroutine does not resume after the copy it was
        // waiting on is gone.
        this.StopAllCoroutines();
        Destroy(_instance);
        _instance = null;
    }

    protected void Create()
    {
        // This guard keeps at most one copy, even though both OnEnable and the instance getter
        // call here.
        if(refer && null == _instance)
        {
            _instance = GameObject.Instantiate<GameObject>(refer);
            // Passing false keeps the prefab's local position, rotation and scale relative to this
            // object.
            _instance.transform.SetParent(this.transform, false);
            // The copy starts inactive so it stays hidden until the coroutine reveals it.
            _instance.SetActive(false);
            if (isForceLayer)
            {
                // layerName must name a layer defined in the project's layer settings.
                int nLayer = LayerMask.NameToLayer(layerName);
                SetReferLayer(_instance.transform, nLayer);
            }
            if (createEvent != null)
                createEvent();
        }
    }

    /// <summary>
    /// 设置模型的层级
    /// </summary>
    /// <param name="rTrans"></param>
    /// <param name="nLayer"></param>
    protected void SetReferLayer(Transform rTrans, int nLayer)
    {
        if (rTrans == null)
            return;

        // Recurses depth first, so every descendant of the copy gets the same layer.
        rTrans.gameObject.layer = nLayer;

        int nChildCount = rTrans.childCount;

        for (int i = 0; i < nChildCount; ++i)
        {
            Transform cTrans = rTrans.GetChild(i);
            SetReferLayer(cTrans, nLayer);
        }
    }

    bool setChildrenActive=false;
    bool childrenActive = true;
    
    public void SetChildrenActive(bool value){
       // Reading instance below creates the copy if none exists yet. The stored flag makes a later
       // zero-delay reveal apply this value again.
       setChildrenActive = true;
       childrenActive = value;
       if(instance)
           instance.SetActive(childrenActive); 
 
    }

    Animator _animator;
    Animation _animation;
    
    
    /// <summary>
    /// Unity treats a destroyed Animator as false, so after a disable and re-enable the cache is
    /// filled again from the new copy.
    /// </summary>
    public Animator childrenAnimator { get {                
                if(!_animator && instance)
                    _animator = instance.GetComponentInChildren<Animator>();
                 return _animator;
    } }

    public Animation childrenAnimation { get{
                if(!_animation && instance)
                    _animation = instance.GetComponentInChildren<Animation>();
                 return _animation;} } 
}
