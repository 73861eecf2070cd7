/*
 * Setting prefabName starts an asynchronous asset load from a bundle named after the prefab. When
 * the load completes, any previous child copy is replaced by a new one at the local origin. The
 * copy is also destroyed when this component is destroyed. Names are taken only while the
 * component is active and enabled.
 */
using UnityEngine;
using Hugula.Loader;
using System.Collections.Generic;
using Hugula.Utils;
using System;
using SLua;

[CustomLuaClass]
public class PrefabDynamicLoader : MonoBehaviour
{
    #region Field

    /// <summary>
    /// 实例
    /// </summary>
    private GameObject m_Instance;

    /// <summary>
    /// 预制件名字
    /// </summary>
    private string m_prefabName;


    /// <summary>
    /// 是否正在加载
    /// </summary>
    private bool m_IsLoading;

    #endregion

    #region Property

    /// <summary>
    /// 预制件名字
    /// </summary>
    public string prefabName
    {
        get
        {
            return m_prefabName;
        }
        set
        {
            // An assignment is ignored when the value is unchanged or the component is inactive.
            // An ignored name is not stored, so assigning it again after enabling still triggers a
            // load.
            if (m_prefabName != value && isEnable)
            {
                m_prefabName = value;

                // The bundle path is the converted file name plus the ".u3d" extension.
                string bundlePath = CUtils.GetRightFileName(m_prefabName) + ".u3d";
                ResourcesLoader.LoadAsset(bundlePath, m_prefabName, typeof(UnityEngine.Object), OnComplete, OnEnd, 0);
            }
        }
    }

    #endregion

    #region Code

    void Start()
    {

    }

    private void OnDestroy()
    {
        if (m_Instance)
        {
            GameObject.Destroy(m_Instance);
        }
    }

    /// <summary>
    /// 当前组件是否可用
    /// </summary>
    private bool isEnable { get { return this.gameObject.activeInHierarchy && this.isActiveAndEnabled; } }

    /// <summary>
    /// 是否正在加载
    /// </summary>
    /// <returns></returns>
    private bool isLoading()
    {
        // Reports busy while disabled as well as during a load.
        if (!isEnable || m_IsLoading)
            return true;
        return false;
    }

    /// <summary>
    /// 资源加载完毕
    /// </summary>
    /// <param name="req"></param>
    private void OnComplete(CRequest req)
    {
        GameObject prefab = (GameObject)req.data;
        // Reuses OnDestroy to remove the previous copy. If the new asset is missing, the field
        // keeps pointing at the destroyed copy.
        this.OnDestroy();

        if (prefab)
        {
            // Instantiating with a parent treats the given position as world space, so the local
            // position and rotation are reset afterwards to sit at this object's origin.
            m_Instance = GameObject.Instantiate(prefab, Vector3.zero, Quaternion.Euler(0, 0, 0), this.transform) as GameObject;
            Transform trans = m_Instance.transform;
            trans.localPosition = Vector3.zero;
            trans.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }

    /// <summary>
    /// 请求全部完成
    /// </summary>
    /// <param name="req"></param>
    private void OnEnd(CRequest req)
    {
    }

    #endregion

    #region const field

    /// <summary>
    /// 需要清理的
    /// </summary>
    private List<string> clearDic = new List<string>(5);

    #endregion
}
