/*
 * Drives the tray form, the two control panels and shutter release against a camera body that the
 * tests connect and disconnect. The constructor points Preferences at a temporary file and
 * installs a camera that has already arrived in Module1.g_pFFCamera. Dispose restores the earlier
 * pointer and deletes the file. Until pumps messages so the forms can act on body events before
 * each check. Private fields and handlers are reached by reflection. Tests that shoot send
 * pictures to a temporary folder and restore Module1.cameraSaveFolder in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using tether_dravonor;
using Xunit;

/// <summary>
/// Shares the Preferences collection with the settings dialog tests, so xUnit never runs the two at
/// once against the static preferences path.
/// </summary>
[Collection("Preferences")]
public unsafe class TrayTests : IDisposable
{
	/// <summary>
	/// Captured at construction so Dispose can put back whatever camera the process held before.
	/// </summary>
	private readonly CFFCamera* saved = Module1.g_pFFCamera;
	private readonly string path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	public TrayTests()
	{
		Preferences.FilePath = path;
		// Replaced for each test, so each one starts with a default-model camera whose arrival has
		// already happened.
		Module1.g_pFFCamera = TestSetup.ArrivedCamera();
	}

	public void Dispose()
	{
		Module1.g_pFFCamera = saved;
		// File.Delete does not throw when the file is absent, so a test that never saved still
		// cleans up.
		File.Delete(path);
	}

	private static T Field<T>(object form, string name) where T : class
	{
		return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	/// <summary>Runs the form's messages until the condition holds or a second passed.</summary>
	private static bool Until(Func<bool> condition)
	{
		// Runs at most 100 rounds of pumping plus a 10 ms sleep, about one second; the condition
		// is checked once more at the end, so a change made in the last round still counts.
		for (int i = 0; i < 100 && !condition(); i++)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		return condition();
	}

	[Fact]
	public void AConnectShowsThePopupAndThePanelThatSuitsTheCameraAndADisconnectClosesThem()
	{
		// Reaches the body behind the installed camera the same way TestSetup does.
		CameraBody body = CameraBody.Of(*(int*)((byte*)Module1.g_pFFCamera + 4192));
		using (var form = new NotifyIconForm())
		{
			form.Show();
			body.Connect();
			// The default model brings up the Pro panel, and the popup must be showing by then.
			Assert.True(Until(() => Field<ProControlPanel>(form, "m_ProControlPanel") != null));
			Assert.True(Field<NotificationDialog>(form, "m_NotificationDialog").Visible);
			// Setting PriorityMode to 1 before the disconnect makes the next connect choose the
			// standard panel, which the second half checks.
			body.Set(BodyProp.PriorityMode, 1);
			body.Disconnect();
			Assert.True(Until(() => Field<ProControlPanel>(form, "m_ProControlPanel") == null));
			Assert.False(Field<NotificationDialog>(form, "m_NotificationDialog").Visible);

			body.Connect();
			Assert.True(Until(() => Field<StdControlPanel>(form, "m_StdControlPanel") != null));
			// With the standard panel up, no Pro panel may remain.
			Assert.Null(Field<ProControlPanel>(form, "m_ProControlPanel"));
		}
	}

	[Fact]
	public void ACameraThatArrivedBeforeTheFormGetsThePopupAndThePanel()
	{
		// No Connect here: the camera arrived in the constructor before this form existed, so
		// showing the form alone must bring up the popup and the panel.
		using (var form = new NotifyIconForm())
		{
			form.Show();
			Assert.True(Until(() => Field<ProControlPanel>(form, "m_ProControlPanel") != null));
			Assert.True(Field<NotificationDialog>(form, "m_NotificationDialog").Visible);
		}
	}

	[Fact]
	public void PullingTheCameraOutUnderASetupDialogClosesItAndPluggingItInOpensThePanelAgain()
	{
		CameraBody body = CameraBody.Of(*(int*)((byte*)Module1.g_pFFCamera + 4192));
		using (var form = new NotifyIconForm())
		using (var pull = new System.Windows.Forms.Timer { Interval = 300 })
		using (var rescue = new System.Windows.Forms.Timer { Interval = 3000 })
		{
			form.Show();
			Assert.True(Until(() => Field<ProControlPanel>(form, "m_ProControlPanel") != null));
			// The setup view is reached through two private fields, first the Pro panel's setting
			// controls and then its ui_SetUp.
			UiSetUp setUp = Field<UiSetUp>(Field<SettingControls>(Field<ProControlPanel>(form, "m_ProControlPanel"), "m_SettingControls"), "ui_SetUp");
			setUp.updateControls();
			// Stops itself so the disconnect happens once, about 300 ms into the modal dialog.
			pull.Tick += (s, e) => { pull.Stop(); body.Disconnect(); };
			// A fallback at three seconds that closes any format dialog still open, so the
			// blocking call below returns; ToArray copies the list because closing a form changes
			// OpenForms.
			rescue.Tick += (s, e) => { foreach (Form open in Application.OpenForms.OfType<FormatMemory>().ToArray()) open.Close(); };
			// Both timers tick on the message loop that the modal dialog pumps, so they fire while
			// the call below blocks.
			pull.Start();
			rescue.Start();
			// Shows the format dialog modally, as its button does, until the disconnect closes it.
			typeof(UiSetUp).GetMethod("ctrlEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(setUp, new object[] { 3001, 1 });
			// After the disconnect, the setup view has been disposed along with its panel, and the
			// form has dropped the panel.
			Assert.True(setUp.IsDisposed);
			Assert.Null(Field<ProControlPanel>(form, "m_ProControlPanel"));
			body.Connect();
			Assert.True(Until(() => Field<ProControlPanel>(form, "m_ProControlPanel") != null));
		}
	}

	[Fact]
	public void APictureOfANewRunOverwritesNoEarlierOne()
	{
		string saved = Module1.cameraSaveFolder;
		Module1.cameraSaveFolder = Path.Combine(Path.GetTempPath(), "shots-" + Guid.NewGuid().ToString("N"));
		try
		{
			// The first picture's bytes are kept so the test can later prove that the second shot
			// left this file alone.
			string first = Module1.ReleaseShutter(Module1.g_pFFCamera);
			byte[] firstImage = File.ReadAllBytes(first);
			// A fresh camera object starts the new run; both shots go to the same folder, so a
			// repeated name would overwrite the first file.
			Module1.g_pFFCamera = TestSetup.ArrivedCamera();
			Module1.CameraSet(Module1.g_pFFCamera, BodyProp.ExposureBias, 3);
			string second = Module1.ReleaseShutter(Module1.g_pFFCamera);
			Assert.NotEqual(first, second);
			Assert.Equal(firstImage, File.ReadAllBytes(first));
		}
		finally
		{
			// The recursive delete removes the folder and the shots in it, and runs even when an
			// assertion fails.
			Directory.Delete(Module1.cameraSaveFolder, true);
			Module1.cameraSaveFolder = saved;
		}
	}

	[Fact]
	public void TheProPanelListsTheSettingsThatTheCameraOffersAndTheShootingKeyShoots()
	{
		string saved = Module1.cameraSaveFolder;
		Module1.cameraSaveFolder = Path.Combine(Path.GetTempPath(), "shots-" + Guid.NewGuid().ToString("N"));
		try
		{
			using (var panel = new ProControlPanel())
			{
				panel.Show();
				var list = Field<FlowLayoutPanel>(panel, "flowLayoutPanelSettings");
				// The default model offers nine setting panels; Until waits while the panel fills
				// the list after it is shown.
				Assert.True(Until(() => list.Controls.Count == 9));
				// ProcessCmdKey is called directly with an empty message and S, the shooting key,
				// and exactly one file must then be in the fresh folder.
				Message key = new Message();
				typeof(ProControlPanel).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(panel, new object[] { key, Keys.S });
				Assert.Single(Directory.GetFiles(Module1.cameraSaveFolder));
			}
			// The classic model offers seven setting panels, so the same list must hold two fewer.
			Module1.g_pFFCamera = TestSetup.ArrivedCamera("classic");
			using (var panel = new ProControlPanel())
			{
				panel.Show();
				Assert.True(Until(() => Field<FlowLayoutPanel>(panel, "flowLayoutPanelSettings").Controls.Count == 7));
			}
		}
		finally
		{
			// Checked because the folder is created only when a shot is saved, and a failure
			// before the shot leaves none.
			if (Directory.Exists(Module1.cameraSaveFolder))
				Directory.Delete(Module1.cameraSaveFolder, true);
			Module1.cameraSaveFolder = saved;
		}
	}

	[Fact]
	public void TheStandardPanelShowsTheLastShot()
	{
		string saved = Module1.cameraSaveFolder;
		Module1.cameraSaveFolder = Path.Combine(Path.GetTempPath(), "shots-" + Guid.NewGuid().ToString("N"));
		try
		{
			using (var panel = new StdControlPanel())
			{
				panel.Show();
				// No thumbnail is shown before the first shot.
				Assert.Null(Field<PictureBox>(panel, "pictureBoxThumbnail").Image);
				Module1.ReleaseShutter(Module1.g_pFFCamera);
				Assert.True(Until(() => Field<PictureBox>(panel, "pictureBoxThumbnail").Image != null));
				Assert.Equal(998, Field<ProgressBar>(panel, "progressBarImageBuffer").Value);
			}
		}
		finally
		{
			Directory.Delete(Module1.cameraSaveFolder, true);
			Module1.cameraSaveFolder = saved;
		}
	}

	/// <summary>A Pro panel showing its list of setting panels.</summary>
	private static ProControlPanel ProPanel()
	{
		var pro = new ProControlPanel();
		pro.Show();
		// Waits for all nine panels so that Toggle can find the one it needs.
		Assert.True(Until(() => Field<FlowLayoutPanel>(pro, "flowLayoutPanelSettings").Controls.Count == 9));
		return pro;
	}

	/// <summary>Expands or collapses the setting panel of the view of type T, as a click on its title does.</summary>
	private static T Toggle<T>(ProControlPanel pro) where T : UserControl
	{
		// Single throws unless exactly one setting panel wraps a view of type T.
		SettingPanel panel = Field<FlowLayoutPanel>(pro, "flowLayoutPanelSettings").Controls.OfType<SettingPanel>().Single(p => p.view is T);
		// Calls the title's click handler with a null sender.
		typeof(SettingPanel).GetMethod("switchChange", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { null, EventArgs.Empty });
		return (T)panel.view;
	}

	[Fact]
	public void TheLiveViewRunsWhileTheHistogramOrTheNavigatorIsExpanded()
	{
		using (ProControlPanel pro = ProPanel())
		{
			Toggle<UiHistogram>(pro);
			Toggle<SubScreen>(pro);
			// Histogram on, navigator on, histogram off: the navigator alone keeps the shared live
			// view running, so the check expects 1.
			Toggle<UiHistogram>(pro);
			Assert.Equal(1, Module1.LiveviewRunning(Module1.SharedLiveview()));
			Toggle<SubScreen>(pro);
			// With both views collapsed, the live view stops.
			Assert.Equal(0, Module1.LiveviewRunning(Module1.SharedLiveview()));
			Toggle<SubScreen>(pro);
			Assert.Equal(1, Module1.LiveviewRunning(Module1.SharedLiveview()));
			// Interrupts the shared live view before the panel is disposed, so it does not keep
			// running into later tests.
			Module1.LiveviewInterrupt(Module1.SharedLiveview(), 1, 0, 0, 0);
		}
	}

	[Fact]
	public void TheImageQualityPanelShowsItsValuesAfterTheWhiteBalanceShift()
	{
		using (ProControlPanel pro = ProPanel())
		using (var steps = new System.Windows.Forms.Timer { Interval = 300 })
		{
			// Expanded first so its labels show values; "Standard" is the film simulation shown
			// before the shift.
			UiImageQualitySettings quality = Toggle<UiImageQualitySettings>(pro);
			Assert.Equal("Standard", Field<Label>(quality, "lbl_FilmSimulationValue").Text);
			int tick = 0;
			// Ticks on the loop of the modal WBShift dialog: the first tick clicks a point in its
			// chart, and the second presses OK.
			steps.Tick += (s, e) =>
			{
				// A click in the chart while the dialog holds the panel, then OK.
				WBShift dialog = Application.OpenForms.OfType<WBShift>().Single();
				if (++tick == 1)
					typeof(WBShift).GetMethod("pictureBox1_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 180, 105, 0) });
				else
					typeof(WBShift).GetMethod("buttonOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
			};
			steps.Start();
			// Shows WBShift modally and returns only after OK, so the timer is stopped after that.
			Field<Button>(pro, "buttonWBShift").PerformClick();
			steps.Stop();
			// The film simulation label must show its value again once the dialog has closed.
			Assert.True(Until(() => Field<Label>(quality, "lbl_FilmSimulationValue").Text == "Standard"));
		}
	}

	[Fact]
	public void TheSettingsItemOpensTheSettings()
	{
		using (var form = new NotifyIconForm())
		{
			// Clicked without showing the tray form first.
			Field<ToolStripMenuItem>(form, "ToolStripMenuItem2").PerformClick();
			Assert.True(Field<SettingsDialog>(form, "m_SettingsDialog").Visible);
		}
	}
}
