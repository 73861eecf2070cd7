// Stand-in for the Unity engine (UnityEngine): TextAsset, a text file among the assets.
namespace UnityEngine
{
	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; private set; }
	}
}
