/*
 * Exercises the settings dialog against a preferences file in a new temporary folder, reaching its
 * private controls and key handler by reflection. The constructor points Preferences.FilePath at
 * that file before any dialog opens. Each test opens and shows a dialog, edits controls and closes
 * it with OK or Cancel. It then checks what reached Module1, the file or a reopened dialog.
 * Dispose puts back the camera save folder and removes the temporary folder. The address box test
 * builds the box on its own, without a dialog.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using tether_dravonor;
using Xunit;

[Collection("Preferences")] // Preferences is one static store: tests that touch it run one at a time
public class SettingsDialogTests : IDisposable
{
	/// <summary>
	/// A new GUID in the folder name gives each test instance its own directory; the file itself is
	/// not created here, so CancelKeepsNothing can check that it never appears.
	/// </summary>
	private readonly string path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N"), "preferences.txt");
	/// <summary>
	/// Captured before the test runs because OK writes the chosen folder into this static, which
	/// would otherwise carry over into later tests.
	/// </summary>
	private readonly string savedFolder = Module1.cameraSaveFolder;

	public SettingsDialogTests()
	{
		Preferences.FilePath = path;
	}

	public void Dispose()
	{
		Module1.cameraSaveFolder = savedFolder;
		// Checked first because a test that ends with Cancel may leave no folder; the recursive
		// delete also removes any files the dialog wrote.
		if (Directory.Exists(Path.GetDirectoryName(path)))
			Directory.Delete(Path.GetDirectoryName(path), true);
	}

	private static SettingsDialog Open()
	{
		SettingsDialog dialog = new SettingsDialog();
		// Shown so that its controls exist and Visible can later be seen to turn false when OK or
		// Cancel hides the dialog.
		dialog.Show();
		return dialog;
	}

	private static T Get<T>(object form, string name)
	{
		// A wrong field name makes GetField return null and the call throw, which fails the test.
		return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	private static void Press(SettingsDialog dialog, string box, Keys key)
	{
		// Calls the private key handler with the named box as sender, as if the key were pressed
		// while that box had focus; the key may carry modifiers such as Control.
		typeof(SettingsDialog).GetMethod("textBox_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(dialog, new object[] { Get<TextBox>(dialog, box), new KeyEventArgs(key) });
	}

	[Fact]
	public void OkKeepsTheEditsAndReopeningShowsThem()
	{
		// Placed under the test's own temporary directory, so Dispose removes it as well.
		string folder = Path.Combine(Path.GetDirectoryName(path), "shots");
		using (SettingsDialog dialog = Open()) {
			Get<RadioButton>(dialog, "radioBtnRGBLevel").Checked = true;
			Get<TextBox>(dialog, "textBoxFolderPath").Text = folder;
			// Captured into the zoom-in box; the reopened dialog and Preferences.GetShortcut must
			// both give back "Q".
			Press(dialog, "textBoxZoomIn", Keys.Q);
			Get<Button>(dialog, "buttonOK").PerformClick();
			Assert.False(dialog.Visible);
		}
		// OK copies the folder into Module1.cameraSaveFolder before any reopening.
		Assert.Equal(folder, Module1.cameraSaveFolder);

		Preferences.FilePath = path; // read back from the file
		using (SettingsDialog dialog = Open()) {
			Assert.True(Get<RadioButton>(dialog, "radioBtnRGBLevel").Checked);
			Assert.Equal(folder, Get<TextBox>(dialog, "textBoxFolderPath").Text);
			Assert.Equal("Q", Get<TextBox>(dialog, "textBoxZoomIn").Text);
		}
		Assert.Equal("Q", Preferences.GetShortcut("ZoomIn"));
	}

	[Fact]
	public void CancelKeepsNothing()
	{
		using (SettingsDialog dialog = Open()) {
			// With no file, the defaults give luminance and the loopback address in the address
			// box.
			Assert.True(Get<RadioButton>(dialog, "radioBtnLuminance").Checked);
			Assert.Equal("127.0.0.1", Get<IPAddressTextBox>(dialog, "ipAddressTextBox").Text);
			Get<RadioButton>(dialog, "radioBtnRGBLevel").Checked = true;
			Get<Button>(dialog, "buttonCancel").PerformClick();
			Assert.False(dialog.Visible);
		}
		// Cancel writes no file at all.
		Assert.False(File.Exists(path));
		using (SettingsDialog dialog = Open())
			Assert.True(Get<RadioButton>(dialog, "radioBtnLuminance").Checked);
	}

	[Fact]
	public void ResetPutsBackTheDefaultShortcuts()
	{
		using (SettingsDialog dialog = Open()) {
			Press(dialog, "textBoxShooting", Keys.F5);
			Press(dialog, "textBoxAreaMoveUp", Keys.Delete);
			Assert.Equal("F5", Get<TextBox>(dialog, "textBoxShooting").Text);
			Get<TabControl>(dialog, "tabControl1").SelectedIndex = 5; // the shortcut tab
			Get<Button>(dialog, "buttonResetShortcuts").PerformClick();
			// Each default shortcut is checked, including the two changed above, by finding the
			// box named "textBox" plus the shortcut's key.
			foreach (var pair in Preferences.DefaultShortcuts)
				Assert.Equal(pair.Value, Get<TextBox>(dialog, "textBox" + pair.Key).Text);
		}
	}

	[Fact]
	public void ShortcutCaptureRefusesAKeyAnotherBoxHolds()
	{
		using (SettingsDialog dialog = Open()) {
			Press(dialog, "textBoxZoomIn", Keys.S); // "S" is the shooting key
			// A key that another box holds leaves the old text, the default "+", and turns the
			// holder's text red.
			Assert.Equal("+", Get<TextBox>(dialog, "textBoxZoomIn").Text);
			Assert.Equal(System.Drawing.Color.Red, Get<TextBox>(dialog, "textBoxShooting").ForeColor);
			// With Control added, the combination is free, so it is taken and shown as "Ctrl+Q".
			Press(dialog, "textBoxZoomIn", Keys.Control | Keys.Q);
			Assert.Equal("Ctrl+Q", Get<TextBox>(dialog, "textBoxZoomIn").Text);
		}
	}

	[Fact]
	public void AddressBoxRefusesWhatIsNotAnAddress()
	{
		using (IPAddressTextBox box = new IPAddressTextBox()) {
			box.Text = "127.0.0.5";
			// Each bad value is set in turn, and the box must keep the last good address: a word,
			// three parts, five parts, a part over 255, an empty part and an empty string.
			foreach (string bad in new[] { "camera", "1.2.3", "1.2.3.4.5", "256.0.0.1", "1..2.3", "" }) {
				box.Text = bad;
				Assert.Equal("127.0.0.5", box.Text);
			}
		}
	}
}
