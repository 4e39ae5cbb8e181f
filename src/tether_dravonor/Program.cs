using System;
using System.Windows.Forms;

namespace tether_dravonor
{
	static class Program
	{
		/// <summary>
		/// The program's start: visual styles, the camera object over the attached body, then the
		/// message loop on the hidden tray form. Module1.ShutdownCallback ends it.
		/// </summary>
		[STAThread]
		unsafe static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			if (Preferences.GetBool("SaveToPC", true))
			{
				Module1.cameraSaveFolder = Preferences.Get("SaveFolder", Module1.cameraSaveFolder);
			}
			Module1.g_pFFCamera = Module1.NewCamera();
			using (NotifyIconForm form = new NotifyIconForm())
			{
				Application.Run(form);
			}
		}
	}
}
