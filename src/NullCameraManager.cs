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

    void Awake() {
        // Only the first instance to wake becomes Instance.
        if (__instance == null) {
            __instance = this;
        }
    }

    void OnDestroy() {
        // Destroying any instance clears Instance.
        __instance = null;
    }

}
