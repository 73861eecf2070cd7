// Stand-in for the Unity engine (UnityEngine.EventSystems): only what the game's scripts use. Base of the UI components, with the messages they override.
namespace UnityEngine.EventSystems
{
	/// <summary>
	/// The engine loop finds these messages by name; being virtual, the most derived override runs.
	/// OnRectTransformDimensionsChange, OnBeforeTransformParentChanged and OnTransformParentChanged
	/// are sent by the RectTransform / Transform stand-in.
	/// </summary>
	public abstract class UIBehaviour : MonoBehaviour
	{
		protected virtual void Awake()
		{
		}

		protected virtual void OnEnable()
		{
		}

		protected virtual void Start()
		{
		}

		protected virtual void OnDisable()
		{
		}

		protected virtual void OnDestroy()
		{
		}

		public virtual bool IsActive()
		{
			return isActiveAndEnabled;
		}

		protected virtual void OnRectTransformDimensionsChange()
		{
		}

		protected virtual void OnBeforeTransformParentChanged()
		{
		}

		protected virtual void OnTransformParentChanged()
		{
		}
	}
}
