// Stand-in for the camera body (see CameraBody.cs): its focus settings, and the focus modes as
// the maker's SDK names them.

internal static class FF_SDK
{
	internal enum EFFFocusMode
	{
		FF_SDK_FOCUSMODE_AFZ = 4,
	}
}

internal static partial class BodyProp
{
	/// <summary>1 manual, 2 single AF, 3 continuous AF, 4 zone AF (FF_SDK_FOCUSMODE_AFZ).</summary>
	internal const string FocusMode = "FocusMode";

	/// <summary>
	/// The AF mode, which is the focus area's type: 32769 single point, 32770 zone, 32771 wide
	/// (the body picks the area, so it has no size).
	/// </summary>
	internal const string AFMode = "AFMode";

	/// <summary>The number of focus points to choose from: 117 or 425.</summary>
	internal const string FocusPoints = "FocusPoints";

	/// <summary>1 off, 2 on.</summary>
	internal const string FaceDetection = "FaceDetection";

	/// <summary>With face detection on: 1 faces only, 2 eyes auto, 3 right eye first, 4 left eye first.</summary>
	internal const string EyeDetection = "EyeDetection";

	/// <summary>The range the lens focuses in: 0 all, 1 near, 2 far.</summary>
	internal const string FocusLimiter = "FocusLimiter";

	/// <summary>1 while the computer places the focus area in live view, else 0.</summary>
	internal const string FocusArea = "FocusArea";

	/// <summary>
	/// The focus area's size: 1 (small) to 5 (large) for a single point; 3, 5 or 7 (the zone's
	/// width in points) for a zone.
	/// </summary>
	internal const string FocusAreaSize = "FocusAreaSize";
}

internal sealed partial class CameraBody
{
	private static readonly string[] declaredFocus =
	{
		Declare(BodyProp.FocusMode, 2, 1, 2, 3, (int)FF_SDK.EFFFocusMode.FF_SDK_FOCUSMODE_AFZ),
		Declare(BodyProp.AFMode, 32769, 32769, 32770, 32771),
		Declare(BodyProp.FocusPoints, 117, 117, 425),
		Declare(BodyProp.FaceDetection, 1, 1, 2),
		Declare(BodyProp.EyeDetection, 1, 1, 2, 3, 4),
		Declare(BodyProp.FocusLimiter, 0, 0, 1, 2),
		Declare(BodyProp.FocusArea, 0, 0, 1),
		Declare(BodyProp.FocusAreaSize, 3, 1, 2, 3, 4, 5, 7),
	};
}
