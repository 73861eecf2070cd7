/*
 * Holds one static quality level shared by every LODCtrl. SetLODLevel applies the level to Unity's
 * quality settings and shader LOD, then notifies every LODCtrl. Each one shows or hides its
 * GameObject by comparing the level with showLevel according to its type.
 */
using UnityEngine;
using SLua;
using System;
#region Enum


public enum LODLevel
{
    Low,
    Mid,
    High,
    Ultra,
    Capital,
}

public enum LODCtrlType
{
    Equal,
    LessEqualThan,
    GreaterEqualThan,
}
#endregion Enum

[CustomLuaClass]
public class LODCtrl : MonoBehaviour
{
    #region Field
    public LODCtrlType type = LODCtrlType.GreaterEqualThan;
    public LODLevel showLevel = LODLevel.High;
    public static LODLevel level = LODLevel.High;
    #endregion Field

    #region Event

    public static event Action LevelChangedEvent;

    #endregion Event

    public static void SetLODLevel(LODLevel level)
    {
        int levelValue = (int)level;

        QualitySettings.SetQualityLevel(levelValue);

        // The enum's position doubles as the quality index, and shader LOD rises in steps of 100:
        // Low gives 200, High gives 400, Capital gives 600.
        Shader.globalMaximumLOD = levelValue * 100 + 200;

        LODCtrl.level = level;

        if (LevelChangedEvent != null)
        {
            LevelChangedEvent();
        }
    }
    bool markAutoHide;

    void Awake()
    {
        // Subscribing in Awake rather than OnEnable lets objects this component has hidden still
        // hear level changes and come back.
        LevelChangedEvent += OnEnable;
    }

    void OnDestroy()
    {
        LevelChangedEvent -= OnEnable;
    }

    public void OnEnable()
    {
        bool shouldShow = false;
        if (type == LODCtrlType.GreaterEqualThan)
        {
            if (level >= showLevel) shouldShow = true;
        }
        else if (type == LODCtrlType.Equal)
        {
            if (level == showLevel) shouldShow = true;
        }
        else if (type == LODCtrlType.LessEqualThan)
        {
            if (level <= showLevel) shouldShow = true;
        }
        if (!shouldShow)
        {
            // This remembers that the object was hidden here while it was active, so only such
            // objects are reactivated later; objects hidden by other code stay hidden.
            markAutoHide = markAutoHide || gameObject.activeSelf;
            gameObject.SetActive(false);
        }
        else if (markAutoHide)
        {
            markAutoHide = false;
            gameObject.SetActive(true);
        }

    }
}
