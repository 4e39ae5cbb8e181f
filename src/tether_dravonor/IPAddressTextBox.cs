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

		// The last address the box held, put back when typed text is not an address.
		private string lastAddress = "";

		public IPAddressTextBox()
		{
			MaxLength = 15;
		}

		/// <summary>
		/// Takes only an IPv4 address ("a.b.c.d", each part 0-255); other text is refused and the
		/// box keeps what it had.
		/// </summary>
		public override string Text
		{
			get { return base.Text; }
			set {
				if (IsAddress(value)) {
					base.Text = value;
					lastAddress = value;
				}
			}
		}

		/// <summary>True when text is an IPv4 address in dotted form.</summary>
		public static bool IsAddress(string text)
		{
			if (text == null) {
				return false;
			}
			string[] parts = text.Split('.');
			if (parts.Length != 4) {
				return false;
			}
			foreach (string part in parts) {
				if (part.Length == 0 || part.Length > 3) {
					return false;
				}
				foreach (char c in part) {
					if (c < '0' || c > '9') {
						return false;
					}
				}
				if (int.Parse(part) > 255) {
					return false;
				}
			}
			return true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Only digits, dots and editing keys may be typed.
			if (!char.IsControl(e.KeyChar) && e.KeyChar != '.' && (e.KeyChar < '0' || e.KeyChar > '9')) {
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// Typed text that is not an address gives way to the last address.
			if (IsAddress(base.Text)) {
				lastAddress = base.Text;
			} else {
				base.Text = lastAddress;
			}
			base.OnValidating(e);
		}
	}

}
