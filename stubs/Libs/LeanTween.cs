// Replacement for LeanTween (LeanTween, LTDescr, LeanTweenType): only what the game's scripts use; tweens advance in the engine's frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public enum LeanTweenType
{
	linear,
}

// One running tween. The setters return the same object so calls can be chained.
public class LTDescr
{
	internal enum Kind
	{
		Scale,
		MoveLocalY,
		Alpha,
		Value,
		MoveSpline,
	}

	internal Kind kind;
	internal GameObject target;
	internal float time;
	internal float delay;
	internal float elapsed;
	internal bool started;
	internal bool removed;
	internal int passesLeft = 1;	// -1: forever
	internal AnimationCurve curve;	// null: linear
	internal bool orientToPath;
	internal Action onStart;
	internal Action onComplete;
	internal Action<float> onUpdate;

	internal Vector3 fromVector;
	internal Vector3 toVector;
	internal float fromValue;
	internal float toValue;
	internal LTSpline spline;

	CanvasGroup canvasGroup;
	Graphic[] graphics;
	Renderer[] renderers;

	public LTDescr setEase(LeanTweenType easeType)
	{
		curve = null;
		return this;
	}

	// The curve maps the time ratio (0..1) to the blend between start and end.
	public LTDescr setEase(AnimationCurve easeCurve)
	{
		curve = easeCurve;
		return this;
	}

	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	public LTDescr setOnStart(Action onStart)
	{
		this.onStart = onStart;
		return this;
	}

	public LTDescr setOnComplete(Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	// Called every frame with the current value (value tweens) or the eased ratio (others).
	public LTDescr setOnUpdate(Action<float> onUpdate)
	{
		this.onUpdate = onUpdate;
		return this;
	}

	public LTDescr setOrientToPath(bool doesOrient)
	{
		orientToPath = doesOrient;
		return this;
	}

	// Number of passes; a negative count repeats forever. onComplete runs after the last pass.
	public LTDescr setRepeat(int repeat)
	{
		passesLeft = repeat < 0 ? -1 : Math.Max(1, repeat);
		return this;
	}

	// Runs once, when the delay is over: reads the start values from the object.
	internal void Begin()
	{
		Transform t = target.transform;
		switch (kind)
		{
			case Kind.Scale:
				fromVector = t.localScale;
				break;
			case Kind.MoveLocalY:
				fromValue = t.localPosition.y;
				break;
			case Kind.Alpha:
				fromValue = ReadAlpha();
				break;
		}
	}

	internal void Apply(float ratio)
	{
		float e = curve != null ? curve.Evaluate(ratio) : ratio;
		Transform t = target.transform;
		float reported = e;
		switch (kind)
		{
			case Kind.Scale:
				t.localScale = fromVector + (toVector - fromVector) * e;
				break;
			case Kind.MoveLocalY:
			{
				Vector3 p = t.localPosition;
				p.y = fromValue + (toValue - fromValue) * e;
				t.localPosition = p;
				break;
			}
			case Kind.Alpha:
				WriteAlpha(fromValue + (toValue - fromValue) * e);
				break;
			case Kind.Value:
				reported = fromValue + (toValue - fromValue) * e;
				break;
			case Kind.MoveSpline:
			{
				Vector3 pos = spline.point(e);
				t.position = pos;
				if (orientToPath)
				{
					Vector3 dir = e < 0.999f ? spline.point(e + 0.001f) - pos : pos - spline.point(e - 0.001f);
					if (dir.sqrMagnitude > 0f)
					{
						t.LookAt(pos + dir);
					}
				}
				break;
			}
		}
		if (onUpdate != null)
		{
			onUpdate(reported);
		}
	}

	// A CanvasGroup on the object takes the alpha; otherwise every UI graphic and renderer
	// material in the object and its children does.
	float ReadAlpha()
	{
		canvasGroup = target.GetComponent<CanvasGroup>();
		if (canvasGroup != null)
		{
			return canvasGroup.alpha;
		}
		graphics = target.GetComponentsInChildren<Graphic>(true);
		renderers = target.GetComponentsInChildren<Renderer>(true);
		if (graphics.Length > 0)
		{
			return graphics[0].color.a;
		}
		for (int i = 0; i < renderers.Length; i++)
		{
			if (renderers[i].material != null)
			{
				return renderers[i].material.color.a;
			}
		}
		return 1f;
	}

	void WriteAlpha(float a)
	{
		if (canvasGroup != null)
		{
			canvasGroup.alpha = a;
			return;
		}
		for (int i = 0; i < graphics.Length; i++)
		{
			if (graphics[i] != null)
			{
				Color c = graphics[i].color;
				c.a = a;
				graphics[i].color = c;
			}
		}
		for (int i = 0; i < renderers.Length; i++)
		{
			if (renderers[i] != null && renderers[i].material != null)
			{
				Material m = renderers[i].material;
				Color c = m.color;
				c.a = a;
				m.color = c;
			}
		}
	}
}

public static class LeanTween
{
	// Lives on a GameObject of its own; its Update advances every tween once a frame.
	sealed class Runner : MonoBehaviour
	{
		void Update()
		{
			Advance(Time.deltaTime);
		}

		void OnDestroy()
		{
			if (runner == this)
			{
				tweens.Clear();
				runner = null;
			}
		}
	}

	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static Runner runner;

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		LTDescr d = Push(gameObject, LTDescr.Kind.Scale, time);
		d.toVector = to;
		return d;
	}

	public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
	{
		LTDescr d = Push(gameObject, LTDescr.Kind.MoveLocalY, time);
		d.toValue = to;
		return d;
	}

	public static LTDescr alpha(GameObject gameObject, float to, float time)
	{
		LTDescr d = Push(gameObject, LTDescr.Kind.Alpha, time);
		d.toValue = to;
		return d;
	}

	public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
	{
		LTDescr d = Push(gameObject, LTDescr.Kind.Value, time);
		d.fromValue = from;
		d.toValue = to;
		d.onUpdate = callOnUpdate;
		return d;
	}

	// Without an object the tween belongs to the runner's own GameObject.
	public static LTDescr value(float from, float to, float time)
	{
		return value(Host().gameObject, null, from, to, time);
	}

	// Moves the object's world position along new LTSpline(to) in time seconds.
	public static LTDescr moveSpline(GameObject gameObject, Vector3[] to, float time)
	{
		LTDescr d = Push(gameObject, LTDescr.Kind.MoveSpline, time);
		d.spline = new LTSpline(to);
		return d;
	}

	// Stops every tween on the object without calling onComplete.
	public static void cancel(GameObject gameObject)
	{
		for (int i = tweens.Count - 1; i >= 0; i--)
		{
			if ((object)tweens[i].target == (object)gameObject)
			{
				tweens[i].removed = true;
				tweens.RemoveAt(i);
			}
		}
	}

	static Runner Host()
	{
		if (runner == null)
		{
			// First use, or the engine was reset: tweens of the old objects are gone.
			tweens.Clear();
			GameObject go = new GameObject("~LeanTween");
			runner = go.AddComponent<Runner>();
		}
		return runner;
	}

	static LTDescr Push(GameObject gameObject, LTDescr.Kind kind, float time)
	{
		if (gameObject == null)
		{
			throw new ArgumentNullException("gameObject");
		}
		Host();
		LTDescr d = new LTDescr();
		d.kind = kind;
		d.target = gameObject;
		d.time = time;
		tweens.Add(d);
		return d;
	}

	static void Remove(LTDescr d)
	{
		d.removed = true;
		tweens.Remove(d);
	}

	static void Advance(float dt)
	{
		if (tweens.Count == 0)
		{
			return;
		}
		// Callbacks may add or cancel tweens; new ones start moving next frame.
		LTDescr[] current = tweens.ToArray();
		for (int i = 0; i < current.Length; i++)
		{
			LTDescr d = current[i];
			if (d.removed)
			{
				continue;
			}
			if (d.target == null)
			{
				Remove(d);
				continue;
			}
			try
			{
				Step(d, dt);
			}
			catch (Exception e)
			{
				Debug.LogError(e.ToString());
			}
		}
	}

	static void Step(LTDescr d, float dt)
	{
		float step = dt;
		if (d.delay > 0f)
		{
			d.delay -= dt;
			if (d.delay > 0f)
			{
				return;
			}
			step = -d.delay;
			d.delay = 0f;
		}
		if (!d.started)
		{
			d.started = true;
			d.Begin();
			if (d.onStart != null)
			{
				d.onStart();
			}
			if (d.removed)
			{
				return;
			}
		}
		d.elapsed += step;
		if (d.time > 0f && d.elapsed < d.time)
		{
			d.Apply(d.elapsed / d.time);
			return;
		}
		if (d.passesLeft < 0 || d.passesLeft > 1)
		{
			// Another pass follows: it starts over from the beginning, keeping the time left over.
			if (d.passesLeft > 1)
			{
				d.passesLeft--;
			}
			d.elapsed = d.time > 0f ? d.elapsed % d.time : 0f;
			d.Apply(d.time > 0f ? d.elapsed / d.time : 1f);
			return;
		}
		d.Apply(1f);
		if (d.removed)
		{
			return;
		}
		Remove(d);
		if (d.onComplete != null)
		{
			d.onComplete();
		}
	}
}
