using System;
using UnityEngine;
using Xunit;

public class UtilTests : IDisposable
{
	public UtilTests()
	{
		EngineLoop.Reset();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
	}
}
