namespace tether_dravonor
{
	/// <summary>Tells that the camera's settings could not be reset.</summary>
	public class ResetMenuError : ErrorMessageForm
	{
	}
}
