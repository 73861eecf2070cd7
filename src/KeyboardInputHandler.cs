/*
 * Handles the Escape key and a quit confirmation dialog shown by activating the mask. Escape runs
 * EscapeKeyDown when it is set; otherwise it toggles the dialog through QuitGame. The mask and the
 * cancel button close the dialog and call the stored Lua callback. The confirm button closes it
 * and finishes the Android activity. Pausing the app calls NTextInput.CloseKeyBoard.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using SLua;

[CustomLuaClass]
public class KeyboardInputHandler : MonoBehaviour
{
    public static KeyboardInputHandler instance;
    public Action EscapeKeyDown;
    public Action EnterKeyDown;
    public Button mask;

    public Button sureBtn;
    public Button cancelBtn;

    public Camera renderCamera;

    public LuaFunction cancelCallback;

    void Awake()
    {
        // The last instance to run Awake becomes the one the static QuitGame uses.
        instance = this;
        mask.onClick.AddListener(CancelClick);
        cancelBtn.onClick.AddListener(CancelClick);
        sureBtn.onClick.AddListener(SureClick);
    }

    void OnDestroy()
    {
        EscapeKeyDown = null;
        instance = null;
        // The Lua reference is disposed here because the component is going away.
        if (null != cancelCallback)
            cancelCallback.Dispose();
        cancelCallback = null;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (EscapeKeyDown != null)
            {
                EscapeKeyDown();
            }
            else
            {
                QuitGame(null);
            }
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus) NTextInput.CloseKeyBoard();
    }

    void CancelClick()
    {
        instance.mask.gameObject.SetActive(false);

        if (null != cancelCallback)
        {
            cancelCallback.call();
        }
    }
    void SureClick()
    {
        instance.mask.gameObject.SetActive(false);

        // These Java bridge calls only work in an Android player.
        AndroidJavaClass jcActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject joActivity = jcActivity.GetStatic<AndroidJavaObject>("currentActivity");
        joActivity.Call("finish");
    }

    public static void QuitGame(LuaFunction callback)
    {
        // Each call replaces the stored callback, and the Escape path passes null. Because the
        // call toggles, a second call closes the dialog.
        instance.cancelCallback = callback;
        if (instance.mask.gameObject.activeSelf)
        {
            instance.mask.gameObject.SetActive(false);
        }
        else
        {
            instance.mask.gameObject.SetActive(true);
        }
    }
}
