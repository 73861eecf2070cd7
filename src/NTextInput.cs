/*
 * Stands in for a Unity InputField by routing text entry through a native Android dialog. Init
 * copies styling and limits from localInputField, disables that field and loads the Java class. A
 * click opens the dialog with two runnables that only store the returned string in setTxt and
 * raise flags. Update applies the pending text and then raises OnValueChanged and OnSubmit, so
 * subscribers are notified from Update. Text reads and writes go to the field's Text component, or
 * to an EmojiInputRichText when that is the component in use.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[SLua.CustomLuaClass]
public class NTextInput : Selectable, IPointerClickHandler
{
    public InputField localInputField;
    public System.Action OnValueChanged;
    public System.Action<string> OnSubmit;
    /// <summary>
    /// Never set false in this class, so HideKeyBoard and SetEnable always return at once.
    /// </summary>
    private bool useUnity = true;

    private bool isStart = false;
    private int fontSize = 12;
    private Color32 color;
    private Color32 hintColor;
    private string hintText = string.Empty;
    private RectTransform rectTransform;
    private CanvasScaler canvasScaler;
    private int w = 0; //UITextField Width
    private int h = 0; //UITextField Height
    private int x = 0; //UITextField Left
    private int y = 0; //UITextField Top
    private bool isInit = false;
    private Vector3 lastPos;
    private Vector3[] t = new Vector3[4];
    private Text stext;
    private Text placeHolder;
    private int charLimit = 0;
    private bool multiLine = false;
    private TextAnchor align = TextAnchor.UpperLeft;
    private InputField.ContentType inputType = InputField.ContentType.Standard;
    /// <summary>
    /// Text handed over by a native callback and waiting for Update; null means nothing is pending.
    /// </summary>
    private string setTxt = null;
    private bool isValueChange = false;
    private bool isSubmit = false;
    private float scaleX = 1f;

    //初始化相关
    public void Init()
    {
        // The text getter and setter and Start all call Init, so this guard makes the setup run
        // once.
        if (isInit) return;
        isInit = true;

        // Must come first: it finds canvasScaler and yields the scale that fontSize below is
        // multiplied by.
        scaleX = GetScaleXWithCanvas();
        //init
        stext = localInputField.textComponent;
        // The placeholder must be a Text or null, or this cast throws InvalidCastException.
        placeHolder = (Text)localInputField.placeholder;
        if (placeHolder != null)
        {
            placeHolder.fontSize = stext.fontSize;
            hintText = placeHolder.text;
            hintColor = placeHolder.color;
        }
        else
        {
            hintText = string.Empty;
            hintColor = Color.black;
        }

        rectTransform = (RectTransform)localInputField.transform;
        // Converts the font size to screen pixels, e.g. 24 at scaleX 1.5 gives 36.
        fontSize = (int)(stext.fontSize * scaleX);
        color = stext.color;
        lastPos = rectTransform.position;
        charLimit = localInputField.characterLimit;
        multiLine = localInputField.multiLine;
        align = stext.alignment;
        inputType = localInputField.contentType;

        // Create disables localInputField, so taps reach OnPointerClick instead of Unity's own
        // editing.
        Create();
        ResetPosition();
    }

    private void Start()
    {
        Init();
        isStart = true;
        ResetPosition();
    }


    void OnEnable()
    {
        // OnEnable runs before Start on first activation, so isStart keeps Show and Hide from
        // running before Init.
        if (isStart) Show(0);
    }

    void OnDisable()
    {
        if (isStart) Hide(0);
    }

    void Update()
    {
        if (isStart == false) { return; }
        Vector3 cur = rectTransform.position;
        // Pending native text is applied first, so the placeholder check and the handlers below
        // see the new value.
        if (setTxt != null)
        {
            text = setTxt;
            setTxt = null;
        }

        if (cur != lastPos)
        {
            ResetPosition();
            lastPos = cur;
        }

        if (isValueChange)
        {
            isValueChange = false;
            if (placeHolder != null) placeHolder.gameObject.SetActive(text.Length == 0);
            if (OnValueChanged != null) OnValueChanged();
        }

        if (isSubmit)
        {
            isSubmit = false;
            // A submit also raised the value-change flag, which is handled above, so
            // OnValueChanged fires before OnSubmit in the same frame.
            if (OnSubmit != null) OnSubmit(text);
        }
    }

    void ValueChangedHandler()
    {
        isValueChange = true;
    }

    void SubmitChangeHandler()
    {
        isValueChange = true;
        isSubmit = true;
    }

    void UpdatePosition()
    {
        // Moves each corner into the canvas scaler's local space, scales it to pixels and shifts
        // it by half the screen. For example, a corner at (-100, 50) with scaleX 1 on a 1334x750
        // screen becomes (567, 425). Needs canvasScaler, which GetScaleXWithCanvas sets only when
        // an ancestor has one.
        rectTransform.GetWorldCorners(t);
        for (int i = 0; i < t.Length; i++)
        {
            t[i] = canvasScaler.transform.worldToLocalMatrix.MultiplyPoint3x4(t[i]) * scaleX
                   + new Vector3(Screen.width / 2, Screen.height / 2); ;
        }
        w = (int)(t[2].x - t[1].x);
        h = (int)(t[1].y - t[0].y);
        x = (int)t[0].x;
        y = (int)t[1].y;
        // Flips y to count from the top, e.g. a top edge at 425 on a 750-pixel screen gives 325.
        y = Screen.height - y;
    }

    float GetScaleXWithCanvas()
    {
        // The search starts at the parent and stops at the nearest ancestor with a CanvasScaler.
        Transform p = this.transform.parent;
        while (p != null)
        {
            canvasScaler = p.gameObject.GetComponent<CanvasScaler>();
            p = p.parent;
            if (canvasScaler != null)
            {
                break;
            }
        }

        if (canvasScaler == null)
        {
            // With no CanvasScaler, a reference width of 1334 is assumed, e.g. a 2668-pixel-wide
            // screen gives 2.
            return Screen.width / 1334f;
        }
        else
        {
            Vector2 v = canvasScaler.referenceResolution;
            return Screen.width / v.x;
        }
    }

    int GetColorValue(Color32 color)
    {
        // Packs the colour as ARGB in one int; opaque white becomes 0xFFFFFFFF, which is -1 as an
        // int.
        return color.a << 24 | color.r << 16 | color.g << 8 | color.b;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        Destroy();
    }

    public void Destroy()
    {
        OnSubmit = null;
        OnValueChanged = null;
    }

    #region 输入交互调用部分
    void Create()
    {
        localInputField.enabled = false;
        // ajc is static, so the Java class is looked up once and shared by every instance.
        if (ajc == null)
        {
            ajc = new AndroidJavaClass("com.peldavex.warx.NPlayerActivity");
        }
    }
    static AndroidJavaClass ajc = null;

    public void OnPointerClick(PointerEventData eventData)
    {
        // A limit of 0 or less becomes 1000, and the change is kept in charLimit.
        if (charLimit <= 0) charLimit = 1000;
        // Requires Create to have run, since ajc is only assigned there. The first runnable
        // reports an edit, the second a submit.
        ajc.CallStatic("ShowInput", text, multiLine, (int)inputType, charLimit,
             new AndroidJavaRunnable(() =>
             {
                 setTxt = ajc.CallStatic<string>("GetInputString"); ;
                 ValueChangedHandler();
             }
            ),
             new AndroidJavaRunnable(() =>
             {
                 setTxt = ajc.CallStatic<string>("GetInputString"); ;
                 SubmitChangeHandler();
                 isShownKeyboard = false;
             }
            )
            );
        isShownKeyboard = true;
    }

    void InputTextChanged(string s)
    {
        if (OnValueChanged != null) OnValueChanged();
    }
    #endregion
    #region 对外接口、属性
    public string text
    {
        get
        {
            Init();
            // EmojiInputRichText keeps the plain text in ltext and takes new text through
            // richText, so reads and writes use different members.
            if (stext is EmojiInputRichText)
                return (stext as EmojiInputRichText).ltext;
            return stext.text;
        }
        set
        {
            Init();
            if (stext is EmojiInputRichText)
                (stext as EmojiInputRichText).richText = value;
            else
                stext.text = value;
            // Unlike the Update path, the setter toggles the placeholder at once.
            if (localInputField.placeholder != null) localInputField.placeholder.gameObject.SetActive(text.Length == 0);
        }
    }

    public void ResetPosition()
    {

    }

    public void Show(int time)
    {

    }

    public void Hide(int time)
    {

    }

    public void HideKeyBoard()
    {
        if (useUnity) return;
        Init();
        ajc.CallStatic("closeKeyboard");
    }

    public void SetEnable(bool enable)
    {
        if (useUnity) return;
        Init();
    }

    public static void CloseKeyBoard()
    {
        // Calls native only after a click has shown the keyboard and no submit has come back
        // since.
        if (ajc != null && isShownKeyboard)
            ajc.CallStatic("closeKeyboard");
    }

    static bool isShownKeyboard = false;
    #endregion
}
