/// <summary>
/// The shooting settings' calls: what the camera offers, and the settings sent through the
/// panel's control.
/// </summary>
internal static unsafe partial class Callback
{
	/// <summary>
	/// 1 when the model crops the sensor on request (function 0x10000), otherwise 0.
	/// </summary>
	internal static int CFFCamera_getAvailableCropMode(CFFCamera* camera)
	{
		return Module1.hjy(camera, 0x10000u);
	}

	/// <summary>
	/// 1 when the model has the sports finder (function 0x20000), otherwise 0.
	/// </summary>
	internal static int CFFCamera_getAvailableSportsFinderMode(CFFCamera* camera)
	{
		return Module1.hjy(camera, 0x20000u);
	}

	internal static int FFTCtrlShootingSettings_changeMeteringMode(FFTCtrlShootingSettings* ctrl, uint meteringMode)
	{
		return Module1.ShootingSettingSet(ctrl, BodyProp.MeteringMode, meteringMode);
	}

	internal static int FFTCtrlShootingSettings_changeISMode(FFTCtrlShootingSettings* ctrl, uint isMode)
	{
		return Module1.ShootingSettingSet(ctrl, BodyProp.ISMode, isMode);
	}

	internal static int FFTCtrlShootingSettings_changeCropMode(FFTCtrlShootingSettings* ctrl, uint cropMode)
	{
		return Module1.ShootingSettingSet(ctrl, BodyProp.CropMode, cropMode);
	}

	internal static int FFTCtrlShootingSettings_changeSportsFinderModeInfinity(FFTCtrlShootingSettings* ctrl, uint sportsFinderMode)
	{
		return Module1.ShootingSettingSet(ctrl, BodyProp.SportsFinderMode, sportsFinderMode);
	}

	/// <summary>
	/// Releases the panel's control: it stops following the camera and is freed.
	/// </summary>
	internal static void FFTCtrlShootingSettings_Finalize(FFTCtrlShootingSettings* ctrl)
	{
		CFFCtrlResource.release_Ctrl((FFTBase*)ctrl);
	}
}
