using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace tether_dravonor
{
	public class IPAddressTextBox : System.Windows.Forms.TextBox
	{
		protected override CreateParams CreateParams
		{
			get {
				CreateParams cp = base.CreateParams;
				// Swaps the native window class for the common-controls IP address control.
				cp.ClassName = "SysIPAddress32";
				return cp;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool IsInputKey(Keys keyData)
		{
			// Arrow keys are claimed as input so they move between octets instead of shifting
			// focus.
			switch(keyData)
			{
				case Keys.Right:
					return true;
				case Keys.Left:
					return true;
				case Keys.Up:
					return true;
				case Keys.Down:
					return true;
			}
			return base.IsInputKey (keyData);
		}
	}

}
