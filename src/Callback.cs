/// <summary>
/// The calls that the forms make into the native controls and the camera object. Each group of
/// settings adds its calls in a part of its own.
/// </summary>
internal static unsafe partial class Callback
{
	internal static CFFCamera* CFFCamera_GetCamera()
	{
		return Module1.hjh();
	}
}
