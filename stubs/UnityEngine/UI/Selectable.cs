// Stand-in for the Unity engine (UnityEngine.UI): only what the game's scripts use. Selectable and the controls built on it (Button, Toggle, Slider, InputField).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public enum TouchScreenKeyboardType
	{
		Default = 0,
		ASCIICapable = 1,
		NumbersAndPunctuation = 2,
		URL = 3,
		NumberPad = 4
	}
}

namespace UnityEngine.UI
{
	/// <summary>Visual state transitions are not modelled: the pointer handlers do nothing here.</summary>
	public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
	{
		[SerializeField]
		bool m_Interactable = true;

		public bool interactable
		{
			get { return m_Interactable; }
			set { m_Interactable = value; }
		}

		/// <summary>
		/// Unity also returns false while a parent CanvasGroup blocks interaction; this stub checks
		/// only the flag.
		/// </summary>
		public virtual bool IsInteractable()
		{
			return m_Interactable;
		}

		public virtual void OnPointerDown(PointerEventData eventData)
		{
		}

		public virtual void OnPointerUp(PointerEventData eventData)
		{
		}

		public virtual void OnPointerEnter(PointerEventData eventData)
		{
		}

		public virtual void OnPointerExit(PointerEventData eventData)
		{
		}
	}

	public class Button : Selectable, IPointerClickHandler
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent
		{
		}

		[SerializeField]
		ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick
		{
			get { return m_OnClick; }
			set { m_OnClick = value; }
		}

		/// <summary>A click invokes onClick while the button is active and interactable.</summary>
		public virtual void OnPointerClick(PointerEventData eventData)
		{
			// Unity's Button ignores clicks other than the left mouse button; this stub has no
			// button check, so any click counts.
			if (!IsActive() || !IsInteractable())
			{
				return;
			}
			m_OnClick.Invoke();
		}
	}

	public class Toggle : Selectable
	{
		[Serializable]
		public class ToggleEvent : UnityEvent<bool>
		{
		}

		/// <summary>
		/// Nothing here ever invokes it: this stub has no isOn and no click handling, unlike
		/// Unity's Toggle.
		/// </summary>
		public ToggleEvent onValueChanged = new ToggleEvent();
	}

	/// <summary>
	/// value stays within minValue..maxValue (rounded with wholeNumbers); a change invokes
	/// onValueChanged. Changing a bound or wholeNumbers re-applies the value.
	/// </summary>
	[RequireComponent(typeof(RectTransform))]
	public class Slider : Selectable
	{
		[Serializable]
		public class SliderEvent : UnityEvent<float>
		{
		}

		[SerializeField]
		float m_MinValue = 0f;
		[SerializeField]
		float m_MaxValue = 1f;
		[SerializeField]
		bool m_WholeNumbers = false;
		[SerializeField]
		protected float m_Value;
		[SerializeField]
		SliderEvent m_OnValueChanged = new SliderEvent();

		public float minValue
		{
			get { return m_MinValue; }
			set
			{
				if (m_MinValue == value)
				{
					return;
				}
				m_MinValue = value;
				Set(m_Value);
			}
		}

		public float maxValue
		{
			get { return m_MaxValue; }
			set
			{
				if (m_MaxValue == value)
				{
					return;
				}
				m_MaxValue = value;
				Set(m_Value);
			}
		}

		public bool wholeNumbers
		{
			get { return m_WholeNumbers; }
			set
			{
				if (m_WholeNumbers == value)
				{
					return;
				}
				m_WholeNumbers = value;
				Set(m_Value);
			}
		}

		public virtual float value
		{
			get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; }
			set { Set(value); }
		}

		public SliderEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		void Set(float input)
		{
			float newValue = Mathf.Clamp(input, m_MinValue, m_MaxValue);
			if (m_WholeNumbers)
			{
				newValue = Mathf.Round(newValue);
			}
			if (m_Value == newValue)
			{
				return;
			}
			m_Value = newValue;
			m_OnValueChanged.Invoke(newValue);
		}
	}

	/// <summary>Holds the field's settings; no typing happens here (the game edits natively).</summary>
	public class InputField : Selectable
	{
		public enum ContentType
		{
			Standard = 0,
			Autocorrected = 1,
			IntegerNumber = 2,
			DecimalNumber = 3,
			Alphanumeric = 4,
			Name = 5,
			EmailAddress = 6,
			Password = 7,
			Pin = 8,
			Custom = 9
		}

		public enum LineType
		{
			SingleLine = 0,
			MultiLineSubmit = 1,
			MultiLineNewline = 2
		}

		[SerializeField]
		Text m_TextComponent;
		[SerializeField]
		Graphic m_Placeholder;
		[SerializeField]
		int m_CharacterLimit;
		[SerializeField]
		ContentType m_ContentType = ContentType.Standard;
		[SerializeField]
		LineType m_LineType = LineType.SingleLine;
		[SerializeField]
		TouchScreenKeyboardType m_KeyboardType = TouchScreenKeyboardType.Default;

		public Text textComponent
		{
			get { return m_TextComponent; }
			set { m_TextComponent = value; }
		}

		public Graphic placeholder
		{
			get { return m_Placeholder; }
			set { m_Placeholder = value; }
		}

		public int characterLimit
		{
			get { return m_CharacterLimit; }
			set { m_CharacterLimit = Math.Max(0, value); }
		}

		public ContentType contentType
		{
			get { return m_ContentType; }
			// Only stored here; Unity's setter also applies the type's line type, keyboard type
			// and character validation.
			set { m_ContentType = value; }
		}

		public LineType lineType
		{
			get { return m_LineType; }
			set { m_LineType = value; }
		}

		public bool multiLine
		{
			get { return m_LineType != LineType.SingleLine; }
		}

		public TouchScreenKeyboardType keyboardType
		{
			get { return m_KeyboardType; }
			set { m_KeyboardType = value; }
		}
	}
}
