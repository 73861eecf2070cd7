using System;
using UnityEngine;
using Xunit;

public class BattleTests : IDisposable
{
    public BattleTests()
    {
        EngineLoop.Reset();
    }

    public void Dispose()
    {
        EngineLoop.Reset();
    }
}
