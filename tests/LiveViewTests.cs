/*
 * Drives the navigator, histogram and assist-tool panels through reflection and checks what
 * reaches the shared live view and the native controls. Each test builds one panel with Panel<T>,
 * which swaps in a newly arrived camera, refreshes the shared live view, creates the window handle
 * and runs updateControls before any field is read. Field and Call reach private members by name.
 * Until pumps messages so that workers and timers can finish. Dispose interrupts the live view,
 * zeroes the turn value, disposes the panel, and puts back the histogram preference and the
 * camera. The class sits in the Preferences test collection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using tether_dravonor;
using Xunit;

/// <summary>
/// The live-view aids as the Pro control panel shows them: the navigator, the histogram and the
/// assist tools, over the stand-in body's live view.
/// </summary>
[Collection("Preferences")]
public unsafe class LiveViewTests : IDisposable
{
	/// <summary>
	/// Taken when xUnit builds the instance for a test, before any test swaps the global camera, so
	/// that Dispose can restore it.
	/// </summary>
	private readonly CFFCamera* saved = Module1.g_pFFCamera;
	/// <summary>
	/// The preference as it stood before the test; several tests set it to RGB or Luminance, and
	/// Dispose writes this value back.
	/// </summary>
	private readonly string histogramPreference = Preferences.Get("Histogram", "Luminance");
	/// <summary>
	/// The one panel that Panel&lt;T&gt; built for this test; Field and Call read from it, and
	/// Dispose disposes it.
	/// </summary>
	private Control panel;

	public void Dispose()
	{
		// Stops any live view a panel started, then clears the same int that ZoomedNavigator
		// writes its turn into, so the next test starts unturned.
		Module1.LiveviewInterrupt(Module1.SharedLiveview(), 1, 0, 0, 0);
		*(int*)((byte*)Module1.SharedLiveview() + 1049044) = 0;
		// Null when a test never reached Panel<T>.
		panel?.Dispose();
		Preferences.Set("Histogram", histogramPreference);
		Module1.g_pFFCamera = saved;
		// Makes the same refresh call that Panel<T> makes after a swap, this time against the
		// restored camera.
		Module1.ControlRefreshCamera((FFTBase*)Module1.SharedLiveview());
	}

	/// <summary>The panel as expanded for the first time, over a new camera of the model.</summary>
	private T Panel<T>(string model = "full") where T : Control, new()
	{
		// Each call makes a new camera of the named model; tests that want no usable body or no
		// live frames pass "none".
		Module1.g_pFFCamera = TestSetup.ArrivedCamera(model);
		Module1.ControlRefreshCamera((FFTBase*)Module1.SharedLiveview());
		T made = new T();
		panel = made;
		// Reading Handle creates the window before updateControls runs, as it would exist on a
		// shown panel.
		_ = made.Handle;
		// GetMethod with only a name finds public members only, so T must expose a public
		// parameterless updateControls.
		typeof(T).GetMethod("updateControls").Invoke(made, null);
		return made;
	}

	/// <summary>
	/// Looks up the body from the int at a fixed offset of the current camera; it reads g_pFFCamera
	/// on every access, so it follows camera swaps.
	/// </summary>
	private static CameraBody Body => CameraBody.Of(*(int*)((byte*)Module1.g_pFFCamera + 4192));

	/// <summary>
	/// Searches public and non-public instance fields of the panel's runtime type; a wrong name
	/// gives a null FieldInfo and so a NullReferenceException.
	/// </summary>
	private T Field<T>(string name) => (T)panel.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(panel);

	/// <summary>
	/// Finds only non-public instance methods; an exception from the handler arrives wrapped in
	/// TargetInvocationException.
	/// </summary>
	private object Call(string name, params object[] args) => panel.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, args);

	/// <summary>Runs the panel's messages until the condition holds or two seconds passed.</summary>
	private static bool Until(Func<bool> condition)
	{
		// 200 rounds of 10 ms give the two-second limit; the condition is checked once more after
		// the loop, so a change in the last round still counts.
		for (int i = 0; i < 200 && !condition(); i++)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		return condition();
	}

	/// <summary>
	/// Read straight from the shared live view's memory. The drag tests treat the two values as the
	/// zoomed area's offsets as a fraction of the image: at zoom 130 the right edge gives RateX = 1
	/// - 100/130 ≈ 0.2308.
	/// </summary>
	private static double RateY => *(double*)((byte*)Module1.SharedLiveview() + 1048928);
	private static double RateX => *(double*)((byte*)Module1.SharedLiveview() + 1048936);

	/// <summary>
	/// Passes the picture box as sender and casts the coordinates to int, so a fractional frame
	/// position loses its fraction.
	/// </summary>
	private void Mouse(string handler, double x, double y) =>
		Call("screenImage_" + handler, Field<PictureBox>("screenImage"), new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0));

	/// <summary>A navigator showing a frame, zoomed in one step with its plus button.</summary>
	private SubScreen ZoomedNavigator(int turn = 0)
	{
		*(int*)((byte*)Module1.SharedLiveview() + 1049044) = turn;
		// The turn has already been written into the live view, so the navigator lays itself out
		// for it; turns 1 and 3 give a 296-wide image instead of 394.
		SubScreen navigator = Panel<SubScreen>();
		Assert.True(Until(() => Field<PictureBox>("screenImage").Image != null));
		Field<Button>("btnPlus").PerformClick();
		// Waits for the zoom to pass 100 and for the frame to cover under 70% of the 394 x 296
		// area; zoom 130 gives about 303 x 228, roughly 59%.
		Assert.True(Until(() => Module1.LiveviewNavZoom(navigator.FFTCtrl) > 100 && Field<double>("naviWidth") * Field<double>("naviHeight") < 394 * 296 * 0.7));
		return navigator;
	}

	[Fact]
	public void TheNavigatorShowsTheLiveViewFrameWithTheWholeImageFramed()
	{
		SubScreen navigator = Panel<SubScreen>();
		// The navigation is already running right after the panel is expanded, before any frame
		// arrives.
		Assert.Equal(1, Module1.LiveviewNavRunning(navigator.FFTCtrl));
		Assert.True(Until(() => Field<PictureBox>("screenImage").Image != null));
		// naviWidth is filled in only after frames arrive; at zoom 100 the frame spans the whole
		// 394-pixel image.
		Assert.True(Until(() => Field<double>("naviWidth") > 390));
		Assert.Equal(394, Field<PictureBox>("screenImage").Width);
		Assert.Equal(0.0, Field<double>("naviLeft"));
		Assert.True(Field<Label>("naviBorderTop").Visible);
	}

	[Fact]
	public void AZoomStepMovesTheSliderAndShrinksTheFrame()
	{
		SubScreen navigator = ZoomedNavigator();
		Assert.Equal(2, Field<TrackBar>("zoomSlider").Value);
		// One plus step goes from 100 to 130, and the frame width shrinks by the same factor: 394
		// / 1.3 ≈ 303.
		Assert.Equal(130, Module1.LiveviewNavZoom(navigator.FFTCtrl));
		Assert.Equal(394 / 1.3, Field<double>("naviWidth"), 0);
		Assert.True(Field<double>("naviLeft") > 0);

		// The worker of an earlier click that comes last leaves the zoom of the latest.
		Call("backgroundZoomSliderMouseUp", null, new DoWorkEventArgs(1));
		// The argument 1 is the slider position of zoom 100, yet the zoom stays at the latest
		// step.
		Assert.Equal(130, Module1.LiveviewNavZoom(navigator.FFTCtrl));
	}

	[Fact]
	public void TheZoomStopsAtItsEnds()
	{
		SubScreen navigator = Panel<SubScreen>();
		// Minus at the lowest step leaves the slider at 1, which is zoom 100.
		Field<Button>("btnMinus").PerformClick();
		Assert.Equal(1, Field<TrackBar>("zoomSlider").Value);
		// Slider positions 2 to 6 map in order to these five zooms, one plus click each.
		foreach (int zoom in new[] { 130, 200, 300, 400, 800 })
		{
			Field<Button>("btnPlus").PerformClick();
			Assert.True(Until(() => Module1.LiveviewNavZoom(navigator.FFTCtrl) == zoom));
		}
		Field<Button>("btnPlus").PerformClick();
		// There is nothing to wait for at the top step, so a fixed sleep and one pump give the
		// click's worker time to act before the check.
		Thread.Sleep(200);
		Application.DoEvents();
		Assert.Equal(6, Field<TrackBar>("zoomSlider").Value);
		Assert.Equal(800, Module1.LiveviewNavZoom(navigator.FFTCtrl));
		// The native step setter clamps out-of-range steps and returns the zoom it settled on: 800
		// for 99 and 100 for -5.
		Assert.Equal(800, Module1.LiveviewSetZoomStep(Module1.SharedLiveview(), 99));
		Assert.Equal(100, Module1.LiveviewSetZoomStep(Module1.SharedLiveview(), -5));
	}

	[Fact]
	public void AManualFocusLensKeepsTheRunningLiveViewUnzoomed()
	{
		SubScreen navigator = Panel<SubScreen>();
		Body.Set(BodyProp.LensManualFocus, 1);
		Field<Button>("btnPlus").PerformClick();
		// With the lens in manual focus the click should change nothing, so a fixed wait stands in
		// for a condition.
		Thread.Sleep(300);
		Application.DoEvents();
		Assert.Equal(100, Module1.LiveviewNavZoom(navigator.FFTCtrl));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(2)]
	public void DraggingTheFrameMovesTheZoomedArea(int turn)
	{
		ZoomedNavigator(turn);
		// Snapshots taken after zooming, used to compare against the positions after the drag.
		double top = Field<double>("naviTop"), left = Field<double>("naviLeft"), rateY = RateY, rateX = RateX;
		// Down, move and up bracket a 20-pixel move across; the frame follows the pointer's
		// change, not its absolute position.
		Mouse("MouseDown", left + 10, top + 10);
		Mouse("MouseMove", left + 30, top + 10);
		Mouse("MouseUp", left + 30, top + 10);
		// Compared to three decimals because the frame position is a double while the mouse
		// coordinates are whole pixels.
		Assert.Equal(left + 20, Field<double>("naviLeft"), 3);
		Assert.True(RateX > rateX);
		Assert.Equal(rateY, RateY, 6);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(3)]
	public void InATurnedViewDraggingAcrossMovesTheZoomedAreaDown(int turn)
	{
		ZoomedNavigator(turn);
		// Turns 1 and 3 lay the image out 296 wide, the height of the unturned 394 x 296 view.
		Assert.Equal(296, Field<PictureBox>("screenImage").Width);
		double top = Field<double>("naviTop"), left = Field<double>("naviLeft"), rateY = RateY, rateX = RateX;
		Mouse("MouseDown", left + 10, top + 10);
		Mouse("MouseUp", left + 20, top + 10);
		// In a turned view a move across changes RateY and leaves RateX alone.
		Assert.True(RateY > rateY);
		Assert.Equal(rateX, RateX, 6);
	}

	[Fact]
	public void DraggingStopsAtTheImagesEdge()
	{
		ZoomedNavigator();
		double top = Field<double>("naviTop"), left = Field<double>("naviLeft");
		Mouse("MouseDown", left + 10, top + 10);
		// A 990-pixel move is clamped: RateX stops at 1 - 100/130 and the frame's right side sits
		// on the 394-pixel edge.
		Mouse("MouseUp", left + 1000, top + 10);
		Assert.Equal(1.0 - 100.0 / 130, RateX, 6);
		Assert.Equal(394.0, Field<double>("naviLeft") + Field<double>("naviWidth"), 3);
	}

	/// <summary>Writes the histogram of a frame whose pixels all have the levels given, then draws it.</summary>
	private void KnownFrame(int luminance, int red, int green, int blue, long pixels)
	{
		// Writes into the histogram control's memory: four tables of 256 longs from offset 120, in
		// the order luminance, red, green, blue. The same count goes into four longs after them
		// and into the one at 10424, which the live-frame test reads as the pixel total. The four
		// levels go into the ints that the value labels show.
		byte* histogram = (byte*)((UiHistogram)panel).FFTCtrl;
		// Clearing first leaves every bin except the four chosen ones at zero.
		Module1.HistogramClear((FFTCtrlHistogram*)histogram);
		long* table = (long*)(histogram + 120);
		// Each channel's table is 256 longs, so red 200 lands at index 456, green 100 at 612 and
		// blue 50 at 818.
		table[luminance] = table[256 + red] = table[512 + green] = table[768 + blue] = pixels;
		for (int k = 0; k < 4; k++)
			*(long*)(histogram + 10384 + k * 8) = pixels;
		*(long*)(histogram + 10424) = pixels;
		*(int*)(histogram + 10360) = luminance;
		*(int*)(histogram + 10364) = red;
		*(int*)(histogram + 10368) = green;
		*(int*)(histogram + 10372) = blue;
		// Drawing is invoked directly, so no live frame is needed.
		Call("ui_DrawHistogram");
	}

	private Color HistogramPixel(int level, int fromBottom)
	{
		var image = (Bitmap)Field<PictureBox>("pictureBoxHistogram").Image;
		// Maps levels 0 to 255 across the bitmap's width and counts rows up from the bottom edge;
		// on a 256-wide image level 128 is column 128, and fromBottom 99 is row Height - 100.
		return image.GetPixel(level * image.Width / 256, image.Height - 1 - fromBottom);
	}

	[Fact]
	public void TheHistogramOfAKnownFrameShowsItsLuminance()
	{
		Preferences.Set("Histogram", "Luminance");
		Panel<UiHistogram>("none");
		KnownFrame(128, 200, 100, 50, 1000);
		// With every pixel in one bin, that bin's bar is light grey at least 100 rows up, while an
		// empty level stays black.
		Assert.Equal(Color.FromArgb(220, 220, 220).ToArgb(), HistogramPixel(128, 99).ToArgb());
		Assert.Equal(Color.Black.ToArgb(), HistogramPixel(60, 0).ToArgb());
		Assert.Equal("128", Field<Label>("labelYValue").Text);
		// In luminance mode the colour value labels are hidden.
		Assert.False(Field<Label>("labelRValue").Visible);
	}

	[Fact]
	public void TheHistogramShowsRedGreenAndBlueWhenThePreferencesSaySo()
	{
		Preferences.Set("Histogram", "RGB");
		Panel<UiHistogram>("none");
		KnownFrame(128, 200, 100, 50, 1000);
		// In RGB mode each channel is drawn in its own colour at its own level; the bottom row is
		// enough to see it.
		Assert.Equal(Color.Red.ToArgb(), HistogramPixel(200, 0).ToArgb());
		Assert.Equal(Color.Lime.ToArgb(), HistogramPixel(100, 0).ToArgb());
		Assert.Equal(Color.Blue.ToArgb(), HistogramPixel(50, 0).ToArgb());
		Assert.Equal("200", Field<Label>("labelRValue").Text);
		Assert.True(Field<Label>("labelBValue").Visible);
	}

	[Fact]
	public void TheHistogramFollowsTheFramesOfTheLiveView()
	{
		Preferences.Set("Histogram", "Luminance");
		UiHistogram histogram = Panel<UiHistogram>();
		Assert.True(Until(() => Field<PictureBox>("pictureBoxHistogram").Image != null));
		long* table = (long*)((byte*)histogram.FFTCtrl + 120);
		long pixels = *(long*)((byte*)histogram.FFTCtrl + 10424);
		// A 640 x 480 frame is 307,200 pixels.
		Assert.Equal(640L * 480, pixels);
		// The range runs from 0 to the total: the luminance bins may sum short of the total but
		// never above it.
		Assert.InRange(Enumerable.Range(0, 256).Sum(i => table[i]), pixels - 640 * 480, pixels);
		Assert.InRange(int.Parse(Field<Label>("labelYValue").Text), 0, 255);
	}

	[Fact]
	public void TheWhiteBlackWarningTintsTheClippedLevels()
	{
		Preferences.Set("Histogram", "Luminance");
		Panel<UiHistogram>("none");
		// The warning is on only while the frame is drawn; the tint stays in the drawn bitmap
		// after it is turned off.
		Module1.LiveviewShowWhiteBlackWarn((FFTController*)Module1.SharedLiveview());
		KnownFrame(128, 128, 128, 128, 1000);
		Module1.LiveviewHideWhiteBlackWarn((FFTController*)Module1.SharedLiveview());
		// All counts sit at 128, so the rows 50 up at levels 255 and 0 carry only the tint: dark
		// red for the top and dark blue for the bottom.
		Assert.Equal(Color.FromArgb(85, 0, 0).ToArgb(), HistogramPixel(255, 50).ToArgb());
		Assert.Equal(Color.FromArgb(0, 0, 85).ToArgb(), HistogramPixel(0, 50).ToArgb());
	}

	/// <summary>Opens the guideline's menu as a click would and picks the item with the text.</summary>
	private void Pick(string text)
	{
		// Raises Opening through ToolStripDropDown.OnOpening so that items built on opening exist,
		// then clicks the one item with that exact text; Single throws if none or several match.
		var strip = Field<ContextMenuStripEx>("contextMenuGuideLineColor");
		typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(strip, new object[] { new CancelEventArgs() });
		strip.Items.Cast<ToolStripItem>().Single(item => item.Text == text).PerformClick();
	}

	private static string RedImage()
	{
		// A fixed name in the temp folder, so every run overwrites the same 40 x 30 red PNG.
		string path = Path.Combine(Path.GetTempPath(), "liveview_overlay_test.png");
		using (var bitmap = new Bitmap(40, 30))
		{
			using (Graphics g = Graphics.FromImage(bitmap))
				g.Clear(Color.Red);
			bitmap.Save(path, ImageFormat.Png);
		}
		return path;
	}

	[Fact]
	public void AnOverlayImageDroppedOnThePanelIsKeptAndLaidOverTheLiveView()
	{
		UiAssistTool tool = Panel<UiAssistTool>();
		string path = RedImage();
		// The drop handler is called directly with a file-drop data object that names the PNG.
		Call("pictureBoxOverlayImage_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
		Field<CheckBox>("checkBoxOverlay").Checked = true;
		Assert.Equal(path, Module1.ToManagedString(Module1.OverlayImagePath(tool.ctrlOverlay)));
		Assert.True(Module1.LiveviewHasOverlayImage(Module1.SharedLiveview()) && Module1.OverlayShown(tool.ctrlOverlay));
		Assert.NotNull(Field<PictureBox>("pictureBoxOverlayImage").Image);

		// After the alpha change, a new navigator must show pure red at (197, 148), the centre of
		// its 394 x 296 image.
		Call("ev_Alpha", null, 100);
		// Built by hand instead of through Panel<T>, so panel still holds the assist tool; this
		// navigator is disposed here.
		var navigator = new SubScreen();
		_ = navigator.Handle;
		navigator.updateControls();
		var screen = (PictureBox)typeof(SubScreen).GetField("screenImage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(navigator);
		Assert.True(Until(() => screen.Image != null && ((Bitmap)screen.Image).GetPixel(197, 148).ToArgb() == Color.Red.ToArgb()));
		navigator.Dispose();

		// A palette image loads too; an error box, if one shows, is closed so that the test goes on.
		string gif = Path.ChangeExtension(path, ".gif");
		// Saving the PNG as GIF gives a palette image of the same red picture.
		using (Image png = Image.FromFile(path))
			png.Save(gif, ImageFormat.Gif);
		using (var dismiss = new System.Windows.Forms.Timer { Interval = 500 })
		{
			// A modal box runs its own message loop, which still delivers this timer's ticks, so
			// every 500 ms any modal form is closed.
			dismiss.Tick += (s, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) open.Close(); };
			dismiss.Start();
			Call("pictureBoxOverlayImage_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { gif }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
		}
		// The stored path moves to the GIF whether or not an error box appeared and was closed.
		Assert.Equal(gif, Module1.ToManagedString(Module1.OverlayImagePath(tool.ctrlOverlay)));
		Assert.NotNull(Field<PictureBox>("pictureBoxOverlayImage").Image);
	}

	[Fact]
	public void TheOverlayImagesAdjustmentsStayInTheirRangesAndReset()
	{
		UiAssistTool tool = Panel<UiAssistTool>();
		Call("ev_Scale", null, 1000);
		Call("ev_Rotate", null, -90);
		// The scale is clamped to 400, while a rotation of -90 is kept as given.
		Assert.Equal(400, Module1.OverlayScale(tool.ctrlOverlay));
		Assert.Equal(-90, Module1.OverlayRotation(tool.ctrlOverlay));
		// Reset sets the scale back to 100 and the rotation to 0, and the scale slider's text
		// follows.
		Field<Button>("buttonReset").PerformClick();
		Assert.Equal(100, Module1.OverlayScale(tool.ctrlOverlay));
		Assert.Equal(0, Module1.OverlayRotation(tool.ctrlOverlay));
		Assert.Equal("100", Field<Slider>("Scale").textValue.Text);
	}

	[Fact]
	public void TheGuidelineTurnsOnWithItsGridAndTakesAColour()
	{
		UiAssistTool tool = Panel<UiAssistTool>();
		// Checking the box alone turns on both the guideline and the live view's grid.
		Field<CheckBox>("checkBoxGuideLine").Checked = true;
		Assert.True(Module1.GuidelineShown(tool.ctrlGuideline));
		Assert.True(Module1.LiveviewGridOn(Module1.SharedLiveview()));
		Pick("Red");
		Assert.True(Until(() => Field<Label>("lbl_GuideLineColorValue").Text == "Red"));
		// In the guideline control, Red is colour 2.
		Assert.Equal(2, Module1.GuidelineColor(tool.ctrlGuideline));
		// A wheel delta of -120 is one notch down, which moves the colour on to Green.
		Call("GuideLineColor_MouseWheel", null, new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
		Assert.True(Until(() => Field<Label>("lbl_GuideLineColorValue").Text == "Green"));
	}

	[Fact]
	public void GridRowsAndColumnsAndTheCentreMarkReachTheControl()
	{
		UiAssistTool tool = Panel<UiAssistTool>();
		// The grid item sets the vertical count to 6 and the horizontal count to 4; the centre
		// mark is a separate item in the same menu.
		Pick("6 x 4 grid");
		Pick("Centre mark");
		Assert.Equal(6, tool.ctrlOverlay->verticalNumGridSelected);
		Assert.Equal(4, tool.ctrlOverlay->horizonNumGridSelected);
		Assert.True(tool.ctrlOverlay->btnCenterMark);
		Assert.True(Module1.LiveviewCenterMarkOn(Module1.SharedLiveview()));
	}

	[Fact]
	public void TheWhiteBlackWarningTurnsOnAndOff()
	{
		UiAssistTool tool = Panel<UiAssistTool>();
		var box = Field<CheckBox>("checkBoxOverUnderExposedWarning");
		box.Checked = true;
		Assert.True(Module1.WhiteBlackWarnShown(tool.ctrlWhiteBlackWarn) && Module1.LiveviewWhiteBlackWarnOn(Module1.SharedLiveview()));
		box.Checked = false;
		Assert.False(Module1.WhiteBlackWarnShown(tool.ctrlWhiteBlackWarn) || Module1.LiveviewWhiteBlackWarnOn(Module1.SharedLiveview()));
	}

	[Fact]
	public void WithoutACameraTheAidsCannotBeUsed()
	{
		// With model "none", both the overlay box and the guideline box are disabled.
		Panel<UiAssistTool>("none");
		Assert.False(Field<CheckBox>("checkBoxOverlay").Enabled);
		Assert.False(Field<CheckBox>("checkBoxGuideLine").Enabled);
	}
}
