/*
 * Exposes a scene camera through a static Instance set by the first NullCameraManager to wake.
 */
using UnityEngine;
using Hugula;

/**
 * 空镜头
 */
[SLua.CustomLuaClass]
public class NullCameraManager : MonoBehaviour {
    private static NullCameraManager __instance;
    public Camera NullCamera;

    public static NullCameraManager Instance {
        get {
            return __instance;
        }
    }

    /// <summary>
    /// Later instances never replace it, and Instance stays null until one wakes.
    /// </summary>
    void Awake() {
        if (__instance == null) {
            __instance = this;
        }
    }

    void OnDestroy() {
        // Only destroying the instance that is Instance clears it.
        if (__instance == this) {
            __instance = null;
        }
    }

}
