// Stand-in for the camera body (see CameraBody.cs): its shutter button, which the photographer
// presses halfway or fully; the program takes a full press as the start of a shot, a bracket
// series or a time-lapse. The exposure bias and the lens position that a bracket steps are
// properties too, so each picture of a bracket shows its own.

internal static partial class BodyProp
{
	/// <summary>0 released, 1 pressed halfway, 2 pressed fully.</summary>
	internal const string ShutterButton = "ShutterButton";
	/// <summary>The exposure bias in steps of 1/3 EV, and the lens position (0 near .. 4095 far).</summary>
	internal const string ExposureBias = "ExposureBias", FocusPosition = "FocusPosition";
}

internal sealed partial class CameraBody
{
	private static readonly string[] declaredSequential =
	{
		Declare(BodyProp.ShutterButton, 0, 0, 1, 2),
		Declare(BodyProp.ExposureBias, 0),
		Declare(BodyProp.FocusPosition, 2047),
	};
}
