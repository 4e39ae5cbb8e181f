/*
 * Drives the sequential shooting panel by reflection and checks its results on disk and in the
 * native state. Exposure brackets, focus brackets and time-lapse each write images into a fresh
 * temp folder, and the native bracket and time-lapse flags are read back. The constructor sets a
 * plain synchronization context, a new camera and a new save folder, then expands the panel;
 * Dispose undoes each and deletes the folder. Shooting starts by pressing and releasing the body's
 * shutter, and Until pumps messages while the workers run. The last test checks the panel's string
 * replace helper.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using tether_dravonor;
using Xunit;

/// <summary>The sequential shooting panel: exposure and focus brackets and the time-lapse, shot through the stand-in.</summary>
public unsafe class SequentialTests : IDisposable
{
	/// <summary>
	/// Saved before the constructor replaces them; Dispose restores all three.
	/// </summary>
	private readonly CFFCamera* savedCamera = Module1.g_pFFCamera;
	private readonly string savedFolder = Module1.cameraSaveFolder;
	private readonly SynchronizationContext savedContext = SynchronizationContext.Current;
	private readonly UiSequentialShootring panel;

	/// <summary>
	/// The panel's background workers end on the thread pool here: without the program's message
	/// loop, an ending posted to the test thread's window queue would never run.
	/// </summary>
	public SequentialTests()
	{
		// With AutoInstall off, creating the panel does not swap in a
		// WindowsFormsSynchronizationContext over the plain one set next.
		WindowsFormsSynchronizationContext.AutoInstall = false;
		SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
		Module1.g_pFFCamera = TestSetup.ArrivedCamera();
		// A new folder name for each test, so Images counts only this test's files; the folder is
		// not created here, so Images reads 0 until the first shot.
		Module1.cameraSaveFolder = Path.Combine(Path.GetTempPath(), "sequence-" + Guid.NewGuid().ToString("N"));
		panel = new UiSequentialShootring();
		panel.updateControls();
	}

	public void Dispose()
	{
		panel.Dispose();
		// The folder exists only if a test shot something.
		if (Directory.Exists(Module1.cameraSaveFolder))
			Directory.Delete(Module1.cameraSaveFolder, true);
		Module1.cameraSaveFolder = savedFolder;
		Module1.g_pFFCamera = savedCamera;
		// AutoInstall is process-wide, so it is turned back on for other classes.
		WindowsFormsSynchronizationContext.AutoInstall = true;
		SynchronizationContext.SetSynchronizationContext(savedContext);
	}

	private T Field<T>(string name)
	{
		return (T)typeof(UiSequentialShootring).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
	}

	private object Call(string name, params object[] args)
	{
		return typeof(UiSequentialShootring).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, args);
	}

	private static CameraBody Body => CameraBody.Of(*(int*)((byte*)Module1.g_pFFCamera + 4192));

	private static int Images => Directory.Exists(Module1.cameraSaveFolder) ? Directory.GetFiles(Module1.cameraSaveFolder).Length : 0;

	/// <summary>Presses the body's shutter button fully and lets it go.</summary>
	private static void PressShutter()
	{
		// Value 2 and then 0 on the shutter button, with no wait between them.
		Body.Set(BodyProp.ShutterButton, 2);
		Body.Set(BodyProp.ShutterButton, 0);
	}

	/// <summary>Runs the panel's messages until the condition holds or the time passed.</summary>
	private static bool Until(Func<bool> condition, int milliseconds = 3000)
	{
		// Counts 10 ms per round, so the default allows 300 rounds; time spent in DoEvents is not
		// counted, so the real wait can run longer.
		for (int waited = 0; !condition() && waited < milliseconds; waited += 10)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		return condition();
	}

	private void Pick(string menuName, string opening, string text)
	{
		ContextMenuStripEx menu = Field<ContextMenuStripEx>(menuName);
		// Calls the menu's Opening handler with the menu as sender so its items exist, then clicks
		// the first item with that text.
		Call(opening, menu, new System.ComponentModel.CancelEventArgs());
		menu.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
	}

	private void SetTimeLapse(int seconds, int shots)
	{
		// radio_Click toggles the time-lapse: it is turned on here, and
		// TurningTheTimeLapseOffStopsIt calls it again to turn it off.
		Call("radio_Click", Field<RadioButton>("tl_Radio"), EventArgs.Empty);
		// The seconds go in as the selected item, which must already be in the list; the shot
		// count goes in as text.
		Field<ComboBox>("tl_Sec").SelectedItem = seconds.ToString();
		Field<ComboBox>("tl_ShotsCnt").Text = shots.ToString();
	}

	[Fact]
	public void AnExposureBracketOfThreeShotsGivesThreeImages()
	{
		Field<CheckBox>("eb_Check").Checked = true;
		Assert.Equal("3", Field<Label>("eb_labelShotsCntValue").Text);

		PressShutter();

		Assert.True(Until(() => Images == 3 && Module1.IsShootingBracket(Module1.SharedCtrlCamera()) == 0));
		// The pause after three files and the end of the bracket would catch a fourth image
		// arriving late.
		Thread.Sleep(200);
		Assert.Equal(3, Images);
		// Each picture is shot at its own exposure: darker, centre, brighter.
		long[] sizes = Directory.GetFiles(Module1.cameraSaveFolder).Select(f => new FileInfo(f).Length).ToArray();
		// Three different file sizes show three different exposures.
		Assert.Equal(3, sizes.Distinct().Count());
		// The body's exposure bias is back at 0 once the bracket ends.
		Assert.Equal(0, Body.Get(BodyProp.ExposureBias));
	}

	[Fact]
	public void AFocusBracketShootsItsShotsFromTheStartToTheEndPoint()
	{
		Field<CheckBox>("fb_Check").Checked = true;
		// The mode reaches the native control later, so the test waits before setting the ends.
		Assert.True(Until(() => Module1.IsFocusBracketMode(panel.FFTCtrl)));
		SetEnd("fb_epSld1", "fb_epBtn1", 1000);
		SetEnd("fb_epSld2", "fb_epBtn2", 3000);
		Field<TextBox>("fb_ShotsCnt").Text = "3";

		PressShutter();

		Assert.True(Until(() => Images == 3 && Module1.IsShootingBracket(Module1.SharedCtrlCamera()) == 0));
		// The int at offset 344 of the control equals the far end, 3000, after the bracket.
		Assert.Equal(3000, *(int*)((byte*)panel.FFTCtrl + 344));
		// The start end keeps the 1000 set by its slider.
		Assert.Equal(1000, Module1.FocusBracketPosition(panel.FFTCtrl, FocusBKT_End_Position.FOCUSBKT_END_START));
	}

	private void SetEnd(string slider, string button, int position)
	{
		TrackBar trackBar = Field<TrackBar>(slider);
		// The value is set first, then the slider's mouse-up handler sends it, then the end's
		// check box is turned on.
		trackBar.Value = position;
		Call("trackBar_MouseUp", trackBar, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		Field<CheckBox>(button).Checked = true;
	}

	[Fact]
	public void ATimeLapseOfThreeShotsAtOneSecondShootsThreeAndStops()
	{
		SetTimeLapse(1, 3);
		Assert.Equal(1, Module1.TimelapseGetSeconds(panel.FFTCtrl_tl));
		Assert.Equal(3, Module1.TimelapseGetShotCount(panel.FFTCtrl_tl));

		PressShutter();

		Assert.True(Until(() => Images == 3 && Module1.IsShootingTimelapse(Module1.SharedCtrlCamera()) == 0));
		Assert.Equal(3, Images);
	}

	[Fact]
	public void TurningTheTimeLapseOffStopsIt()
	{
		SetTimeLapse(1, 10);
		PressShutter();
		Assert.True(Until(() => Images >= 1));

		// A second radio_Click stops the time-lapse at once: the native flag is 0 without waiting.
		Call("radio_Click", Field<RadioButton>("tl_Radio"), EventArgs.Empty);

		Assert.Equal(0u, Module1.IsShootingTimelapse(Module1.SharedCtrlCamera()));
		Assert.False(Field<RadioButton>("tl_Radio").Checked);
		int shot = Images;
		// 1.2 s is longer than the 1-second interval, so a running time-lapse would have added a
		// file.
		Thread.Sleep(1200);
		Assert.Equal(shot, Images);
	}

	[Fact]
	public void TheExposureShotsStayWithinWhatTheStepAllowsAndANewStepStartsAtThree()
	{
		Label shots = Field<Label>("eb_labelShotsCntValue");
		Pick("contextMenuShotsCnt", "contextMenuShotsCnt_Opening", "31");
		Assert.True(Until(() => shots.Text == "31"));
		// A wheel notch after 31 was chosen leaves the native count at 31.
		Call("ShotsCnt_MouseWheel", Field<PictureBox>("eb_pictureBoxShotsCnt"), new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
		Thread.Sleep(100);
		Assert.True(Until(() => Module1.ExposureBracketShotCount(panel.FFTCtrl) == 31));

		Pick("contextMenuStep", "contextMenuStep_Opening", "1 EV");
		// Choosing the 1 EV step resets the shot count to 3.
		Assert.True(Until(() => Field<Label>("eb_labelStepValue").Text == "1 EV" && shots.Text == "3"));
		Call("contextMenuShotsCnt_Opening", Field<ContextMenuStripEx>("contextMenuShotsCnt"), new System.ComponentModel.CancelEventArgs());
		// For 1 EV the menu then offers 3 to 11, which is Range(3, 9).
		Assert.Equal(Enumerable.Range(3, 9).Select(i => i.ToString()), Field<ContextMenuStripEx>("contextMenuShotsCnt").Items.Cast<ToolStripItem>().Select(i => i.Text));

		Pick("contextMenuOrder", "contextMenuOrder_Opening", "+ / 0 / -");
		// The order "+ / 0 / -" is order 2 in the native control.
		Assert.True(Until(() => Module1.ExposureBracketOrder(panel.FFTCtrl) == 2 && Field<Label>("eb_labelOrderValue").Text == "+ / 0 / -"));
	}

	[Fact]
	public void TheFocusShotsBoxTakesDigitsFromOneToTheMaximum()
	{
		TextBox box = Field<TextBox>("fb_ShotsCnt");
		box.Text = "1a2";
		// Letters are dropped as the text changes: "1a2" becomes "12".
		Assert.Equal("12", box.Text);
		Assert.Equal(12, Module1.FocusBracketShotCount(panel.FFTCtrl));
		box.Text = "0";
		// 0 becomes 1, the lowest count.
		Assert.Equal("1", box.Text);
		box.Text = "999";
		Assert.Equal(999, Module1.FocusBracketShotCount(panel.FFTCtrl));
		box.Text = "7";
		Assert.Equal(7, Module1.FocusBracketShotCount(panel.FFTCtrl));
		// The native setter returns the count it keeps: 999.
		Assert.Equal(999, Module1.FocusBracketSetShotCount(panel.FFTCtrl, 999));
		Assert.Equal(999, Module1.FocusBracketShotCount(panel.FFTCtrl));
	}

	[Fact]
	public void TheTimeLapseShotsBoxTakesDigitsAndShowsTheCountAgainWhenLeftBelowOne()
	{
		ComboBox box = Field<ComboBox>("tl_ShotsCnt");
		box.Text = "x7";
		Assert.Equal("7", box.Text);
		Assert.Equal(7, Module1.TimelapseGetShotCount(panel.FFTCtrl_tl));
		box.Text = "0";
		Call("shotsCntTextLostFocus", box, EventArgs.Empty);
		// A count below one, or an empty box, is replaced on losing focus by the last valid count,
		// 7.
		Assert.Equal("7", box.Text);
		box.Text = "";
		Call("shotsCntTextLostFocus", box, EventArgs.Empty);
		Assert.Equal("7", box.Text);
	}

	[Fact]
	public void AFocusEndIsSetOnlyWithTheFocusBracketOnAndFollowsItsSliderUntilTurnedOff()
	{
		// Minus and Plus share their values with START and INF.
		Assert.Equal(FocusBKT_End_Position.Minus, FocusBKT_End_Position.FOCUSBKT_END_START);
		Assert.Equal(FocusBKT_End_Position.Plus, FocusBKT_End_Position.FOCUSBKT_END_INF);
		Field<CheckBox>("fb_epBtn1").Checked = true;
		// With the focus bracket off, checking the end has no native effect.
		Assert.False(Module1.FocusBracketIsMinusEndOn(panel.FFTCtrl));

		Field<CheckBox>("fb_Check").Checked = true;
		Assert.True(Until(() => Module1.IsFocusBracketMode(panel.FFTCtrl)));
		// Unchecked first, so the check in SetEnd is a real change.
		Field<CheckBox>("fb_epBtn1").Checked = false;
		SetEnd("fb_epSld1", "fb_epBtn1", 500);
		Assert.True(Module1.FocusBracketIsMinusEndOn(panel.FFTCtrl));
		SetEnd("fb_epSld1", "fb_epBtn1", 800);
		Assert.Equal(800, Module1.FocusBracketPosition(panel.FFTCtrl, FocusBKT_End_Position.Minus));

		Field<CheckBox>("fb_epBtn1").Checked = false;
		Assert.False(Module1.FocusBracketIsMinusEndOn(panel.FFTCtrl));
		// Turned off, the minus end reports the same position as the int at offset 344.
		Assert.Equal(*(int*)((byte*)panel.FFTCtrl + 344), Module1.FocusBracketPosition(panel.FFTCtrl, FocusBKT_End_Position.Minus));
	}

	[Fact]
	public void ThePanelIsDisabledWhileLiveViewRunsAndTheFocusBracketWhileTheShutterIsHeld()
	{
		// With the shutter held, only the focus bracket box is disabled.
		Body.Set(BodyProp.ShutterButton, 2);
		Call("ui_enable");
		Assert.False(Field<CheckBox>("fb_Check").Enabled);
		Assert.True(Field<CheckBox>("eb_Check").Enabled);
		Body.Set(BodyProp.ShutterButton, 0);
		Call("ui_enable");
		Assert.True(Field<CheckBox>("fb_Check").Enabled);

		// Once the live view runs, all three modes are disabled; the finally block interrupts it
		// even when an assert fails.
		Assert.Equal(0, Module1.LiveviewStart(Module1.SharedLiveview(), 0));
		try
		{
			Call("ui_enable");
			Assert.False(Field<CheckBox>("eb_Check").Enabled);
			Assert.False(Field<CheckBox>("fb_Check").Enabled);
			Assert.False(Field<RadioButton>("tl_Radio").Enabled);
		}
		finally
		{
			Module1.LiveviewInterrupt(Module1.SharedLiveview(), 1, 0, 0, 0);
		}
	}

	/// <summary>
	/// Matches strReplace's parameters so the private method can be bound to the panel as a
	/// delegate.
	/// </summary>
	private delegate void Replace(std.basic_string_char* str, std.basic_string_char* from, std.basic_string_char* to);

	[Fact]
	public void ReplacingInAStringGrowsAndShrinksIt()
	{
		std.basic_string_char* text = (std.basic_string_char*)Module1.@new(24);
		std.basic_string_char* from = (std.basic_string_char*)Module1.@new(24);
		std.basic_string_char* to = (std.basic_string_char*)Module1.@new(24);
		Module1.AssignString(text, Ascii("1-2-3-4-5-6-7-8"));
		Module1.AssignString(from, Ascii("-"));
		Module1.AssignString(to, Ascii("::"));
		Replace replace = (Replace)Delegate.CreateDelegate(typeof(Replace), panel, typeof(UiSequentialShootring).GetMethod("strReplace", BindingFlags.NonPublic | BindingFlags.Instance));

		// Each "-" becomes two characters: 15 characters with 7 dashes grow to 22.
		replace(text, from, to);
		Assert.Equal("1::2::3::4::5::6::7::8", Text(text));

		Module1.AssignString(from, Ascii("::"));
		Module1.AssignString(to, Ascii(""));
		replace(text, from, to);
		// Replacing "::" with the empty string shrinks the text back to its 8 digits.
		Assert.Equal("12345678", Text(text));
		// Position 9 is past the end of the 8-character string, so the library replace throws.
		Assert.Throws<ArgumentOutOfRangeException>(() => std.basic_string_char_replace(text, 9, 1, to, 0, 0));
	}

	private static sbyte* Ascii(string s)
	{
		// The extra byte stays zero, because new hands out zeroed blocks, and it ends the string.
		sbyte* p = (sbyte*)Module1.@new((uint)s.Length + 1);
		for (int i = 0; i < s.Length; i++)
			p[i] = (sbyte)s[i];
		return p;
	}

	/// <summary>
	/// The same layout read through named fields: ptr at capacity 16 or more, otherwise the inline
	/// buf, for mchnum characters.
	/// </summary>
	private static string Text(std.basic_string_char* s) => new string(s->mmem.cap >= 16 ? s->mmem.ptr : s->mmem.buf, 0, (int)s->mchnum);
}
