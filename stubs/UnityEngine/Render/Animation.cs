// Stand-in for the Unity engine (UnityEngine): Animation, Animator and ParticleSystem as plain bookkeeping; nothing is animated.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode
	{
		Once = 1,
		Loop = 2,
		PingPong = 4,
		Default = 0,
		ClampForever = 8,
		Clamp = 1
	}

	public sealed class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;

		public AnimationClip()
		{
			name = string.Empty;
		}
	}

	/// <summary>One clip's playback record inside an Animation. Time does not advance here.</summary>
	public sealed class AnimationState
	{
		internal AnimationState(string name, AnimationClip clip)
		{
			this.name = name;
			this.clip = clip;
			speed = 1f;
			weight = 1f;
			wrapMode = clip != null ? clip.wrapMode : WrapMode.Default;
		}

		public string name { get; set; }
		public AnimationClip clip { get; private set; }
		public bool enabled { get; set; }
		public float speed { get; set; }
		public float time { get; set; }
		public float weight { get; set; }
		public WrapMode wrapMode { get; set; }

		public float length
		{
			get { return clip != null ? clip.length : 0f; }
		}

		/// <summary>time / length (0 for an empty clip).</summary>
		public float normalizedTime
		{
			get { return length > 0f ? time / length : 0f; }
			set { time = value * length; }
		}
	}

	/// <summary>
	/// A set of named clips. Play / CrossFade enable one state and disable the others; Stop
	/// disables and rewinds. isPlaying is true while any state is enabled.
	/// </summary>
	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> m_States = new List<AnimationState>();

		public AnimationClip clip;
		public WrapMode wrapMode;

		public AnimationState this[string name]
		{
			get
			{
				for (int i = 0; i < m_States.Count; i++)
				{
					if (m_States[i].name == name)
					{
						return m_States[i];
					}
				}
				return null;
			}
		}

		public bool isPlaying
		{
			get
			{
				for (int i = 0; i < m_States.Count; i++)
				{
					if (m_States[i].enabled)
					{
						return true;
					}
				}
				return false;
			}
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState s = this[newName];
			if (s != null)
			{
				m_States.Remove(s);
			}
			m_States.Add(new AnimationState(newName, clip));
		}

		public bool IsPlaying(string name)
		{
			AnimationState s = this[name];
			return s != null && s.enabled;
		}

		/// <summary>Plays the default clip; false when there is none.</summary>
		public bool Play()
		{
			if (clip == null)
			{
				return false;
			}
			if (this[clip.name] == null)
			{
				AddClip(clip, clip.name);
			}
			return Play(clip.name);
		}

		/// <summary>Enables the named state (its time kept) and disables the others; false for an unknown name.</summary>
		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			if (s == null)
			{
				return false;
			}
			for (int i = 0; i < m_States.Count; i++)
			{
				m_States[i].enabled = false;
			}
			s.enabled = true;
			return true;
		}

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		public void Stop()
		{
			for (int i = 0; i < m_States.Count; i++)
			{
				m_States[i].enabled = false;
				m_States[i].time = 0f;
			}
		}

		public void Stop(string name)
		{
			AnimationState s = this[name];
			if (s != null)
			{
				s.enabled = false;
				s.time = 0f;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return new List<AnimationState>(m_States).GetEnumerator();
		}
	}

	/// <summary>The state an Animator reports: the name last played and its normalized time.</summary>
	public struct AnimatorStateInfo
	{
		internal int m_Hash;
		internal float m_NormalizedTime;

		public int shortNameHash
		{
			get { return m_Hash; }
		}

		public int fullPathHash
		{
			get { return m_Hash; }
		}

		public float normalizedTime
		{
			get { return m_NormalizedTime; }
		}

		public float length
		{
			get { return 0f; }
		}

		public bool IsName(string name)
		{
			return Animator.StringToHash(name) == m_Hash;
		}
	}

	/// <summary>
	/// Keeps parameters by hash and the state last asked for by Play / CrossFade, per layer.
	/// Triggers stay set until ResetTrigger (no state machine consumes them here).
	/// </summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<int, float> m_Floats = new Dictionary<int, float>();
		readonly Dictionary<int, int> m_Ints = new Dictionary<int, int>();
		readonly Dictionary<int, bool> m_Bools = new Dictionary<int, bool>();
		readonly Dictionary<int, AnimatorStateInfo> m_Layers = new Dictionary<int, AnimatorStateInfo>();

		public float speed = 1f;

		/// <summary>A stable hash of the name (FNV-1a over its UTF-16 code units).</summary>
		public static int StringToHash(string name)
		{
			unchecked
			{
				uint h = 2166136261;
				foreach (char c in name ?? string.Empty)
				{
					h = (h ^ c) * 16777619;
				}
				return (int)h;
			}
		}

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			AnimatorStateInfo info = new AnimatorStateInfo();
			info.m_Hash = StringToHash(stateName);
			info.m_NormalizedTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
			m_Layers[layer < 0 ? 0 : layer] = info;
		}

		public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity)
		{
			Play(stateName, layer, normalizedTimeOffset);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			AnimatorStateInfo info;
			m_Layers.TryGetValue(layerIndex, out info);
			return info;
		}

		public void SetFloat(string name, float value)
		{
			m_Floats[StringToHash(name)] = value;
		}

		public float GetFloat(string name)
		{
			float v;
			m_Floats.TryGetValue(StringToHash(name), out v);
			return v;
		}

		public void SetInteger(string name, int value)
		{
			m_Ints[StringToHash(name)] = value;
		}

		public int GetInteger(string name)
		{
			int v;
			m_Ints.TryGetValue(StringToHash(name), out v);
			return v;
		}

		public void SetBool(string name, bool value)
		{
			m_Bools[StringToHash(name)] = value;
		}

		public bool GetBool(string name)
		{
			bool v;
			m_Bools.TryGetValue(StringToHash(name), out v);
			return v;
		}

		public void SetTrigger(string name)
		{
			m_Bools[StringToHash(name)] = true;
		}

		public void ResetTrigger(string name)
		{
			m_Bools[StringToHash(name)] = false;
		}
	}

	/// <summary>Play / Pause / Stop bookkeeping; no particles are simulated.</summary>
	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool isPaused { get; private set; }

		public bool isStopped
		{
			get { return !isPlaying && !isPaused; }
		}

		public float time { get; set; }

		public void Play(bool withChildren = true)
		{
			isPlaying = true;
			isPaused = false;
		}

		public void Pause(bool withChildren = true)
		{
			if (isPlaying)
			{
				isPlaying = false;
				isPaused = true;
			}
		}

		public void Stop(bool withChildren = true)
		{
			isPlaying = false;
			isPaused = false;
			time = 0f;
		}

		public void Clear(bool withChildren = true)
		{
		}
	}
}
