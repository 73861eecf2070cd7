// Stand-in for the Unity engine (UnityEngine.UI): only what the game's scripts use. The layout interfaces, LayoutElement and CanvasScaler.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public interface ILayoutElement
	{
		void CalculateLayoutInputHorizontal();
		void CalculateLayoutInputVertical();
		float minWidth { get; }
		float preferredWidth { get; }
		float flexibleWidth { get; }
		float minHeight { get; }
		float preferredHeight { get; }
		float flexibleHeight { get; }
		int layoutPriority { get; }
	}

	public interface ILayoutController
	{
		void SetLayoutHorizontal();
		void SetLayoutVertical();
	}

	public interface ILayoutGroup : ILayoutController
	{
	}

	/// <summary>Sizes a layout group would use for this element; -1 means unset.</summary>
	[RequireComponent(typeof(RectTransform))]
	public class LayoutElement : UIBehaviour, ILayoutElement
	{
		[SerializeField]
		float m_MinWidth = -1f;
		[SerializeField]
		float m_MinHeight = -1f;
		[SerializeField]
		float m_PreferredWidth = -1f;
		[SerializeField]
		float m_PreferredHeight = -1f;
		[SerializeField]
		float m_FlexibleWidth = -1f;
		[SerializeField]
		float m_FlexibleHeight = -1f;

		public virtual void CalculateLayoutInputHorizontal()
		{
		}

		public virtual void CalculateLayoutInputVertical()
		{
		}

		/// <summary>
		/// Setters here only store the value; Unity's LayoutElement setters also mark the layout
		/// for rebuild when it changes.
		/// </summary>
		public virtual float minWidth
		{
			get { return m_MinWidth; }
			set { m_MinWidth = value; }
		}

		public virtual float minHeight
		{
			get { return m_MinHeight; }
			set { m_MinHeight = value; }
		}

		public virtual float preferredWidth
		{
			get { return m_PreferredWidth; }
			set { m_PreferredWidth = value; }
		}

		public virtual float preferredHeight
		{
			get { return m_PreferredHeight; }
			set { m_PreferredHeight = value; }
		}

		public virtual float flexibleWidth
		{
			get { return m_FlexibleWidth; }
			set { m_FlexibleWidth = value; }
		}

		public virtual float flexibleHeight
		{
			get { return m_FlexibleHeight; }
			set { m_FlexibleHeight = value; }
		}

		/// <summary>
		/// Fixed at 1 here, while Unity's LayoutElement keeps a settable layoutPriority that starts
		/// at 1.
		/// </summary>
		public virtual int layoutPriority
		{
			get { return 1; }
		}
	}

	/// <summary>Keeps the reference resolution; the canvas itself is not rescaled.</summary>
	[RequireComponent(typeof(Canvas))]
	public class CanvasScaler : UIBehaviour
	{
		[SerializeField]
		Vector2 m_ReferenceResolution = new Vector2(800f, 600f);

		public Vector2 referenceResolution
		{
			get { return m_ReferenceResolution; }
			set { m_ReferenceResolution = value; }
		}
	}
}
