// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use.

namespace UnityEngine
{
	/// <summary>A bit mask of layers, convertible to and from int.</summary>
	public struct LayerMask
	{
		int m_Mask;

		public static implicit operator int(LayerMask mask)
		{
			return mask.m_Mask;
		}

		public static implicit operator LayerMask(int intVal)
		{
			LayerMask mask = new LayerMask();
			mask.m_Mask = intVal;
			return mask;
		}

		/// <summary>
		/// Index of a layer by name. Only Unity's built-in layers are known here (the game's own
		/// layer names live in its project settings, which are not part of the scripts): any
		/// other name gives -1, as Unity does for an undefined layer.
		/// </summary>
		public static int NameToLayer(string layerName)
		{
			switch (layerName)
			{
				case "Default":
					return 0;
				case "TransparentFX":
					return 1;
				case "Ignore Raycast":
					return 2;
				case "Water":
					return 4;
				case "UI":
					return 5;
				default:
					return -1;
			}
		}
	}
}
