// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. What a coroutine may yield.
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction
	{
		// Stand-ins in this assembly (async operations) may override this to hold a coroutine back.
		internal virtual bool KeepWaitingInternal
		{
			get { return false; }
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	// A yield instruction that holds the coroutine while keepWaiting is true (checked every frame).
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current
		{
			get { return null; }
		}

		public bool MoveNext()
		{
			return keepWaiting;
		}

		public virtual void Reset()
		{
		}
	}
}
