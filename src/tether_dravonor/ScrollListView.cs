/*
 * ListView whose SetDoubleBuffered switches on the protected DoubleBuffered flag from outside.
 */
using System.Windows.Forms;

namespace tether_dravonor
{
	public class ScrollListView : ListView
	{
		public void SetDoubleBuffered()
		{
			base.DoubleBuffered = true;
		}
	}
}
