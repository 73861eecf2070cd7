/*
 * Places a copy of refer under this object, either in Awake when autoInstantiate is set or on the
 * first SetChildrenActive(true). On creation it can apply a render queue and add a
 * TRendererMaskItem to every renderer. isActive remembers the last requested state, so later calls
 * reuse the copy instead of making another.
 */
using UnityEngine;


public class ModelPrefabRefrence : MonoBehaviour
{
    public GameObject refer;
    public bool autoInstantiate = false;
    public int renderQueue;
    public bool isMask = false;
    
    GameObject m_instance = null;
    bool isActive = true;

    void Awake()
    {

        if (autoInstantiate)
            Instantiate();
    }

    void Instantiate()
    {
        // Once a copy exists, calling again only applies the remembered state.
        if (null != m_instance)
        {
            SetChildrenActive(isActive);
            return;
        }
        m_instance = GameObject.Instantiate<GameObject>(refer);
        m_instance.transform.SetParent(this.transform, false);

        // -1 leaves the render queue unchanged. The field defaults to 0, so 0 is applied unless -1
        // is set.
        if (renderQueue != -1)
            SetRendererQueue.SetOrder(m_instance, renderQueue);

        if (isMask)
        {
            AddMaskItems();
        }
        if (isActive)
            m_instance.SetActive(true);
    }

    void AddMaskItems()
    {
        if (null != m_instance)
        {
            // Inactive renderers are included too. Renderers that already have the item are
            // skipped, so no duplicates are added.
            var items = m_instance.GetComponentsInChildren<Renderer>(true);

            for (var i = 0; i < items.Length; i++)
            {
                if (items[i].gameObject.GetComponent<TRendererMaskItem>() == null)
                {
                    items[i].gameObject.AddComponent<TRendererMaskItem>();
                }
            }

        }


    }

    public void SetChildrenActive(bool value)
    {
        isActive = value;
        if (null != m_instance)
        {
            m_instance.SetActive(value);
        }
        else if (value)
        {
            Instantiate();

        }
    }
}
