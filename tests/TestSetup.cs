using System;
using System.Threading;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute { }
}

/// <summary>
/// The panels' background workers and timers run on the thread pool; enough threads are kept
/// ready that tests running one after another never wait for the pool to grow.
/// </summary>
internal static class TestSetup
{
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void Init()
	{
		ThreadPool.SetMinThreads(64, 64);
	}
}
