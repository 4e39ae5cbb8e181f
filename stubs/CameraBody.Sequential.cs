// Stand-in for the camera body (see CameraBody.cs): its shutter button, which the photographer
// presses halfway or fully; the program takes a full press as the start of a shot, a bracket
// series or a time-lapse.

internal static partial class BodyProp
{
	/// <summary>0 released, 1 pressed halfway, 2 pressed fully.</summary>
	internal const string ShutterButton = "ShutterButton";
}

internal sealed partial class CameraBody
{
	private static readonly string[] declaredSequential =
	{
		Declare(BodyProp.ShutterButton, 0, 0, 1, 2),
	};
}
