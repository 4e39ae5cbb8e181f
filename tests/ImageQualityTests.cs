/*
 * Drives the shooting and image quality panels and two picture-box dialogs over a new camera
 * placed in Module1.g_pFFCamera. Panel<T> builds any UserControl that has a public updateControls.
 * The reflection helpers take the owner as an argument, so they serve panels and dialogs alike.
 * Changes are applied asynchronously and awaited with Until; where no change is expected, a short
 * sleep comes first. The dialog tests click the picture box at computed pixels, check the tunes
 * sent to the body, then check that OK keeps them while Close, Cancel or a late worker leaves the
 * first values. Dispose disposes the last shown control and restores the global camera.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using tether_dravonor;
using Xunit;

/// <summary>
/// The shooting and image quality panels over the stand-in body, as the Pro control panel shows
/// them, and the monochrome colour and white balance shift dialogs.
/// </summary>
public unsafe class ImageQualityTests : IDisposable
{
	private readonly CFFCamera* saved = Module1.g_pFFCamera;
	/// <summary>
	/// Holds only the most recent control, so a test that builds two disposes the first itself.
	/// </summary>
	private Control shown;

	public void Dispose()
	{
		shown?.Dispose();
		Module1.g_pFFCamera = saved;
	}

	private static void NewCamera(string model)
	{
		Module1.g_pFFCamera = TestSetup.ArrivedCamera(model);
	}

	/// <summary>The panel as expanded for the first time, over a new camera of the model.</summary>
	private T Panel<T>(string model = "full") where T : UserControl, new()
	{
		NewCamera(model);
		T panel = new T();
		shown = panel;
		_ = panel.Handle;
		// updateControls is public, so it is looked up without binding flags; a panel lacking it
		// throws.
		typeof(T).GetMethod("updateControls").Invoke(panel, null);
		return panel;
	}

	private static CameraBody Body => CameraBody.Of(*(int*)((byte*)Module1.g_pFFCamera + 4192));

	private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

	private static void Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

	/// <summary>Runs the messages until the condition holds or a second passed.</summary>
	private static bool Until(Func<bool> condition)
	{
		for (int i = 0; i < 100 && !condition(); i++)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		return condition();
	}

	/// <summary>Opens a value menu as a right-click would and picks the item with the text.</summary>
	private static void Pick(object panel, string menu, string text)
	{
		var strip = Field<ContextMenuStripEx>(panel, menu);
		typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(strip, new object[] { new CancelEventArgs() });
		strip.Items.Cast<ToolStripItem>().Single(item => item.Text == text).PerformClick();
	}

	/// <summary>
	/// The box argument covers rows whose picture box name differs from the handler's row, as with
	/// the grain size.
	/// </summary>
	private static void Wheel(object panel, string row, int delta, string box = null) =>
		Call(panel, row + "_MouseWheel", Field<PictureBox>(panel, box ?? "pictureBox" + row), new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, delta));

	private static string Text(object owner, string label) => Field<Label>(owner, label).Text;

	private static bool Enabled(object owner, string label) => Field<Label>(owner, label).Enabled;

	[Fact]
	public void TheMeteringPickedFromItsMenuReachesTheCameraAndShows()
	{
		var panel = Panel<UiShootingSettings>();
		Assert.Equal("Multi", Text(panel, "lbl_MeteringModeValue"));
		Pick(panel, "contextMenuMeteringMode", "Spot");
		Assert.True(Until(() => Text(panel, "lbl_MeteringModeValue") == "Spot"));
		Assert.Equal(2, Body.Get(BodyProp.MeteringMode));
	}

	[Fact]
	public void CropAndSportsFinderArePickedFromTheirMenus()
	{
		var panel = Panel<UiShootingSettings>();
		Pick(panel, "contextMenuCropMode", "1.25x crop");
		Pick(panel, "contextMenuSportsFinderMode", "On");
		Assert.True(Until(() => Text(panel, "lbl_CropModeValue") == "1.25x crop" && Text(panel, "lbl_SportsFinderModeValue") == "On"));
		Assert.Equal(1, Body.Get(BodyProp.CropMode));
		Assert.Equal(1, Body.Get(BodyProp.SportsFinderMode));
	}

	[Fact]
	public void TheStabiliserStepsWithTheWheelPastNoneAndStopsAtTheEnds()
	{
		var panel = Panel<UiShootingSettings>();
		// One notch down shows "When shooting only" and sets ISMode 3 in the camera info. Down
		// then up then lands the body on 1, the next notch up shows Off, and a further notch
		// leaves 0.
		Wheel(panel, "ISMode", -120);
		Assert.True(Until(() => Text(panel, "lbl_ISModeValue") == "When shooting only"));
		Assert.Equal(3, Module1.g_pFFCamera->m_cameraInfo.m_ISMode);
		Wheel(panel, "ISMode", -120);
		Wheel(panel, "ISMode", 120);
		Assert.True(Until(() => Body.Get(BodyProp.ISMode) == 1));
		Wheel(panel, "ISMode", 120);
		Assert.True(Until(() => Text(panel, "lbl_ISModeValue") == "Off"));
		Wheel(panel, "ISMode", 120);
		// No change is expected, so there is nothing to wait for; the sleep gives any stray worker
		// time before the check.
		Thread.Sleep(100);
		Assert.Equal(0, Body.Get(BodyProp.ISMode));
	}

	[Fact]
	public void AnOlderModelOrALensWithoutStabiliserDisablesItsRows()
	{
		var panel = Panel<UiShootingSettings>("classic");
		Assert.False(Enabled(panel, "lbl_CropModeValue"));
		Assert.False(Enabled(panel, "lbl_SportsFinderModeValue"));
		Assert.True(Enabled(panel, "lbl_ISModeValue"));
		Body.Set(BodyProp.ISMode, 2);
		// The body is changed directly, so the row's update is awaited. Value 2 on the classic
		// model disables it and shows the lens text.
		Assert.True(Until(() => !Enabled(panel, "lbl_ISModeValue")));
		Assert.Equal("None (lens without stabiliser)", Text(panel, "lbl_ISModeValue"));
	}

	[Fact]
	public void TheFilmSimulationPickedFromItsMenuReachesTheCameraAndShows()
	{
		var panel = Panel<UiImageQualitySettings>();
		Assert.Equal("Standard", Text(panel, "lbl_FilmSimulationValue"));
		Pick(panel, "contextMenuFilmSimulation", "Monochrome, red filter");
		Assert.True(Until(() => Text(panel, "lbl_FilmSimulationValue") == "Monochrome, red filter"));
		Assert.Equal(10, Body.Get(BodyProp.FilmSimulation));

		// A worker that runs once the panel is gone reaches no camera.
		panel.Dispose();
		// The worker is run by hand with argument 1 after Dispose; the body keeps 10.
		Call(panel, "backgroundFilmSimulation", null, new DoWorkEventArgs(1));
		Assert.Equal(10, Body.Get(BodyProp.FilmSimulation));
	}

	[Fact]
	public void ATonePickedOrSteppedShowsInSteps()
	{
		var panel = Panel<UiImageQualitySettings>();
		// Tones are sent in tenths: "+1.5" becomes 15, and one notch up on sharpness shows "-1"
		// and sends -10.
		Pick(panel, "contextMenuHighLightTone", "+1.5");
		Assert.True(Until(() => Text(panel, "lbl_HighLightToneValue") == "+1.5"));
		Assert.Equal(15, Body.Get(BodyProp.HighlightTone));
		Wheel(panel, "Sharpness", 120);
		Assert.True(Until(() => Text(panel, "lbl_SharpnessValue") == "-1"));
		Assert.Equal(-10, Body.Get(BodyProp.Sharpness));
	}

	[Fact]
	public void TheGrainSizeIsSentWithTheStrengthTheCameraHas()
	{
		var panel = Panel<UiImageQualitySettings>();
		Pick(panel, "contextMenuGrainEffect", "Strong");
		Assert.True(Until(() => Text(panel, "lbl_GrainEffectValue") == "Strong"));
		// The size row shares the GrainEffect handler but uses its own picture box. After Strong
		// then Large, the body's GrainEffect reads 3.
		Wheel(panel, "GrainEffect", -120, "pictureBoxGrainEffectSize");
		Assert.True(Until(() => Text(panel, "lbl_GrainEffectSizeValue") == "Large"));
		Assert.Equal(3, Body.Get(BodyProp.GrainEffect));
	}

	[Fact]
	public void TheWheelStopsAtTheFirstAndLastAllowedValue()
	{
		var panel = Panel<UiImageQualitySettings>();
		// Colour space starts at 1. A notch up is ignored, a notch down gives Adobe RGB (2), and a
		// further notch down is ignored.
		Wheel(panel, "ColorSpace", 120);
		Thread.Sleep(100);
		Assert.Equal(1, Body.Get(BodyProp.ColorSpace));
		Wheel(panel, "ColorSpace", -120);
		Assert.True(Until(() => Text(panel, "lbl_ColorSpaceValue") == "Adobe RGB"));
		Wheel(panel, "ColorSpace", -120);
		Thread.Sleep(100);
		Assert.Equal(2, Body.Get(BodyProp.ColorSpace));
	}

	[Fact]
	public void AnOlderModelDisablesTheRowsItLacks()
	{
		var panel = Panel<UiImageQualitySettings>("classic");
		foreach (string row in new[] { "Clarity", "BlueEffect", "ColorMonochrome", "WideDynamicRange", "GrainEffectSize", "Shadowing", "SmoothSkinEffect" })
		{
			// The row name is passed as the failure message, so a failing row names itself.
			Assert.False(Enabled(panel, "lbl_" + row + "Value"), row);
			Assert.Equal("", Text(panel, "lbl_" + row + "Value"));
		}
		Assert.True(Enabled(panel, "lbl_BlackImageToneValue"));
		Assert.True(Enabled(panel, "lbl_GrainEffectValue"));
		Assert.True(Enabled(panel, "lbl_LongExposureNRValue"));

		// Replaces shown, so the classic panel is disposed by hand at the end.
		var full = Panel<UiImageQualitySettings>();
		Assert.True(Enabled(full, "lbl_ColorMonochromeValue"));
		Assert.False(Enabled(full, "lbl_BlackImageToneValue"));
		panel.Dispose();
	}

	[Fact]
	public void RawOnlyLeavesNoImageSizeToPick()
	{
		var panel = Panel<UiImageQualitySettings>();
		Assert.True(Enabled(panel, "lbl_ImageSizeValue"));
		Pick(panel, "contextMenuImageQuality", "RAW");
		// Picking RAW sends quality 1 and disables the image size row.
		Assert.True(Until(() => !Enabled(panel, "lbl_ImageSizeValue")));
		Assert.Equal(1, Body.Get(BodyProp.ImageQuality));
	}

	private ColorMonochrome MonochromeDialog(int lTuneWC = 0)
	{
		NewCamera("full");
		// The body's WC tune is set before the dialog opens, so that value is the one Close
		// restores.
		Body.Set(BodyProp.MonochromeWC, lTuneWC);
		var dialog = new ColorMonochrome();
		shown = dialog;
		dialog.SetCtrl(Module1.NewImageQualitySettings());
		dialog.Show();
		return dialog;
	}

	/// <summary>
	/// Calls the picture box's click handler with a left click at the given pixel.
	/// </summary>
	private static void Click(Form dialog, int x, int y) =>
		Call(dialog, "pictureBox1_MouseClick", Field<PictureBox>(dialog, "pictureBox1"), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));

	[Fact]
	public void AClickOnTheMonochromeChartSendsTheTunesOfItsPlace()
	{
		var dialog = MonochromeDialog();
		// Steps are 15 pixels from 150, and offsets of 5 and 4 inside a step still count as 3 and
		// 2; the body gets tenths, 30 and 20. The last click, at 150 - 135 and 150 + 135, gives -9
		// on both axes, sent as -90.
		Click(dialog, 150 + 3 * 15 + 5, 150 - 2 * 15 - 4);
		Assert.True(Until(() => Text(dialog, "labelWC") == "WC  3" && Text(dialog, "labelRG") == "MG  2"));
		Assert.Equal(30, Body.Get(BodyProp.MonochromeWC));
		Assert.Equal(20, Body.Get(BodyProp.MonochromeMG));
		Click(dialog, 5, 5);
		Click(dialog, 150 - 9 * 15, 150 + 9 * 15);
		Assert.True(Until(() => Body.Get(BodyProp.MonochromeWC) == -90 && Body.Get(BodyProp.MonochromeMG) == -90));
	}

	[Fact]
	public void TheMonochromeDialogKeepsTheTunesOnOkAndRestoresThemOtherwise()
	{
		var dialog = MonochromeDialog();
		// OK has focus when the dialog opens.
		Assert.Same(Field<Button>(dialog, "buttonOK"), dialog.ActiveControl);
		// One step left of 150 gives WC -1, sent as -10, and OK keeps it.
		Click(dialog, 150 - 15, 150);
		Assert.True(Until(() => Body.Get(BodyProp.MonochromeWC) == -10));
		Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
		Assert.Equal(-10, Body.Get(BodyProp.MonochromeWC));

		dialog = MonochromeDialog(40);
		Click(dialog, 150, 150 - 15);
		// Waits until the click's worker is done, so Close does not overlap it. Close then sends
		// back WC 40 and MG 0.
		Assert.True(Until(() => Body.Get(BodyProp.MonochromeMG) == 10 && !Field<bool>(dialog, "m_bProcessing")));
		dialog.Close();
		Assert.Equal(40, Body.Get(BodyProp.MonochromeWC));
		Assert.Equal(0, Body.Get(BodyProp.MonochromeMG));
		// A worker run after the close with tunes of 10 leaves WC at 40.
		Call(dialog, "backgroundpictureBox1", null, new DoWorkEventArgs(new ColorMonochromeTunes { lTuneWC = 10, lTuneRG = 10 }));
		Assert.Equal(40, Body.Get(BodyProp.MonochromeWC));
	}

	private WBShift ShiftDialog(int r = 0)
	{
		NewCamera("full");
		// The body's red shift is set before the dialog opens; Cancel sends this value back.
		Body.Set(BodyProp.WBShiftR, r);
		var dialog = new WBShift();
		shown = dialog;
		dialog.SetCtrl(Module1.NewCtrlCamera());
		dialog.Show();
		return dialog;
	}

	[Fact]
	public void TheWhiteBalanceShiftPickedOnTheGridIsKeptByOk()
	{
		var dialog = ShiftDialog();
		Assert.Same(Field<Button>(dialog, "buttonOK"), dialog.ActiveControl);
		// With 15 pixels per step around 150, x 180 is two steps right and y 105 three steps up,
		// giving R 2 and B 3.
		Click(dialog, 180, 105);
		Assert.True(Until(() => Body.Get(BodyProp.WBShiftR) == 2 && Body.Get(BodyProp.WBShiftB) == 3));
		Assert.Equal("R   2", Text(dialog, "labelR"));
		Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
		Assert.Equal(2, Body.Get(BodyProp.WBShiftR));
		Assert.Equal(3, Body.Get(BodyProp.WBShiftB));
	}

	[Fact]
	public void CancelSendsTheFirstWhiteBalanceShiftBack()
	{
		var dialog = ShiftDialog(-4);
		// (290, 290) gives R 9 and B -9.
		Click(dialog, 290, 290);
		Assert.True(Until(() => Body.Get(BodyProp.WBShiftR) == 9 && Body.Get(BodyProp.WBShiftB) == -9));
		// Cancel sends back the red shift of -4 and blue 0 from when the dialog opened.
		Call(dialog, "buttonCancel_Click", null, EventArgs.Empty);
		Assert.Equal(-4, Body.Get(BodyProp.WBShiftR));
		Assert.Equal(0, Body.Get(BodyProp.WBShiftB));

		// A click's worker that runs only after the close keeps the first shift.
		Call(dialog, "backgroundpictureBox1", null, new DoWorkEventArgs(null));
		Assert.Equal(-4, Body.Get(BodyProp.WBShiftR));
	}
}
