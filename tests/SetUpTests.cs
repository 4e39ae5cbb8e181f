/*
 * Drives the setup panel, the image information panel and their dialogs by reflection, and checks
 * each setting on the body behind the camera set in the constructor. A
 * WindowsFormsSynchronizationContext routes worker results through the message queue, which Until
 * pumps. Every control goes through Made, which creates its handle and keeps it for Dispose.
 * Dialogs expected to report an error are closed by a 20 ms timer armed through Dismiss, and the
 * count in dismissed tells how many appeared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using tether_dravonor;
using Xunit;

/// <summary>The setup and image information panels and their dialogs over the stand-in body.</summary>
public unsafe class SetUpTests : IDisposable
{
	private readonly CFFCamera* saved = Module1.g_pFFCamera;
	private readonly SynchronizationContext savedContext = SynchronizationContext.Current;
	private readonly List<Control> made = new List<Control>();
	private readonly List<Form> dismissed = new List<Form>();
	private readonly System.Windows.Forms.Timer dismisser = new System.Windows.Forms.Timer { Interval = 20 };

	public SetUpTests()
	{
		// Worker results come back on the panel's thread, as in the program.
		SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		// A new camera for each test, so folders and settings changed by one test do not carry
		// over.
		Module1.g_pFFCamera = TestSetup.ArrivedCamera();
	}

	public void Dispose()
	{
		// The timer is disposed first so no tick closes forms while the controls are torn down.
		dismisser.Dispose();
		foreach (Control control in made)
			control.Dispose();
		Module1.g_pFFCamera = saved;
		SynchronizationContext.SetSynchronizationContext(savedContext);
	}

	private static CameraBody Body => CameraBody.Of(*(int*)((byte*)Module1.g_pFFCamera + 4192));

	private T Made<T>(T control) where T : Control
	{
		made.Add(control);
		_ = control.Handle;
		return control;
	}

	/// <summary>The setup panel as expanded for the first time.</summary>
	private UiSetUp SetUp()
	{
		UiSetUp panel = Made(new UiSetUp());
		panel.updateControls();
		Call(panel, "initializeContextMenuStripEx");
		return panel;
	}

	private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);

	/// <summary>
	/// Picks the one non-public method with that name and argument count, which tells overloads of
	/// other counts apart; Single throws if two share the count.
	/// </summary>
	private static void Call(object owner, string name, params object[] args) =>
		owner.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);

	/// <summary>Runs the messages until the condition holds or two seconds passed.</summary>
	private static bool Until(Func<bool> condition)
	{
		for (int i = 0; i < 200 && !condition(); i++)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		return condition();
	}

	/// <summary>Closes each modal T as it is shown, keeping it in dismissed.</summary>
	private void Dismiss<T>() where T : Form
	{
		// Each call adds a handler to the same timer, so several form types can be watched at
		// once; only visible forms not yet in dismissed are closed, so each counts once.
		dismisser.Tick += (s, e) =>
		{
			foreach (T form in Application.OpenForms.OfType<T>().Where(f => f.Visible && !dismissed.Contains(f)).ToArray())
			{
				dismissed.Add(form);
				form.Close();
			}
		};
		dismisser.Start();
	}

	/// <summary>Opens a menu of the panel as a click would and picks the item with the text.</summary>
	private static void Pick(UiSetUp panel, string menu, string text)
	{
		var strip = Field<ContextMenuStripEx>(panel, menu);
		typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(strip, new object[] { new CancelEventArgs() });
		strip.Items.Cast<ToolStripItem>().Single(item => item.Text == text).PerformClick();
	}

	[Fact]
	public void AFolderPickedFromTheMenuOrMadeByNameIsRecordedInto()
	{
		UiSetUp panel = SetUp();
		Pick(panel, "contextMenuFolderSelect", "101 _TETH");
		// Picking "101 _TETH" makes folder 1 current, and the panel splits it into number and
		// name.
		Assert.True(Until(() => Body.Get(BodyProp.CurrentFolder) == 1));
		Assert.Equal("101", Field<Label>(panel, "textBox_FolderNo").Text);
		Assert.Equal("_TETH", Field<TextBox>(panel, "textBox_FolderName").Text);

		Field<TextBox>(panel, "textBox_FolderName").Text = "BIRDS";
		Assert.True(Field<Button>(panel, "button_FolderNameSet").Enabled);
		Call(panel, "button_FolderNameSet_Click", null, EventArgs.Empty);
		// Setting a new name creates folder 102 with that name and makes it current.
		Assert.True(Until(() => Body.Get(BodyProp.CurrentFolder) == 2));
		Assert.Equal("102BIRDS", Body.Folders[2]);
	}

	[Fact]
	public void TheWheelStepsThroughTheFolders()
	{
		UiSetUp panel = SetUp();
		Call(panel, "pictureBoxFolderSelect_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
		Assert.True(Until(() => Body.Get(BodyProp.CurrentFolder) == 1));
		Call(panel, "pictureBoxFolderSelect_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
		// A second notch leaves folder 1 current; the short sleep gives any change time to arrive.
		Thread.Sleep(100);
		Assert.Equal(1, Body.Get(BodyProp.CurrentFolder));
	}

	/// <summary>Types the text into the box and clicks the button, the focus moving as a user's click moves it.</summary>
	private static void TypeAndClick(TextBox box, string text, Button button)
	{
		// Moving the focus to the button raises the box's validation before the click; such focus
		// moves work only on a shown form, so the test puts the panel on one.
		box.Focus();
		box.Text = text;
		button.Focus();
		button.PerformClick();
	}

	[Fact]
	public void TheFileNamePrefixesAndANewFoldersNameReachTheCamera()
	{
		UiSetUp panel = SetUp();
		Form form = Made(new Form());
		form.Controls.Add(panel);
		form.Show();
		// The sRGB prefix box starts with the body's "IMG_".
		Assert.Equal("IMG_", Field<TextBox>(panel, "textBox_sRGB").Text);
		TypeAndClick(Field<TextBox>(panel, "textBox_sRGB"), "TRIP", Field<Button>(panel, "button_sRGBSet"));
		TypeAndClick(Field<TextBox>(panel, "textBox_AdobeRGB"), "TR2", Field<Button>(panel, "button_AdobeRGBSet"));
		TypeAndClick(Field<TextBox>(panel, "textBox_FolderName"), "BIRDS", Field<Button>(panel, "button_FolderNameSet"));
		Assert.True(Until(() => Body.Text(BodyProp.FileNameSRGB) == "TRIP" && Body.Text(BodyProp.FileNameAdobeRGB) == "TR2"));
		Assert.True(Until(() => Body.Folders.Contains("102BIRDS")));
	}

	[Fact]
	public void APrefixOfAnotherLengthOrLettersIsRefusedAndTheCamerasComesBack()
	{
		UiSetUp panel = SetUp();
		TextBox sRGB = Field<TextBox>(panel, "textBox_sRGB");
		foreach (string wrong in new[] { "AB", "AB-D" })
		{
			sRGB.Text = wrong;
			// Two letters, or four with a hyphen, disable the set button, and validating puts the
			// body's prefix back.
			Assert.False(Field<Button>(panel, "button_sRGBSet").Enabled);
			Call(panel, "textBox_sRGB_Validating", sRGB, new CancelEventArgs());
			Assert.Equal("IMG_", sRGB.Text);
		}
		TextBox adobe = Field<TextBox>(panel, "textBox_AdobeRGB");
		// The AdobeRGB prefix takes three characters, so "ABCD" is refused and "IMG" comes back.
		adobe.Text = "ABCD";
		Call(panel, "textBox_AdobeRGB_Validating", adobe, new CancelEventArgs());
		Assert.Equal("IMG", adobe.Text);
		// The native setter returns 2 for it and leaves the body unchanged.
		Assert.Equal(2, Module1.SetupCtrl_SetFileName(panel.FFTCtrl, 2, "ABCD"));
		Assert.Equal("IMG", Body.Text(BodyProp.FileNameAdobeRGB));
	}

	[Fact]
	public void TheDisplayModeIsPickedFromItsMenuAndShows()
	{
		UiSetUp panel = SetUp();
		Assert.Equal("Exposure and white balance", Field<Label>(panel, "lbl_DispMModeValue").Text);
		Pick(panel, "contextMenuDispMMode", "Off");
		Assert.True(Until(() => Field<Label>(panel, "lbl_DispMModeValue").Text == "Off"));
		// The menu item "Off" is display mode 3 on the body.
		Assert.Equal(3, Body.Get(BodyProp.DispMMode));
	}

	[Fact]
	public void SettingsBackedUpToAFileAreRestoredFromIt()
	{
		UiSetUp panel = SetUp();
		string file = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N") + ".dat");
		try
		{
			// Backs up while the mode is 1, changes it to 2, then restores; the body and the label
			// go back to mode 1.
			Call(panel, "startBackupSettings", file, CFFCamera.eCSFunc.Backup);
			Assert.True(Until(() => File.Exists(file)));
			Body.Set(BodyProp.DispMMode, 2);
			Call(panel, "startBackupSettings", file, CFFCamera.eCSFunc.Restore);
			Assert.True(Until(() => Body.Get(BodyProp.DispMMode) == 1 && Field<Label>(panel, "lbl_DispMModeValue").Text == "Exposure and white balance"));
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void ARestoreFromAFileThatIsNoBackupOrABackupThatCannotBeWrittenShowsBackupError()
	{
		UiSetUp panel = SetUp();
		string file = Path.GetTempFileName();
		File.WriteAllText(file, "not settings");
		Dismiss<BackupError>();
		// A temp file of plain text is no backup, so the restore shows one BackupError.
		Call(panel, "startBackupSettings", file, CFFCamera.eCSFunc.Restore);
		Assert.True(Until(() => dismissed.Count == 1));
		File.Delete(file);
		// With the file deleted, a path that uses its name as a folder cannot be written, which
		// gives a second error.
		Call(panel, "startBackupSettings", Path.Combine(file, "backup.dat"), CFFCamera.eCSFunc.Backup);
		Assert.True(Until(() => dismissed.Count == 2));
	}

	[Fact]
	public void FormattingASlotLeavesItsCardWithOneNewFolder()
	{
		UiSetUp panel = SetUp();
		Body.CreateFolder("BIRDS");
		FormatMemory dialog = Made(new FormatMemory());
		dialog.SetCtrl((FFTBase*)panel.FFTCtrl, 1);
		// Formatting slot 1 removes the BIRDS folder added before and leaves only 100_TETH, with
		// folder 0 current.
		Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
		Assert.Equal(new[] { "100_TETH" }, Body.Folders);
		Assert.Equal(0, Body.Get(BodyProp.CurrentFolder));
	}

	[Fact]
	public void FormattingAWriteProtectedCardShowsFormatMemoryError()
	{
		UiSetUp panel = SetUp();
		// Card 2 is set to 2 and given a second folder; after the refused format it still holds
		// both.
		Body.Set(BodyProp.Card2, 2);
		Body.FoldersOfCard2.Add("101_TETH");
		Dismiss<FormatMemoryError>();
		FormatMemory dialog = Made(new FormatMemory());
		dialog.SetCtrl((FFTBase*)panel.FFTCtrl, 2);
		Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
		Assert.Single(dismissed);
		Assert.Equal(2, Body.FoldersOfCard2.Count);
	}

	[Fact]
	public void EachResetPutsBackItsOwnSettings()
	{
		UiSetUp panel = SetUp();
		Body.Set(BodyProp.DispMMode, 3);
		Body.Set(BodyProp.ImageQuality, 5);
		ResetMenu dialog = Made(new ResetMenu());
		dialog.SetCtrl((FFTBase*)panel.FFTCtrl, 2);
		dialog.Show();
		// Reset kind 2 puts the display mode back to 1 and leaves the image quality at 5.
		Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
		Assert.True(Until(() => dialog.IsDisposed || !dialog.Visible));
		Assert.Equal(1, Body.Get(BodyProp.DispMMode));
		Assert.Equal(5, Body.Get(BodyProp.ImageQuality));
		// Kind 1 through the native call returns 0 and sets the image quality back to 2.
		Assert.Equal(0, Module1.SetupCtrl_ResetSettings(panel.FFTCtrl, 1));
		Assert.Equal(2, Body.Get(BodyProp.ImageQuality));
	}

	[Fact]
	public void AResetWithoutABodyShowsResetMenuError()
	{
		UiSetUp panel = SetUp();
		Body.Disconnect();
		Dismiss<ResetMenuError>();
		ResetMenu dialog = Made(new ResetMenu());
		dialog.SetCtrl((FFTBase*)panel.FFTCtrl, 1);
		dialog.Show();
		Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
		Assert.True(Until(() => dismissed.Count == 1 && !dialog.Visible));
	}

	[Fact]
	public void TheCamerasClockIsSetToTheComputers()
	{
		UiSetUp panel = SetUp();
		SetupDateTime dialog = Made(new SetupDateTime());
		dialog.SetCtrl((FFTBase*)panel.FFTCtrl);
		dialog.Show();
		Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
		DateTime now = DateTime.Now;
		int date = Body.Get(BodyProp.Date), time = Body.Get(BodyProp.Time);
		// Date and time are read as packed decimal ints split by division; a time of 123456
		// becomes 12, 34, 56. The read comes after OK, so the gap must be between 0 and 60
		// seconds.
		DateTime set = new DateTime(date / 10000, date / 100 % 100, date % 100, time / 10000, time / 100 % 100, time % 100);
		Assert.InRange((now - set).TotalSeconds, 0, 60);
	}

	[Fact]
	public void SettingTheClockWithoutABodyShowsSetupDateTimeError()
	{
		UiSetUp panel = SetUp();
		Body.Disconnect();
		Dismiss<SetupDateTimeError>();
		SetupDateTime dialog = Made(new SetupDateTime());
		dialog.SetCtrl((FFTBase*)panel.FFTCtrl);
		dialog.Show();
		Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
		Assert.Single(dismissed);
		// Without a body the date keeps its earlier value.
		Assert.Equal(20240101, Body.Get(BodyProp.Date));
	}

	[Fact]
	public void TheFrameGuidePickedReachesTheCamera()
	{
		FinderGrid dialog = Made(new FinderGrid());
		dialog.Show();
		// A maximum of 511 shows the dialog has loaded its ranges.
		Assert.True(Until(() => Field<TrackBar>(dialog, "horizonSlider").Maximum == 511));
		Field<CheckBox>(dialog, "chkVertical").Checked = true;
		Field<TrackBar>(dialog, "verticalSlider").Value = 100;
		Field<ComboBox>(dialog, "cmbColor").SelectedIndex = 4;
		Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
		Assert.Equal(1, Body.Get(BodyProp.FrameGuideVertical));
		Assert.Equal(100, Body.Get(BodyProp.FrameGuideVerticalPos));
		Assert.Equal(4, Body.Get(BodyProp.FrameGuideColor));

		FinderGrid hd = Made(new FinderGrid());
		hd.Show();
		// A second dialog opens with the vertical guide checked, read back from the body.
		Assert.True(Until(() => Field<CheckBox>(hd, "chkVertical").Checked));
		Call(hd, "btnHDFlaming_Click", null, EventArgs.Empty);
		Assert.Equal(1, Body.Get(BodyProp.FrameGuideMode));
	}

	/// <summary>The image information panel as expanded for the first time.</summary>
	private UiImageInfomation ImageInfomation()
	{
		UiImageInfomation panel = Made(new UiImageInfomation());
		panel.updateControls();
		return panel;
	}

	/// <summary>
	/// Clicks the row's button through OnClick. Switching a row on enables its box; switching it
	/// off again clears its text on the body.
	/// </summary>
	private static void Switch(UiImageInfomation panel, string row) => Call(panel, "OnClick", Field<Button>(panel, "btn" + row), EventArgs.Empty);

	/// <summary>Types the text into the row's box and leaves it.</summary>
	private static void Enter(UiImageInfomation panel, string row, string text)
	{
		TextBox box = Field<TextBox>(panel, "ui_Str" + row);
		Assert.True(box.Enabled);
		box.Text = text;
		// Validating is called directly because the box is never left here.
		Call(panel, "textBox_Str" + row + "Validating", box, new CancelEventArgs());
	}

	[Fact]
	public void TheCopyrightAndCommentGoIntoTheNextImage()
	{
		UiImageInfomation panel = ImageInfomation();
		foreach (string row in new[] { "Copyright1", "Copyright2", "UserComment" })
			Switch(panel, row);
		Enter(panel, "Copyright1", "Ann Lee");
		Enter(panel, "Copyright2", "Studio 9");
		Enter(panel, "UserComment", "Harbour at dawn");
		Assert.Equal("Ann Lee", Body.Text(BodyProp.Copyright1));
		string saveFolder = Module1.cameraSaveFolder;
		Module1.cameraSaveFolder = Path.Combine(Path.GetTempPath(), "shots-" + Guid.NewGuid().ToString("N"));
		try
		{
			// ReleaseShutter returns the path of the file written into the temp folder; the bytes
			// are read as ASCII so that the text can be searched.
			string image = Encoding.ASCII.GetString(File.ReadAllBytes(Module1.ReleaseShutter(Module1.g_pFFCamera)));
			Assert.Contains("Exif\0\0", image);
			Assert.Contains("Ann Lee\0Studio 9\0", image);
			// The user comment follows the 8-byte ASCII character-code prefix that Exif puts
			// before it.
			Assert.Contains("ASCII\0\0\0Harbour at dawn", image);
		}
		finally
		{
			Directory.Delete(Module1.cameraSaveFolder, true);
			Module1.cameraSaveFolder = saveFolder;
		}
		Switch(panel, "Copyright2");
		Assert.Equal("", Body.Text(BodyProp.Copyright2));
		Assert.False(Field<TextBox>(panel, "ui_StrCopyright2").Enabled);
	}

	[Fact]
	public void ATextTooLongOrNotPlainAsciiIsRefused()
	{
		UiImageInfomation panel = ImageInfomation();
		Switch(panel, "Copyright1");
		Enter(panel, "Copyright1", "Ann Lee");
		// A 33-character text is refused, and the box keeps the earlier text.
		Enter(panel, "Copyright1", new string('x', 33));
		Assert.Equal("Ann Lee", Field<TextBox>(panel, "ui_StrCopyright1").Text);
		// Non-ASCII text is refused as well, so the body keeps the earlier text.
		Enter(panel, "Copyright1", "Zoë");
		Assert.Equal("Ann Lee", Body.Text(BodyProp.Copyright1));
		// The body refuses a 65-character comment with result 2.
		Assert.Equal(2, Body.SetText(BodyProp.Comment, new string('x', 65)));
	}
}
