// Stand-in for the game's Java input dialog (com.peldavex.warx.NPlayerActivity, opened by NTextInput), which has no device here: a test types into it.
using UnityEngine;

namespace JavaSide.com.peldavex.warx
{
	public class NPlayerActivity
	{
		static string s_Text = string.Empty;
		static int s_Limit;
		static AndroidJavaRunnable s_OnChange;
		static AndroidJavaRunnable s_OnSubmit;

		/// <summary>Opens the dialog on text; onChange runs on each edit and onSubmit when it is closed with done.</summary>
		public static void ShowInput(string text, bool multiLine, int inputType, int charLimit, AndroidJavaRunnable onChange, AndroidJavaRunnable onSubmit)
		{
			s_Text = text;
			s_Limit = charLimit;
			s_OnChange = onChange;
			s_OnSubmit = onSubmit;
		}

		public static string GetInputString()
		{
			return s_Text;
		}

		/// <summary>The player typing: the dialog keeps at most the character limit.</summary>
		public static void Type(string text)
		{
			s_Text = text.Length > s_Limit ? text.Substring(0, s_Limit) : text;
			s_OnChange();
		}

		/// <summary>The player pressing done.</summary>
		public static void Submit()
		{
			s_OnSubmit();
		}
	}
}
