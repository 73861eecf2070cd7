// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. Coroutines stepped by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal bool m_Done;
		// The coroutine started for a yielded IEnumerator; it is stopped with this one.
		internal Coroutine m_Child;
		// Coroutines waiting for this one to end.
		internal List<Coroutine> m_Waiters;
		internal CoroutineRunner.Wait m_Wait;
		internal int m_Frame;
		internal double m_Until;
		internal YieldInstruction m_Instruction;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_Owner = owner;
			m_Routine = routine;
		}
	}

	internal static class CoroutineRunner
	{
		internal enum Wait
		{
			None,
			NextFrame,
			Seconds,
			EndOfFrame,
			Coroutine,
			Instruction
		}

		static List<Coroutine> s_All = new List<Coroutine>();

		// Runs the routine at once up to its first yield.
		public static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			// Start does not check the owner's object, unlike Unity, whose StartCoroutine on an
			// inactive object logs an error and runs nothing; here the routine runs at once up to
			// its first yield.
			Coroutine co = new Coroutine(owner, routine);
			s_All.Add(co);
			Resume(co);
			return co;
		}

		static void Resume(Coroutine co)
		{
			while (!co.m_Done)
			{
				co.m_Wait = Wait.None;
				co.m_Instruction = null;
				bool more;
				try
				{
					more = co.m_Routine.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Finish(co);
					return;
				}
				if (co.m_Done)
				{
					// Stopped from inside its own step.
					return;
				}
				if (!more)
				{
					Finish(co);
					return;
				}
				object y = co.m_Routine.Current;
				if (y == null)
				{
					co.m_Wait = Wait.NextFrame;
					co.m_Frame = Time.frameCount;
					return;
				}
				WaitForSeconds seconds = y as WaitForSeconds;
				if (seconds != null)
				{
					co.m_Wait = Wait.Seconds;
					co.m_Frame = Time.frameCount;
					co.m_Until = EngineLoop.s_Time + seconds.m_Seconds;
					return;
				}
				if (y is WaitForEndOfFrame)
				{
					co.m_Wait = Wait.EndOfFrame;
					co.m_Frame = EngineLoop.s_InFrame && !EngineLoop.s_InEndOfFrame ? Time.frameCount : Time.frameCount + 1;
					return;
				}
				Coroutine other = y as Coroutine;
				if (other != null)
				{
					if (other.m_Done)
					{
						continue;
					}
					co.m_Wait = Wait.Coroutine;
					AddWaiter(other, co);
					return;
				}
				IEnumerator nested = y as IEnumerator;
				if (nested != null)
				{
					Coroutine child = new Coroutine(co.m_Owner, nested);
					s_All.Add(child);
					co.m_Wait = Wait.Coroutine;
					co.m_Child = child;
					Resume(child);
					if (child.m_Done)
					{
						co.m_Child = null;
						continue;
					}
					AddWaiter(child, co);
					return;
				}
				YieldInstruction instruction = y as YieldInstruction;
				if (instruction != null && instruction.KeepWaitingInternal)
				{
					co.m_Wait = Wait.Instruction;
					co.m_Instruction = instruction;
					return;
				}
				if (instruction != null)
				{
					continue;
				}
				// Anything else waits one frame, like null.
				co.m_Wait = Wait.NextFrame;
				co.m_Frame = Time.frameCount;
				return;
			}
		}

		static void AddWaiter(Coroutine awaited, Coroutine waiter)
		{
			if (awaited.m_Waiters == null)
			{
				awaited.m_Waiters = new List<Coroutine>();
			}
			awaited.m_Waiters.Add(waiter);
		}

		// A coroutine that ends lets the ones waiting for it go on at once.
		static void Finish(Coroutine co)
		{
			co.m_Done = true;
			List<Coroutine> waiters = co.m_Waiters;
			co.m_Waiters = null;
			if (waiters == null)
			{
				return;
			}
			for (int i = 0; i < waiters.Count; i++)
			{
				Coroutine w = waiters[i];
				if (!w.m_Done && w.m_Wait == Wait.Coroutine)
				{
					if (ReferenceEquals(w.m_Child, co))
					{
						w.m_Child = null;
					}
					Resume(w);
				}
			}
		}

		public static void Stop(Coroutine co)
		{
			while (co != null && !co.m_Done)
			{
				co.m_Done = true;
				co.m_Waiters = null;
				co = co.m_Child;
			}
		}

		public static void Stop(MonoBehaviour owner, IEnumerator routine)
		{
			for (int i = 0; i < s_All.Count; i++)
			{
				Coroutine co = s_All[i];
				if (!co.m_Done && ReferenceEquals(co.m_Owner, owner) && ReferenceEquals(co.m_Routine, routine))
				{
					Stop(co);
				}
			}
		}

		public static void StopAll(MonoBehaviour owner)
		{
			for (int i = 0; i < s_All.Count; i++)
			{
				Coroutine co = s_All[i];
				if (!co.m_Done && ReferenceEquals(co.m_Owner, owner))
				{
					Stop(co);
				}
			}
		}

		static bool OwnerRuns(Coroutine co)
		{
			MonoBehaviour o = co.m_Owner;
			return !o.m_Destroyed && o.m_GameObject != null && o.m_GameObject.activeInHierarchy;
		}

		// After Update: coroutines waiting for a frame, for seconds or for an instruction.
		public static void StepFrame()
		{
			int n = s_All.Count;
			for (int i = 0; i < n; i++)
			{
				Coroutine co = s_All[i];
				if (co.m_Done)
				{
					continue;
				}
				if (!OwnerRuns(co))
				{
					Stop(co);
					continue;
				}
				switch (co.m_Wait)
				{
					case Wait.NextFrame:
						if (Time.frameCount > co.m_Frame)
						{
							Resume(co);
						}
						break;
					case Wait.Seconds:
						if (Time.frameCount > co.m_Frame && EngineLoop.s_Time >= co.m_Until)
						{
							Resume(co);
						}
						break;
					case Wait.Instruction:
						if (!co.m_Instruction.KeepWaitingInternal)
						{
							Resume(co);
						}
						break;
				}
			}
		}

		// At the end of the frame: coroutines waiting for WaitForEndOfFrame.
		public static void StepEndOfFrame()
		{
			int n = s_All.Count;
			for (int i = 0; i < n; i++)
			{
				Coroutine co = s_All[i];
				if (co.m_Done || co.m_Wait != Wait.EndOfFrame || co.m_Frame > Time.frameCount)
				{
					continue;
				}
				if (!OwnerRuns(co))
				{
					Stop(co);
					continue;
				}
				Resume(co);
			}
		}

		public static void Compact()
		{
			s_All.RemoveAll(c => c.m_Done);
		}

		public static void Clear()
		{
			for (int i = 0; i < s_All.Count; i++)
			{
				s_All[i].m_Done = true;
			}
			s_All.Clear();
		}
	}
}
