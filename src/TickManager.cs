using UnityEngine;
using System.Collections.Generic;
using Hugula;

public class TickManager : MonoBehaviour {

	static List<ITick> ticks = new List<ITick>();

	private static TickManager _tickManager;

    /// <summary>
    /// 单件模式（no nothing)
    /// </summary>
    /// <value>The instance.</value>
    public static TickManager instance
    {
        get
        {
            if (_tickManager == null)
            {
                var g=new GameObject("TickManager");
                _tickManager=g.AddComponent<TickManager>();
            }
            return _tickManager;
        }
    }

	public static void AddTick(ITick tick)
    {
		// The manager must exist for its Update to run the ticks; its Awake (run at once by
		// AddComponent) starts a fresh list.
		if (_tickManager == null) {
			var tm = instance;
				}
        // A tick that is already present is not added twice.
        if (!ticks.Contains(tick))
        {
            ticks.Add(tick);
        }
    }

    public static void RemoveTick(ITick tick)
    {
        ticks.Remove(tick);
    }
	public static void Clear()
	{
		ticks.Clear();
	}

	void Awake()
    {
		ticks = new List<ITick>();
	}

	void Update() {
		// Ticks run once per frame, in the order they were added.
		for (int i = 0; i < ticks.Count; i++) {
			ITick tick = ticks[i];
			tick.Tick();
			// A tick that removed itself (or one before it) leaves the next one at i.
			if (i < ticks.Count && ticks[i] != tick) i--;
		}
	}
    void OnDestroy()
    {
        ticks.Clear();
    }
		
}
