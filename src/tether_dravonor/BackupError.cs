namespace tether_dravonor
{
	/// <summary>Tells that the camera's settings could not be saved to or restored from the file.</summary>
	public class BackupError : ErrorMessageForm
	{
	}
}
