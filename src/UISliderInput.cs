/*
 * Keeps an integer value within minValue..maxValue and mirrors it into a Slider and an optional
 * number text field, with optional buttons that step it up and down. Every input path, whether
 * slider drag, submitted text, step buttons or property setters, goes through the value setter,
 * which clamps the value and calls Refresh. Refresh pushes the value back into the slider and the
 * text and invokes funcValueChanged. SetValue does the same with the callback suppressed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SLua;

[SLua.CustomLuaClass]
public class UISliderInput : MonoBehaviour
{
	public NTextInput nInput = null;
    public Slider     slider;
    public Button     moreButton;
    public Button     lessButton;
    public int        addValue;
    public int        subValue;
	
    /// <summary>
    /// True only during SetValue, so that Refresh skips funcValueChanged.
    /// </summary>
    private bool mIsLock = false;

    private int mMinValue;
    public int minValue { 
        get { return mMinValue; } 
        set { 
            mMinValue = value; 
            // Reassigns value to re-clamp the current value against the new bounds and refresh.
            this.value = Mathf.Clamp(mValue, value, maxValue);
        } 
    }

    private int mMaxValue = 1;
    public int maxValue 
    { 
        get { return mMaxValue; } 
        set { 
            mMaxValue = value; 
            this.value = Mathf.Clamp(mValue, minValue, value);
        } 
    }

    private int mValue;
    public int value 
    { 
        get { return mValue; } 
        set { 
            // Example with min 1 and max 10: setting 15 stores 10, and setting -3 stores 1.
            mValue = Mathf.Clamp(value, minValue, maxValue); 
            Refresh();
        }
    }
    public Action<int> funcValueChanged;

    public void SetRange(int nMinValue, int nMaxValue)
    {
        // Each setter re-clamps and refreshes, so this method runs Refresh, and the callback,
        // three times.
        minValue = nMinValue;
        maxValue = nMaxValue;
        Refresh();
    }

	void Awake()
	{
		if (null == slider)
        {
            Debug.LogError("You must set Slider refer object into script!");
            // Without a slider no listeners are registered, so the buttons and the text field do
            // nothing.
            return;
        }

        if (nInput != null)
        {
		    nInput.localInputField.contentType = InputField.ContentType.IntegerNumber;
		    nInput.localInputField.keyboardType = TouchScreenKeyboardType.NumberPad;
        }
        slider.wholeNumbers = true;
		RegisterEvents();
	}
    void OnDestroy()
    {
        if (slider != null)
			slider.onValueChanged.RemoveAllListeners();
        if (nInput != null)
            nInput.OnSubmit = null;
        if (moreButton != null)
            moreButton.onClick.RemoveAllListeners();
        if (lessButton != null)
            lessButton.onClick.RemoveAllListeners();

        funcValueChanged = null;
    }

	void RegisterEvents()
	{
		slider.onValueChanged.RemoveAllListeners();
        slider.onValueChanged.AddListener(OnSliderValueChanged);
        if (nInput != null)
        {
            nInput.OnSubmit = OnEndEdit;
        }
        if (moreButton != null)
        {
	        moreButton.onClick.RemoveAllListeners();
            moreButton.onClick.AddListener(OnAddValue);
	    }
        if (lessButton != null)
        {
	        lessButton.onClick.RemoveAllListeners();
            lessButton.onClick.AddListener(OnSubValue);
	    }
	}

    void OnEndEdit(string rNewText)
    {
        // Empty or non-integer text is ignored and value is left unchanged.
        if (string.IsNullOrEmpty(rNewText))
            return;

        int nNewNumber = 0;
        if (!int.TryParse(rNewText, out nNewNumber))
            return;

        value = Mathf.RoundToInt(nNewNumber);
    }

    void OnSliderValueChanged(float fNewValue)
    {
        value = Mathf.RoundToInt(fNewValue);
    }

    void OnAddValue()
    {
        value += addValue;
    }

    void OnSubValue()
    {
        value -= subValue;
    }

    public void Refresh()
    {
        if (slider != null)
        {
            slider.minValue = minValue;
            slider.maxValue = maxValue;
            // Assigning the slider may raise its onValueChanged back into OnSliderValueChanged;
            // the value is already clamped, so it resolves to the same number.
            slider.value = value;
        }

        if (nInput != null)
            nInput.text = value.ToString();

        if (funcValueChanged != null && !mIsLock)
            funcValueChanged(value);
    }

    public void SetValue(int v)
    {
        mIsLock = true;
        this.value = v;
        mIsLock = false;
    }

}
