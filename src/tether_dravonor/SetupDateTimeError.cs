namespace tether_dravonor
{
	/// <summary>Tells that the camera's date and time could not be set.</summary>
	public class SetupDateTimeError : ErrorMessageForm
	{
	}
}
