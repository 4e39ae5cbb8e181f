/// <summary>
/// The calls that the forms make into the native controls and the camera object: the camera
/// object, the shooting settings (what the camera offers, and the settings sent through the
/// panel's control) and the set-up.
/// </summary>
internal static unsafe class Callback
{
	internal static CFFCamera* CFFCamera_GetCamera()
	{
		return Module1.GlobalCamera();
	}

	/// <summary>
	/// 1 when the model crops the sensor on request (function 0x10000), otherwise 0.
	/// </summary>
	internal static int CFFCamera_getAvailableCropMode(CFFCamera* camera)
	{
		return Module1.CameraHasFunction(camera, 0x10000u);
	}

	/// <summary>
	/// 1 when the model has the sports finder (function 0x20000), otherwise 0.
	/// </summary>
	internal static int CFFCamera_getAvailableSportsFinderMode(CFFCamera* camera)
	{
		return Module1.CameraHasFunction(camera, 0x20000u);
	}

	internal static int FFTCtrlShootingSettings_changeMeteringMode(FFTCtrlShootingSettings* ctrl, uint meteringMode)
	{
		return Module1.ControlSet(ctrl, BodyProp.MeteringMode, (int)meteringMode);
	}

	internal static int FFTCtrlShootingSettings_changeISMode(FFTCtrlShootingSettings* ctrl, uint isMode)
	{
		return Module1.ControlSet(ctrl, BodyProp.ISMode, (int)isMode);
	}

	internal static int FFTCtrlShootingSettings_changeCropMode(FFTCtrlShootingSettings* ctrl, uint cropMode)
	{
		return Module1.ControlSet(ctrl, BodyProp.CropMode, (int)cropMode);
	}

	internal static int FFTCtrlShootingSettings_changeSportsFinderModeInfinity(FFTCtrlShootingSettings* ctrl, uint sportsFinderMode)
	{
		return Module1.ControlSet(ctrl, BodyProp.SportsFinderMode, (int)sportsFinderMode);
	}

	/// <summary>
	/// Releases the panel's control: it stops following the camera and is freed.
	/// </summary>
	internal static void FFTCtrlShootingSettings_Finalize(FFTCtrlShootingSettings* ctrl)
	{
		CFFCtrlResource.release_Ctrl((FFTBase*)ctrl);
	}

	/// <summary>
	/// Sets the camera's clock to the local time given (the computer's). Returns 0, else the
	/// camera's error.
	/// </summary>
	internal static int FFTCtrlSetUp_changeSetupDateTime(FFTCtrlSetUp* ctrl, tm* local)
	{
		return Module1.SetupCtrl_ChangeSetupDateTime(ctrl, local);
	}
}
