// Stand-in for the Unity engine (UnityEngine.EventSystems): only what the game's scripts use. Sends an event to the handlers of a GameObject, as the input module does.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// Execute calls the handler method on every component of the target that implements T and is
	/// an active and enabled Behaviour (other components always count). Tests deliver pointer
	/// events this way, e.g. ExecuteEvents.Execute(go, data, ExecuteEvents.pointerClickHandler).
	/// An exception thrown by one handler is logged and the next handler still runs.
	/// </summary>
	public static class ExecuteEvents
	{
		public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

		public static T ValidateEventData<T>(BaseEventData data) where T : class
		{
			T result = data as T;
			if (result == null && data != null)
			{
				throw new ArgumentException(string.Format("Invalid type: {0} passed to event expecting {1}", data.GetType(), typeof(T)));
			}
			return result;
		}

		static readonly EventFunction<IPointerEnterHandler> s_PointerEnterHandler = (h, d) => h.OnPointerEnter(ValidateEventData<PointerEventData>(d));
		static readonly EventFunction<IPointerExitHandler> s_PointerExitHandler = (h, d) => h.OnPointerExit(ValidateEventData<PointerEventData>(d));
		static readonly EventFunction<IPointerDownHandler> s_PointerDownHandler = (h, d) => h.OnPointerDown(ValidateEventData<PointerEventData>(d));
		static readonly EventFunction<IPointerUpHandler> s_PointerUpHandler = (h, d) => h.OnPointerUp(ValidateEventData<PointerEventData>(d));
		static readonly EventFunction<IPointerClickHandler> s_PointerClickHandler = (h, d) => h.OnPointerClick(ValidateEventData<PointerEventData>(d));
		static readonly EventFunction<IBeginDragHandler> s_BeginDragHandler = (h, d) => h.OnBeginDrag(ValidateEventData<PointerEventData>(d));
		static readonly EventFunction<IDragHandler> s_DragHandler = (h, d) => h.OnDrag(ValidateEventData<PointerEventData>(d));
		static readonly EventFunction<IEndDragHandler> s_EndDragHandler = (h, d) => h.OnEndDrag(ValidateEventData<PointerEventData>(d));

		public static EventFunction<IPointerEnterHandler> pointerEnterHandler
		{
			get { return s_PointerEnterHandler; }
		}

		public static EventFunction<IPointerExitHandler> pointerExitHandler
		{
			get { return s_PointerExitHandler; }
		}

		public static EventFunction<IPointerDownHandler> pointerDownHandler
		{
			get { return s_PointerDownHandler; }
		}

		public static EventFunction<IPointerUpHandler> pointerUpHandler
		{
			get { return s_PointerUpHandler; }
		}

		public static EventFunction<IPointerClickHandler> pointerClickHandler
		{
			get { return s_PointerClickHandler; }
		}

		public static EventFunction<IBeginDragHandler> beginDragHandler
		{
			get { return s_BeginDragHandler; }
		}

		public static EventFunction<IDragHandler> dragHandler
		{
			get { return s_DragHandler; }
		}

		public static EventFunction<IEndDragHandler> endDragHandler
		{
			get { return s_EndDragHandler; }
		}

		static bool ShouldSendToComponent<T>(Component component) where T : IEventSystemHandler
		{
			if (!(component is T))
			{
				return false;
			}
			Behaviour behaviour = component as Behaviour;
			if (!ReferenceEquals(behaviour, null))
			{
				return behaviour.isActiveAndEnabled;
			}
			return true;
		}

		static List<T> GetEventList<T>(GameObject go) where T : IEventSystemHandler
		{
			List<T> results = new List<T>();
			if (go == null)
			{
				return results;
			}
			Component[] components = go.GetComponents<Component>();
			for (int i = 0; i < components.Length; i++)
			{
				if (ShouldSendToComponent<T>(components[i]))
				{
					results.Add((T)(object)components[i]);
				}
			}
			return results;
		}

		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
		{
			List<T> handlers = GetEventList<T>(target);
			for (int i = 0; i < handlers.Count; i++)
			{
				try
				{
					functor(handlers[i], eventData);
				}
				catch (Exception e)
				{
					Debug.LogError(e.ToString());
				}
			}
			return handlers.Count > 0;
		}

		/// <summary>Sends the event to the first object, from root up through its parents, that can handle it.</summary>
		public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
		{
			GameObject handler = GetEventHandler<T>(root);
			if (handler != null)
			{
				Execute(handler, eventData, callbackFunction);
			}
			return handler;
		}

		static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler
		{
			return GetEventList<T>(go).Count > 0;
		}

		public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
		{
			if (root == null)
			{
				return null;
			}
			for (Transform t = root.transform; t != null; t = t.parent)
			{
				if (CanHandleEvent<T>(t.gameObject))
				{
					return t.gameObject;
				}
			}
			return null;
		}
	}
}
