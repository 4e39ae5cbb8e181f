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
}

internal sealed partial class CameraBody
{
	private static readonly string[] declaredFocus =
	{
		Declare(BodyProp.FocusMode, 2, 1, 2, 3, (int)FF_SDK.EFFFocusMode.FF_SDK_FOCUSMODE_AFZ),
	};
}
