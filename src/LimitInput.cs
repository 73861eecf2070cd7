/*
 * Keeps one integer in step with an input field and a slider; the value is bounded by minValue and
 * maxValue and may be adjusted by a check function. Edits from either control, or from AddValue,
 * go through Check and set curValue. LateUpdate then flushes the change flag once per frame: it
 * rewrites both controls and calls onValueChange. Awake sets the controls to whole numbers, and
 * Start attaches the listeners after that.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using SLua;

[CustomLuaClass]
public class LimitInput : MonoBehaviour {

    /// <summary>
    /// input field
    /// </summary>
    public NTextInput nInput;

    /// <summary>
    /// slider
    /// </summary>
    public Slider slider;

    /// <summary>
    /// 当值变化时调用
    /// </summary>
    public Action onValueChange;

    /// <summary>
    /// 定制检查
    /// </summary>
    Func<int, int> checkfunc;

    /// <summary>
    /// 最小
    /// </summary>
    public int minValue;

    /// <summary>
    /// 最大
    /// </summary>
    public int maxValue;

    /// <summary>
    /// 当前值
    /// </summary>
    private int _curValue;

    /// <summary>
    /// 该帧是否有变化
    /// </summary>
    private bool bChange;

    public int curValue
    {
        get { return _curValue; }
        set 
        {
            // The flag stays set until LateUpdate clears it, so several changes in one frame raise
            // only one notification.
            if(!bChange)
                bChange = _curValue != value;
            _curValue = value;
        }
    }

    void Awake()
    {
        if (null == nInput )
            nInput = GetComponent<NTextInput>();
        if (null == slider)
            slider = GetComponent<Slider>();

        if (null != nInput )
        {
            nInput.localInputField.contentType = InputField.ContentType.IntegerNumber;
            nInput.localInputField.keyboardType = TouchScreenKeyboardType.NumberPad;
        }
        if (null != slider)
        {
            //整数
            slider.wholeNumbers = true;
        }
    }

	// Use this for initialization
	void Start () {
        AddListener();
	}

    void LateUpdate()
    {
        if(bChange)
        {
            UpdateUI();
            if( null != onValueChange )
                onValueChange();
            bChange = false;
        }
    }

    /// <summary>
    /// 设置范围可设置默认值检查
    /// </summary>
    public void SetRange(int min, int max, Func<int, int> check = null)
    {
        minValue = min;
        maxValue = max;
        checkfunc = check;
        if (null != slider)
        {
            slider.minValue = minValue;
            slider.maxValue = maxValue;
        }
        // UpdateUI pushes the current value to the controls at once instead of waiting for
        // LateUpdate.
        UpdateUI();
    }

    public void AddValue(int addval)
    {
        curValue = Check( _curValue + addval );
    }

    int Check(int val)
    {
        // A value equal to the current one is returned unchanged and skips both the check function
        // and the clamp.
        if( val == _curValue )
            return val;

        if(null != checkfunc )
        {
            val = checkfunc(val);
        }
        // Example: with range 0 to 10 and current value 8, AddValue(5) checks 13 and clamps it to
        // 10.
        return Mathf.Clamp(val, minValue, maxValue);
    }

	/// <summary>
	/// update ui display
	/// </summary>
	void UpdateUI()
	{
        if (null != nInput )
        {
            nInput.text = _curValue.ToString();
        }

        if (null != slider )
        {
            slider.value = _curValue;
        }
	}

    /// <summary>
    /// on end edit input
    /// </summary>
	void OnEndEdit(string newText)
	{
		if(string.IsNullOrEmpty(newText)){return;}
		int newValue ;
		if(!int.TryParse(newText, out newValue))
		{
			nInput.text = _curValue.ToString();
			return ;
		}
        newValue = Check(newValue);
        // When Check maps the input back to the current value, no change is flagged, so the text
        // is rewritten here: with current 10 and max 10, typing 50 restores the field to "10".
        bChange = curValue != newValue;
        curValue = newValue;
        if( !bChange )
        {
            nInput.text = curValue.ToString();
        }
	}

    /// <summary>
    /// on slider value changed
    /// </summary>
    void OnSliderValueChanged(float newValue)
    {
        int newInt = Mathf.RoundToInt(newValue);
        // The flag compares the raw slider position, so if Check changes the value, LateUpdate
        // moves the slider back to the checked value.
        bChange = curValue != newInt;
        curValue = Check(newInt);
    }

	/// <summary>
	/// 增加监听事件
	/// </summary>
	void AddListener()
	{
        if (null != nInput )
        {
            nInput.OnSubmit = OnEndEdit;
        }

        if(null != slider )
        {
            // Removing the runtime listeners first leaves OnSliderValueChanged as the only
            // listener added through code.
            slider.onValueChanged.RemoveAllListeners();
            slider.onValueChanged.AddListener(OnSliderValueChanged);
        }
	}
}
