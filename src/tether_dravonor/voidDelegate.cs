namespace tether_dravonor
{
	/// <summary>A call without arguments or result, handed to Invoke and BeginInvoke.</summary>
	public delegate void voidDelegate();
}
