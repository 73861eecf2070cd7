// Replacement for LeanTween's LTSpline (a Catmull-Rom path, walked at constant speed): only what the game's scripts use.
using UnityEngine;

public class LTSpline
{
	const int SamplesPerSegment = 20;

	// The points as given: the first and the last are control points only; the path runs from
	// pts[1] to pts[pts.Length - 2].
	public Vector3[] pts;

	Vector3[] ctrl;
	int segments;
	float[] sampleLength;	// arc length from the path's start to each sample
	float totalLength;

	public LTSpline(Vector3[] pts)
	{
		this.pts = pts;
		ctrl = pts ?? new Vector3[0];
		if (ctrl.Length > 0 && ctrl.Length < 4)
		{
			// Too few for a spline: the ends are repeated as control points so the path still
			// passes every given point.
			Debug.LogError("LTSpline needs four or more points; the ends are used as control points");
			Vector3[] padded = new Vector3[ctrl.Length + 2];
			padded[0] = ctrl[0];
			for (int i = 0; i < ctrl.Length; i++)
			{
				padded[i + 1] = ctrl[i];
			}
			padded[padded.Length - 1] = ctrl[ctrl.Length - 1];
			ctrl = padded;
		}
		segments = ctrl.Length >= 4 ? ctrl.Length - 3 : 0;
		int samples = segments * SamplesPerSegment;
		sampleLength = new float[samples + 1];
		if (segments == 0)
		{
			return;
		}
		Vector3 prev = Evaluate(0f);
		for (int s = 1; s <= samples; s++)
		{
			Vector3 cur = Evaluate((float)s / SamplesPerSegment);
			totalLength += Vector3.Distance(prev, cur);
			sampleLength[s] = totalLength;
			prev = cur;
		}
	}

	// Position at ratio (0..1) of the path's length.
	public Vector3 point(float ratio)
	{
		if (segments == 0)
		{
			return ctrl.Length > 0 ? ctrl[0] : Vector3.zero;
		}
		if (ratio <= 0f || totalLength <= 0f)
		{
			return Evaluate(0f);
		}
		if (ratio >= 1f)
		{
			return Evaluate(segments);
		}
		float target = ratio * totalLength;
		int lo = 0;
		int hi = sampleLength.Length - 1;
		while (hi - lo > 1)
		{
			int mid = (lo + hi) / 2;
			if (sampleLength[mid] < target)
			{
				lo = mid;
			}
			else
			{
				hi = mid;
			}
		}
		float span = sampleLength[hi] - sampleLength[lo];
		float frac = span > 0f ? (target - sampleLength[lo]) / span : 0f;
		return Evaluate((lo + frac) / SamplesPerSegment);
	}

	// u runs from 0 to segments; segment i goes from ctrl[i + 1] to ctrl[i + 2].
	Vector3 Evaluate(float u)
	{
		int i = (int)u;
		if (i >= segments)
		{
			i = segments - 1;
		}
		float t = u - i;
		Vector3 p0 = ctrl[i];
		Vector3 p1 = ctrl[i + 1];
		Vector3 p2 = ctrl[i + 2];
		Vector3 p3 = ctrl[i + 3];
		float t2 = t * t;
		float t3 = t2 * t;
		return (p1 * 2f
			+ (p2 - p0) * t
			+ (p0 * 2f - p1 * 5f + p2 * 4f - p3) * t2
			+ (p1 * 3f - p0 - p2 * 3f + p3) * t3) * 0.5f;
	}
}
