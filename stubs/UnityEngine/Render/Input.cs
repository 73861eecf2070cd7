// Stand-in for the Unity engine (UnityEngine): Input as static state that tests and the host set.
//
// Test/host API:
//   Input.mousePosition = v;              the pointer position in screen pixels
//   Input.SetTouches(params Touch[] t);   the touches reported from now on (kept until set again;
//                                         Input.SetTouches() with none clears them)
//   Input.touchPressureSupported = b;     default false
//   Input.PressKey(KeyCode k);            GetKeyDown(k) is true for the whole first frame
//                                         (Time.frameCount) in which it is asked, then false
//   Input.Reset();                        clears all of the above
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Canceled = 4
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
		public float pressure { get; set; }
		public float maximumPossiblePressure { get; set; }
	}

	public static class Input
	{
		static Touch[] s_Touches = new Touch[0];
		// A pressed key maps to the frame in which GetKeyDown first saw it (-1: not asked yet).
		static readonly Dictionary<KeyCode, int> s_KeyDown = new Dictionary<KeyCode, int>();

		public static Vector3 mousePosition { get; set; }

		public static bool touchPressureSupported { get; set; }

		public static int touchCount
		{
			get { return s_Touches.Length; }
		}

		/// <summary>A copy of the current touches.</summary>
		public static Touch[] touches
		{
			get { return (Touch[])s_Touches.Clone(); }
		}

		public static Touch GetTouch(int index)
		{
			return s_Touches[index];
		}

		/// <summary>Test/host: the touches reported from now on.</summary>
		public static void SetTouches(params Touch[] touches)
		{
			s_Touches = touches != null ? (Touch[])touches.Clone() : new Touch[0];
		}

		/// <summary>Test/host: a key went down; see GetKeyDown.</summary>
		public static void PressKey(KeyCode key)
		{
			s_KeyDown[key] = -1;
		}

		/// <summary>True during the first frame in which this is asked after PressKey(key).</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			int frame;
			if (!s_KeyDown.TryGetValue(key, out frame))
			{
				return false;
			}
			int now = Time.frameCount;
			if (frame < 0)
			{
				s_KeyDown[key] = now;
				return true;
			}
			if (frame == now)
			{
				return true;
			}
			s_KeyDown.Remove(key);
			return false;
		}

		/// <summary>Test/host: clears the pointer, touches, pressure support and key presses.</summary>
		public static void Reset()
		{
			mousePosition = Vector3.zero;
			touchPressureSupported = false;
			s_Touches = new Touch[0];
			s_KeyDown.Clear();
		}
	}
}
