// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. Base of the game's data assets.
namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public ScriptableObject()
		{
		}
	}
}
