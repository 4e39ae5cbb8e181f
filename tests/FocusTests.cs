/*
 * Drives the UiFocusSetting panel over a new camera placed in Module1.g_pFFCamera, as a user
 * would. Private fields and handlers are reached by reflection, and menu picks and wheel notches
 * are imitated. The panel applies changes asynchronously, so results are awaited with Until, which
 * pumps window messages for up to a second. The body is read and changed directly to check what
 * reached the camera and how the rows react. Dispose disposes the panel, clears the shared
 * FocusAreaTurningOn flag and restores the global camera, so the next test starts from the same
 * state.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using tether_dravonor;
using Xunit;

/// <summary>The focus settings panel over the stand-in body, as the Pro control panel shows it.</summary>
public unsafe class FocusTests : IDisposable
{
	/// <summary>
	/// Captured at construction; xUnit builds a new instance for each test.
	/// </summary>
	private readonly CFFCamera* saved = Module1.g_pFFCamera;
	private UiFocusSetting panel;

	public void Dispose()
	{
		panel?.Dispose();
		// Cleared here because some tests set the flag directly or leave a worker's setting
		// behind.
		Module1.FocusAreaTurningOn = false;
		Module1.g_pFFCamera = saved;
	}

	/// <summary>The panel as expanded for the first time, over a new camera of the model.</summary>
	private UiFocusSetting Panel(string model = "full")
	{
		Module1.g_pFFCamera = TestSetup.ArrivedCamera(model);
		panel = new UiFocusSetting();
		// Reading Handle creates the panel's window before updateControls fills it, as the first
		// expansion does.
		_ = panel.Handle;
		panel.updateControls();
		return panel;
	}

	private static CameraBody Body => CameraBody.Of(*(int*)((byte*)Module1.g_pFFCamera + 4192));

	/// <summary>
	/// GetField returns null for an unknown name, so a misspelt field fails with a
	/// NullReferenceException.
	/// </summary>
	private T Field<T>(string name) => (T)typeof(UiFocusSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);

	/// <summary>
	/// Invoke wraps any exception from the handler in a TargetInvocationException.
	/// </summary>
	private void Call(string name, params object[] args) => typeof(UiFocusSetting).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, args);

	/// <summary>Runs the panel's messages until the condition holds or a second passed.</summary>
	private static bool Until(Func<bool> condition)
	{
		// 100 passes of 10 ms give about one second. The final check lets a condition met on the
		// last pass count.
		for (int i = 0; i < 100 && !condition(); i++)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		return condition();
	}

	/// <summary>Opens a value menu as a right-click would and picks the item with the text.</summary>
	private void Pick(string menu, string text)
	{
		var strip = Field<ContextMenuStripEx>(menu);
		// OnOpening is protected, so it is invoked by reflection on ToolStripDropDown to raise
		// Opening as a right-click would, before an item is clicked.
		typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(strip, new object[] { new CancelEventArgs() });
		// Single throws unless exactly one item has the text.
		strip.Items.Cast<ToolStripItem>().Single(item => item.Text == text).PerformClick();
	}

	/// <summary>
	/// Calls the row's handler named row + "_MouseWheel" with its picture box as sender. A delta of
	/// 120 is one notch up and -120 one notch down.
	/// </summary>
	private void Wheel(string row, int delta) => Call(row + "_MouseWheel", Field<PictureBox>("pictureBox" + row), new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, delta));

	private string Text(string label) => Field<Label>(label).Text;

	[Fact]
	public void TheFocusModePickedFromItsMenuReachesTheCameraAndShows()
	{
		Panel();
		Assert.Equal("Single AF", Text("lbl_FocusModeValue"));
		Pick("contextMenuFocusMode", "Continuous AF");
		Assert.True(Until(() => Text("lbl_FocusModeValue") == "Continuous AF"));
		Assert.Equal(3, Body.Get(BodyProp.FocusMode));
		// The value reaches both the body and the camera's live-view settings.
		Assert.Equal(3, Module1.g_pFFCamera->M_PLIVESetting.u32FocusMode);
	}

	[Fact]
	public void TheAFModeStepsWithTheWheel()
	{
		Panel();
		// One notch down moves Single point to Zone, body value 32770; one notch up returns.
		Wheel("AFMode", -120);
		Assert.True(Until(() => Text("lbl_AFModeValue") == "Zone"));
		Assert.Equal(32770, Body.Get(BodyProp.AFMode));
		Wheel("AFMode", 120);
		Assert.True(Until(() => Text("lbl_AFModeValue") == "Single point"));
	}

	[Fact]
	public void TheFocusPointsArePickedFromTheirMenu()
	{
		Panel();
		Pick("contextMenuFocusPoints", "425 points");
		Assert.True(Until(() => Text("lbl_FocusPointsValue") == "425 points"));
		Assert.Equal(425, Body.Get(BodyProp.FocusPoints));
	}

	[Fact]
	public void AnOlderModelTurnsFaceDetectionOn()
	{
		Panel("classic");
		Assert.Equal("Off", Text("lbl_FaceDetectValue"));
		Pick("contextMenuFaceDetect", "On");
		Assert.True(Until(() => Text("lbl_FaceDetectValue") == "On"));
		Assert.Equal(2, Body.Get(BodyProp.FaceDetection));
	}

	[Fact]
	public void FaceAndEyeDetectionArePickedAsOneValue()
	{
		Panel();
		Pick("contextMenuFaceEyeDetect", "Faces, left eye first");
		Assert.True(Until(() => Text("lbl_FaceEyeDetectValue") == "Faces, left eye first"));
		Assert.Equal(2, Body.Get(BodyProp.FaceDetection));
		Assert.Equal(4, Body.Get(BodyProp.EyeDetection));
		Pick("contextMenuFaceEyeDetect", "Off");
		Assert.True(Until(() => Body.Get(BodyProp.FaceDetection) == 1 && Text("lbl_FaceEyeDetectValue") == "Off"));
	}

	[Fact]
	public void TheFocusLimiterStepsWithTheWheelAndStopsAtTheEnd()
	{
		Panel();
		// The upward notch leaves the value at its end, so only the downward notch moves it, to
		// Near (body value 1).
		Wheel("FocusLimiterMode", 120);
		Wheel("FocusLimiterMode", -120);
		Assert.True(Until(() => Text("lbl_FocusLimiterModeValue") == "Near"));
		Assert.Equal(1, Body.Get(BodyProp.FocusLimiter));
	}

	[Fact]
	public void TheRowsFollowTheFocusModeThePriorityAndTheModel()
	{
		Panel();
		Assert.True(Field<Label>("lbl_AFModeValue").Enabled);
		Pick("contextMenuFocusMode", "Manual");
		// Manual focus disables the AF mode row but keeps the focus mode row usable.
		Assert.True(Until(() => !Field<Label>("lbl_AFModeValue").Enabled));
		Assert.True(Field<Label>("lbl_FocusModeValue").Enabled);
		Body.Set(BodyProp.PriorityMode, 1);
		// The body is changed directly, so the panel is refreshed by hand before the rows are
		// checked.
		panel.updateControls();
		Assert.False(Field<Label>("lbl_FocusModeValue").Enabled);
		Assert.False(Field<CheckBox>("ui_FocusArea").Enabled);
		// Disposed before Panel replaces the field, so the first panel is not left open.
		panel.Dispose();
		Panel("classic");
		Assert.False(Field<Label>("lbl_FocusLimiterModeValue").Enabled);
		Assert.False(Field<Label>("lbl_FocusPointsValue").Enabled);
	}

	[Fact]
	public void TheFocusAreaBoxTurnsTheAreaOnOnItsThreadAndOffAgain()
	{
		Panel();
		// Focus mode starts at 1. Turning the area on makes it 2, and turning it off puts it back
		// to 1.
		Body.Set(BodyProp.FocusMode, 1);
		var box = Field<CheckBox>("ui_FocusArea");
		box.Checked = true;
		// FocusAreaTurningOn stays set while the worker applies the area and goes false when it is
		// done.
		Assert.True(Until(() => !Module1.FocusAreaTurningOn && Body.Get(BodyProp.FocusArea) == 1));
		Assert.True(Module1.FocusAreaIsOn(panel.FFTCtrl));
		Assert.Equal(2, Body.Get(BodyProp.FocusMode));
		Assert.True(Until(() => !Field<Label>("lbl_FocusModeValue").Enabled && Field<TrackBar>("trackBarFocusSize").Enabled));
		box.Checked = false;
		// Unchecking acts at once, without waiting for messages.
		Assert.Equal(0, Body.Get(BodyProp.FocusArea));
		Assert.Equal(1, Body.Get(BodyProp.FocusMode));
		Assert.False(Module1.FocusAreaIsOn(panel.FFTCtrl));
	}

	[Fact]
	public void TheSizeTrackBarSetsTheAreaSize()
	{
		Panel();
		Field<CheckBox>("ui_FocusArea").Checked = true;
		Assert.True(Until(() => !Module1.FocusAreaTurningOn && Module1.FocusAreaIsOn(panel.FFTCtrl)));
		var bar = Field<TrackBar>("trackBarFocusSize");
		bar.Value = 5;
		// The size is sent on mouse-up, so the bar value is set first and the handler called by
		// hand; the camera's int at offset 3864 follows.
		Call("trackBarFocusSize_MouseUp", bar, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		Assert.True(Until(() => Body.Get(BodyProp.FocusAreaSize) == 5 && bar.Enabled));
		Assert.Equal(5, *(int*)((byte*)Module1.g_pFFCamera + 3864));
	}

	[Fact]
	public void AWideAreaHasNoSizeAndAZoneCountsInPoints()
	{
		Panel();
		Body.Set(BodyProp.FocusAreaSize, 2);
		// Switching to AF mode 32770 returns 0 and moves the size from 2 to 3.
		Assert.Equal(0, Module1.AFModeSet(panel.FFTCtrl, 32770));
		Assert.Equal(3, Body.Get(BodyProp.FocusAreaSize));
		// For mode 32770, position 4 gives size 7, and size 7 maps back to position 5.
		Assert.Equal(7, Module1.FocusAreaSizeFromPosition(panel.FFTCtrl, 32770, 4));
		Assert.Equal(5, Module1.FocusTrackBarPosition(panel.FFTCtrl, 32770, 7));
		Body.Set(BodyProp.AFMode, 32771);
		var bar = Field<TrackBar>("trackBarFocusSize");
		bar.Value = 5;
		Call("trackBarFocusSize_MouseUp", bar, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		// For mode 32771, position 5 gives size 3. Once the area is on, the bar is disabled and
		// the body keeps size 3.
		Assert.Equal(3, Module1.FocusAreaSizeFromPosition(panel.FFTCtrl, 32771, 5));
		Field<CheckBox>("ui_FocusArea").Checked = true;
		Assert.True(Until(() => !Module1.FocusAreaTurningOn));
		Assert.False(bar.Enabled);
		Assert.Equal(3, Body.Get(BodyProp.FocusAreaSize));
	}

	[Fact]
	public void TheSharedFlagKeepsTheBoxCheckedWhileTheAreaIsApplied()
	{
		Panel();
		var box = Field<CheckBox>("ui_FocusArea");
		Module1.FocusAreaTurningOn = true;
		// While the flag is set, unchecking is undone and nothing reaches the body, whose area
		// stays 0.
		box.Checked = true;
		box.Checked = false;
		Assert.True(box.Checked);
		Assert.Equal(0, Body.Get(BodyProp.FocusArea));
		Module1.FocusAreaTurningOn = false;
	}

	[Fact]
	public void WhenTheBodyIsGoneThePanelIsEmptyAndDisabled()
	{
		Panel();
		Body.Disconnect();
		try
		{
			// With the body gone, a refresh blanks the value text and disables the rows and the
			// box.
			panel.updateControls();
			Assert.Equal("", Text("lbl_FocusModeValue"));
			Assert.False(Field<Label>("lbl_FocusModeValue").Enabled);
			Assert.False(Field<CheckBox>("ui_FocusArea").Enabled);
		}
		finally
		{
			// Reconnected in finally, even if an assertion fails.
			Body.Connect();
		}
	}
}
