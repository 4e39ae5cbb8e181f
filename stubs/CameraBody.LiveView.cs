// Stand-in for the camera body (see CameraBody.cs): what the live-view aids read of it.

internal static partial class BodyProp
{
	/// <summary>1 while the lens's own focus switch is set to manual, else 0.</summary>
	internal const string LensManualFocus = "LensManualFocus";
}

internal sealed partial class CameraBody
{
	private static readonly string[] declaredLiveView =
	{
		Declare(BodyProp.LensManualFocus, 0, 0, 1),
	};
}
