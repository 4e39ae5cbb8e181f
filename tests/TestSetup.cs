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

	/// <summary>
	/// A new camera object over a body of the model ("full" unless named), once the body has told
	/// its arrival: the arrival comes half a second after the camera is made, and a test that went
	/// on at once would see it land in the middle of what it checks.
	/// </summary>
	internal static unsafe CFFCamera* ArrivedCamera(string model = "full")
	{
		Environment.SetEnvironmentVariable("TETHER_CAMERA", model);
		CFFCamera* camera = Module1.NewCamera();
		Environment.SetEnvironmentVariable("TETHER_CAMERA", null);
		CameraBody body = CameraBody.Of(*(int*)((byte*)camera + 4192));
		if (body.Connected)
		{
			using (var arrived = new ManualResetEventSlim())
			{
				Action<BodyEvent, int, string> told = (evt, shot, prop) => { if (evt == BodyEvent.Connected) arrived.Set(); };
				body.Notify += told;
				arrived.Wait(5000);
				body.Notify -= told;
			}
		}
		return camera;
	}
}
