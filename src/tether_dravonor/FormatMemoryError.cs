namespace tether_dravonor
{
	/// <summary>Tells that the memory card could not be formatted.</summary>
	public class FormatMemoryError : ErrorMessageForm
	{
	}
}
