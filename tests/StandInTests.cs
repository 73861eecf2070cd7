using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Classes that run on the engine stand-in alone.
/// </summary>
public class StandInTests : IDisposable
{
	public StandInTests()
	{
		EngineLoop.Reset();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
	}

	[Fact]
	public void CircleLayoutPutsTheMiddleChildAtTheOriginAndTheOthersSymmetricallyOnTheArc()
	{
		var root = new GameObject("circle");
		var children = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			children[i] = new GameObject("c" + i).transform;
			children[i].SetParent(root.transform, false);
		}
		// The inactive fourth child is left out, so the middle of the three active children (index
		// 1) sits at the origin and the fourth stays at zero.
		children[3].gameObject.SetActive(false);
		root.AddComponent<TiledCircleLayOut>();

		Assert.True(children[1].localPosition.magnitude < 1e-3f);
		Assert.Equal(-children[0].localPosition.x, children[2].localPosition.x, 3);
		Assert.Equal(children[0].localPosition.y, children[2].localPosition.y, 3);
		// Child 0 lies 200 from (0, 200), the same distance as the middle child at the origin.
		Assert.Equal(200f, (children[0].localPosition - new Vector3(0, 200, 0)).magnitude, 2);
		Assert.Equal(Vector3.zero, children[3].localPosition);
	}

	[Fact]
	public void FollowGameObjectCopiesTheTargetPositionPlusOffsetEachFrame()
	{
		var target = new GameObject("target");
		target.AddComponent<RectTransform>();
		var followerObject = new GameObject("follower");
		followerObject.AddComponent<RectTransform>();
		var follower = followerObject.AddComponent<FollowGameObject>();
		follower.target = (RectTransform)target.transform;
		follower.offset = new Vector3(1, 2, 0);
		target.transform.position = new Vector3(10, 20, 0);
		// One tick copies the target plus offset: (10 + 1, 20 + 2).
		EngineLoop.Tick();
		Assert.Equal(new Vector3(11, 22, 0), follower.transform.position);
		target.transform.position = new Vector3(-5, 0, 0);
		EngineLoop.Tick();
		Assert.Equal(new Vector3(-4, 2, 0), follower.transform.position);
	}

	[Fact]
	public void BoxIndexPacksItsKeyAndMeasuresManhattanDistance()
	{
		var a = new BoxIndex { x = 3, y = 7 };
		var b = new BoxIndex { x = 1, y = 10 };
		Assert.Equal(BoxIndex.GetKey(3, 7), a.Key());
		// x goes in the upper 16 bits and y in the lower 16. The distance is |3 − 1| + |7 − 10| =
		// 5.
		Assert.Equal((3u << 16) | 7u, a.Key());
		Assert.Equal(5, a.distance(b));
		Assert.False(a.Equal(b));
	}
}
