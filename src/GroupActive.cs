/*
 * Shows at most one group of GameObjects at a time. Before Start runs, SetGroup only records the
 * requested index. Start hides every group and then shows either the recorded index or
 * selectedGroup. currentRealIndex tracks the group actually shown so that it can be hidden on the
 * next switch.
 */
using UnityEngine;
using SLua;


[CustomLuaClass]
public class GroupActive : MonoBehaviour
{

    [System.Serializable]
    public class GroupItem
    {
        public GameObject[] items;
    }

    #region  flag

    public GroupItem[] groups;

    [Tooltip("default selected group index")]
    public int selectedGroup = -1;

    #endregion

    /// <summary>
    /// The index last requested; -1 means all groups are hidden.
    /// </summary>
    public int currentGroupIndex { get; private set; }


    private bool isStart = false;
    /// <summary>
    /// The group currently visible, or -1; SetGroup hides this one before showing a new one.
    /// </summary>
    private int currentRealIndex = -1;

    public GroupItem GetGroup(int index)
    {
        int limit = groups.Length;
        if (index >= 0 && index < limit)
        {
            return groups[index];
        }
        return null;
    }

    /// <summary>
    /// 设置显示的组
    /// 传入小于0的值表示关闭所有的组
    /// 传入size以下的值，表示打开对应的组
    /// 传入size以上的值，将无处理
    /// </summary>
    /// <param name="index"></param>
    public void SetGroup(int index)
    {
        if (!isStart)
        {
            // The index is kept for Start to apply once the groups have been hidden.
            currentGroupIndex = index;
            return;
        }

        if (index < 0)
        {
            for (int i = 0; i < groups.Length; i++)
            {
                SetGroupItem(groups[i], false);
            }
            currentGroupIndex = -1;
            currentRealIndex = -1;
        }
        else if (index >= 0 && index < groups.Length)
        {
            // On the first show currentRealIndex is -1, so GetGroup returns null and nothing is
            // hidden.
            GroupItem groupDeActive = GetGroup(currentRealIndex);
            if (groupDeActive != null)
            {
                SetGroupItem(groupDeActive, false);
            }
            GroupItem groupActive = GetGroup(index);
            // Choosing the group already shown hides it and then shows it again.
            SetGroupItem(groupActive, true);
            currentGroupIndex = index;
            currentRealIndex = index;
        }
    }

    /// <summary>
    /// 切换至下一组
    /// </summary>
    public void NextGroup()
    {
        int limit = groups.Length;
        int currentIndex = currentGroupIndex + 1;
        // From the last group this wraps to 0; from -1 it also goes to 0.
        if (currentIndex >= limit)
        {
            currentIndex = 0;
        }
        if (currentIndex < 0)
        {
            currentIndex = 0;
        }
        SetGroup(currentIndex);
    }

    /// <summary>
    /// 切换至上一组
    /// </summary>
    public void PreviousGroup()
    {
        int limit = groups.Length;
        int currentIndex = currentGroupIndex - 1;
        // This clamps instead of wrapping: with three groups, repeated calls go 2, 1, 0, 0.
        if (currentIndex >= limit)
        {
            currentIndex = 0;
        }
        if (currentIndex < 0)
        {
            currentIndex = 0;
        }
        SetGroup(currentIndex);
    }

    void SetGroupItem(GroupItem item, bool active)
    {

        GameObject[] objArray = item.items;
        {
            int count = objArray.Length;
            GameObject obj;
            for (int i = 0; i < count; i++)
            {
                obj = objArray[i];
                if (obj != null)
                {
                    obj.SetActive(active);
                }
            }
        }
    }

    void Awake()
    {
        // Start treats -1 as "no index requested yet."
        currentGroupIndex = -1;
    }

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < groups.Length; i++)
        {
            SetGroupItem(groups[i], false);
        }
        isStart = true;
        // A SetGroup(-1) made before Start cannot be told apart from no call at all, so
        // selectedGroup still wins in that case.
        if (selectedGroup >= 0 && currentGroupIndex == -1)
        {
            SetGroup(selectedGroup);
        }
        else
        {
            SetGroup(currentGroupIndex);
        }
    }
}
