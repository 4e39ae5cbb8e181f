using System;
using System.Threading;

/// <summary>What the test classes share.</summary>
internal static class TestSetup
{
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
