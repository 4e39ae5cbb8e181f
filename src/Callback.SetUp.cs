/// <summary>The set-up's calls.</summary>
internal static unsafe partial class Callback
{
	/// <summary>
	/// Sets the camera's clock to the local time given (the computer's). Returns 0, else the
	/// camera's error.
	/// </summary>
	internal static int FFTCtrlSetUp_changeSetupDateTime(FFTCtrlSetUp* ctrl, tm* local)
	{
		return Module1.SetupCtrl_ChangeSetupDateTime(ctrl, local);
	}
}
