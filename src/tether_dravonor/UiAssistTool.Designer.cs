using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;

namespace tether_dravonor
{
	public partial class UiAssistTool : UserControl
	{
		public unsafe FFTCtrlOverlaySetting* ctrlOverlay;

		public unsafe FFTCtrlGuideline* ctrlGuideline;

		public unsafe FFTCtrlWhiteBlackWarn* ctrlWhiteBlackWarn;

		private ContextMenuStripEx contextMenuFileName;

		private ContextMenuStripEx contextMenuGuideLineColor;

		private bool init;

		private string initialDirectoryPath;

		private string overlayFileName;

		private Slider Alpha;

		private Slider Scale;

		private Slider Rotate;

		private Slider Horizontal;

		private Slider Vertical;

		private TableLayoutPanel tableLayoutPanel1;

		private Panel panel_0;

		private CheckBox checkBoxOverlay;

		private Panel panel_1;

		private Label labelFileName;

		private PictureBox pictureBoxFileName;

		private Panel panel_2;

		private PictureBox pictureBoxOverlayImage;

		private Button buttonReset;

		private CheckBox checkBoxHandTool;

		private Panel panel_3;

		private Panel panel_4;

		private Panel panel_5;

		private Panel panel_6;

		private Panel panel_7;

		private Panel panel_8;

		private Panel panel_8_line;

		private CheckBox checkBoxGuideLine;

		private Label lbl_GuideLineColorValue;

		private PictureBox pictureBoxGuideLineColor;

		private Panel panel_9;

		private Panel panel_9_line;

		private CheckBox checkBoxOverUnderExposedWarning;

		private OpenFileDialog openFileDialog1;

		private Container components;

		/// <summary>
		/// The guideline's colours by their number; their names are the resources
		/// GuideLineColor0.Text and on.
		/// </summary>
		internal static readonly Color[] GuideLineColors = new Color[] { Color.White, Color.Black, Color.Red, Color.Lime, Color.Blue, Color.Yellow };

		/// <summary>
		/// The grids that the guideline offers: columns, rows.
		/// </summary>
		private static readonly int[][] guideLineGrids = new int[][] { new int[] { 3, 3 }, new int[] { 4, 4 }, new int[] { 6, 4 } };

		public unsafe UiAssistTool()
		{
			this.ctrlOverlay = null;
			this.ctrlGuideline = null;
			this.ctrlWhiteBlackWarn = null;
			this.init = false;
			try
			{
				this.InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		private unsafe void releaseResources()
		{
			IDisposable disposable;
			Container container = this.components;
			if (container != null)
			{
				disposable = container;
				disposable.Dispose();
			}
			FFTCtrlOverlaySetting* ptr = this.ctrlOverlay;
			if (ptr != null)
			{
				Module1.DeleteControl((FFTBase*)ptr);
			}
			FFTCtrlGuideline* ptr2 = this.ctrlGuideline;
			if (ptr2 != null)
			{
				Module1.DeleteControl((FFTBase*)ptr2);
			}
			FFTCtrlWhiteBlackWarn* ptr3 = this.ctrlWhiteBlackWarn;
			if (ptr3 != null)
			{
				Module1.DeleteControl((FFTBase*)ptr3);
			}
			if (this.pictureBoxOverlayImage.Image != null)
			{
				disposable = this.pictureBoxOverlayImage.Image;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				this.pictureBoxOverlayImage.Image = null;
			}
		}

		/// <summary>
		/// Makes the native controls on the first call, sets the panel up once, and shows the
		/// settings of the overlay, the guideline and the white/black warning. The settings can be
		/// used while a body is connected.
		/// </summary>
		public unsafe void updateControls()
		{
			this.createControls();
			if (!this.init)
			{
				this.init = true;
				this.initializeContextMenuStripEx();
				this.resetUI(true);
			}
			this.updateUI();
			if (Module1.IsCameraConnected(Module1.GlobalCamera()) == 1)
			{
				this.ui_enable_Overlay();
				this.ui_enable_Guideline();
				this.ui_enable_WhiteBlackWarn();
			}
			else
			{
				this.ui_disable_Overlay();
				this.ui_disable_Guideline();
				this.ui_disable_WhiteBlackWarn();
			}
		}

		/// <summary>
		/// The overlay, guideline and white/black warning controls, attached to the live view, and
		/// the sliders of the overlay image's adjustments.
		/// </summary>
		private unsafe void createControls()
		{
			if (this.ctrlOverlay == null)
			{
				this.ctrlOverlay = Module1.NewOverlaySetting();
				this.ctrlGuideline = Module1.NewGuideline();
				this.ctrlWhiteBlackWarn = Module1.NewWhiteBlackWarn();
				base.Disposed += this.UiAssistTool_Disposed;
			}
			if (this.Alpha == null)
			{
				ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UiAssistTool));
				this.Alpha = this.newSlider(this.panel_3, componentResourceManager.GetString("Alpha.Text"), this.ev_Alpha);
				this.Scale = this.newSlider(this.panel_4, componentResourceManager.GetString("Scale.Text"), this.ev_Scale);
				this.Rotate = this.newSlider(this.panel_5, componentResourceManager.GetString("Rotate.Text"), this.ev_Rotate);
				this.Horizontal = this.newSlider(this.panel_6, componentResourceManager.GetString("Horizontal.Text"), this.ev_Horizontal);
				this.Vertical = this.newSlider(this.panel_7, componentResourceManager.GetString("Vertical.Text"), this.ev_Vertical);
			}
		}

		private Slider newSlider(Panel panel, string name, Slider.EventHandler handler)
		{
			Slider slider = new Slider();
			slider.myName.Text = name;
			slider.FuncEvent += handler;
			panel.Controls.Add(slider);
			return slider;
		}

		/// <summary>
		/// The live view no longer reaches controls that are gone.
		/// </summary>
		private unsafe void UiAssistTool_Disposed(object sender, EventArgs e)
		{
			FlashFaves.FFTBase_CtrlDetach((FFTBase*)this.ctrlOverlay);
			FlashFaves.FFTBase_CtrlDetach((FFTBase*)this.ctrlGuideline);
			FlashFaves.FFTBase_CtrlDetach((FFTBase*)this.ctrlWhiteBlackWarn);
		}

		public unsafe void reflectionMainScreen()
		{
			string text = Module1.ToManagedString((sbyte*)((nint)this.ctrlOverlay + 116));
			this.dispImg(text);
			this.checkEV(this.checkBoxGuideLine.Checked, 1);
			this.checkEV(this.checkBoxOverUnderExposedWarning.Checked, 2);
		}

		private void ui_enable_Overlay()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UiAssistTool));
			this.checkBoxOverlay.Enabled = true;
			this.pictureBoxFileName.Image = (Image)componentResourceManager.GetObject("W_3POINT2_N");
			this.pictureBoxFileName.Show();
			this.pictureBoxFileName.Enabled = true;
			this.pictureBoxOverlayImage.Enabled = true;
			if (string.IsNullOrEmpty(this.labelFileName.Text))
			{
				this.checkBoxHandTool.Enabled = false;
			}
			else
			{
				this.checkBoxHandTool.Enabled = this.checkBoxOverlay.Checked;
			}
			this.buttonReset.Enabled = true;
			this.Alpha.Enabled = true;
			this.Scale.Enabled = true;
			this.Rotate.Enabled = true;
			this.Horizontal.Enabled = true;
			this.Vertical.Enabled = true;
			this.lbl_GuideLineColorValue.Enabled = this.checkBoxGuideLine.Checked;
			this.pictureBoxGuideLineColor.Enabled = this.checkBoxGuideLine.Checked;
		}

		private void ui_enable_Guideline()
		{
			this.checkBoxGuideLine.Enabled = true;
			this.lbl_GuideLineColorValue.Enabled = this.checkBoxGuideLine.Checked;
			this.pictureBoxGuideLineColor.Enabled = this.checkBoxGuideLine.Checked;
		}

		private void ui_enable_WhiteBlackWarn()
		{
			this.checkBoxOverUnderExposedWarning.Enabled = true;
		}

		private void ui_disable_Overlay()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UiAssistTool));
			this.checkBoxOverlay.Enabled = false;
			this.pictureBoxFileName.Image = (Image)componentResourceManager.GetObject("W_3POINT2_D");
			this.pictureBoxFileName.Show();
			this.pictureBoxFileName.Enabled = false;
			this.pictureBoxOverlayImage.Enabled = false;
			this.checkBoxHandTool.Enabled = false;
			this.buttonReset.Enabled = false;
			this.Alpha.Enabled = false;
			this.Scale.Enabled = false;
			this.Rotate.Enabled = false;
			this.Horizontal.Enabled = false;
			this.Vertical.Enabled = false;
			this.lbl_GuideLineColorValue.Enabled = false;
			this.pictureBoxGuideLineColor.Enabled = false;
		}

		private void ui_disable_Guideline()
		{
			this.checkBoxGuideLine.Enabled = false;
			this.lbl_GuideLineColorValue.Enabled = false;
			this.pictureBoxGuideLineColor.Enabled = false;
		}

		private void ui_disable_WhiteBlackWarn()
		{
			this.checkBoxOverUnderExposedWarning.Enabled = false;
		}

		private void dispImg(string imgFilePath)
		{
			Image image = null;
			FileStream fileStream = null;
			Bitmap bitmap = null;
			Graphics graphics = null;
			if (string.IsNullOrEmpty(imgFilePath))
			{
				if (this.pictureBoxOverlayImage.Image != null)
				{
					Image image2 = this.pictureBoxOverlayImage.Image;
					this.pictureBoxOverlayImage.Image = null;
					if (image2 != null)
					{
						image2.Dispose();
					}
				}
				GC.Collect();
			}
			else
			{
				if (this.pictureBoxOverlayImage.Image != null)
				{
					Image image3 = this.pictureBoxOverlayImage.Image;
					this.pictureBoxOverlayImage.Image = null;
					if (image3 != null)
					{
						image3.Dispose();
					}
				}
				GC.Collect();
				if (!File.Exists(imgFilePath))
				{
					this.setFileName(string.Empty);
				}
				else
				{
					try
					{
						fileStream = File.OpenRead(imgFilePath);
						image = Image.FromStream(fileStream);
						// No Graphics can be made over an indexed format (a palette GIF, PNG or BMP),
						// so such an image is copied into 32-bit colour.
						bitmap = new Bitmap(image.Width, image.Height, (image.PixelFormat & global::System.Drawing.Imaging.PixelFormat.Indexed) != 0 ? global::System.Drawing.Imaging.PixelFormat.Format32bppArgb : image.PixelFormat);
						graphics = Graphics.FromImage(bitmap);
						graphics.InterpolationMode = global::System.Drawing.Drawing2D.InterpolationMode.High;
						graphics.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.None;
						graphics.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.None;
						graphics.DrawImage(image, 0, 0, image.Width, image.Height);
						graphics.Dispose();
						this.pictureBoxOverlayImage.Image = bitmap;
						image.Dispose();
						image = null;
						this.setFileName(imgFilePath);
					}
					catch (Exception ex)
					{
						if (graphics != null) graphics.Dispose();
						if (bitmap != null && bitmap != this.pictureBoxOverlayImage.Image) bitmap.Dispose();
						if (image != null) image.Dispose();
						MessageBox.Show(ex.Message);
						this.setFileName(string.Empty);
					}
					finally
					{
						if (fileStream != null)
						{
							fileStream.Close();
						}
					}
					GC.Collect();
				}
			}
		}

		private void setFileName(string imgFilePath)
		{
			this.overlayFileName = imgFilePath;
			int kept;
			string text = imgFilePath;
			int byteCount = Encoding.GetEncoding(Encoding.Default.CodePage).GetByteCount(imgFilePath);
			kept = 24;
			if (byteCount != imgFilePath.Length)
			{
				kept = 24 - (byteCount - imgFilePath.Length) / 2;
				if (kept < 1)
				{
					kept = 1;
				}
			}
			if (imgFilePath.Length > kept << 1)
			{
				string head = imgFilePath.Substring(0, kept);
				string tail = imgFilePath.Substring(imgFilePath.Length - kept, kept);
				text = head + "..." + tail;
			}
			this.labelFileName.Text = text;
			if (string.IsNullOrEmpty(text))
			{
				this.checkBoxHandTool.Checked = false;
				this.checkBoxHandTool.Enabled = false;
			}
			else
			{
				this.checkBoxHandTool.Enabled = this.checkBoxOverlay.Checked;
			}
			this.ctrlEvent(1901, 0);
		}

		private void resetUI(bool isInitialize)
		{
			this.setSliderValReset(this.Alpha, 0, 100, 50, isInitialize);
			this.setSliderValReset(this.Scale, 25, 400, 100, isInitialize);
			this.setSliderValReset(this.Rotate, -180, 180, 0, isInitialize);
			this.setSliderValReset(this.Horizontal, -50, 50, 0, isInitialize);
			this.setSliderValReset(this.Vertical, -50, 50, 0, isInitialize);
		}

		private unsafe void updateUI()
		{
			this.updateOverlay();
			string text = Module1.ToManagedString((sbyte*)((nint)this.ctrlOverlay + 116));
			if (!string.IsNullOrEmpty(text))
			{
				this.initialDirectoryPath = Path.GetDirectoryName(text);
			}
			this.dispImg(text);
			this.checkBoxOverlay.Checked = *(byte*)((nint)this.ctrlOverlay + 376) != 0;
			this.updateGuideline();
			this.updateWhiteBlackWarn();
		}

		private void setSliderValReset(Slider objSlider, int min, int max, int val, bool isSetForcibly)
		{
			if (isSetForcibly)
			{
				objSlider.trackBar.Minimum = min;
				objSlider.trackBar.Maximum = max;
				objSlider.trackBar.Value = val;
				objSlider.textValue.Text = val.ToString();
			}
			else
			{
				if (objSlider.trackBar.Minimum != min)
				{
					objSlider.trackBar.Minimum = min;
				}
				if (objSlider.trackBar.Maximum != max)
				{
					objSlider.trackBar.Maximum = max;
				}
				if (objSlider.trackBar.Value != val)
				{
					objSlider.trackBar.Value = val;
					objSlider.textValue.Text = val.ToString();
				}
			}
		}

		private void setSliderVal(Slider objSlider, int min, int max, int val)
		{
			if (objSlider.trackBar.Minimum != min)
			{
				objSlider.trackBar.Minimum = min;
			}
			if (objSlider.trackBar.Maximum != max)
			{
				objSlider.trackBar.Maximum = max;
			}
			if (objSlider.trackBar.Value != val)
			{
				objSlider.trackBar.Value = val;
				objSlider.textValue.Text = val.ToString();
			}
		}

		private void checkEV(bool chk, int val)
		{
			int evType;
			if (!chk)
			{
				evType = 1004;
			}
			else
			{
				evType = 1003;
			}
			this.ctrlEvent(evType, val);
		}

		/// <summary>
		/// What the panel does to its controls: 1003 turns on and 1004 off (val 0 the overlay image,
		/// 1 the guideline with its grid, 2 the white/black warning, 3 the hand tool), 1006 puts the
		/// image's adjustments back, 1201..1205 set them (opacity, scale, turn, horizontal and
		/// vertical shift), 1901 keeps the overlay image's path.
		/// </summary>
		private unsafe void ctrlEvent(int evType, int val)
		{
			this.createControls();
			bool on = evType == 1003;
			switch (evType)
			{
			case 1003:
			case 1004:
				switch (val)
				{
				case 0:
					Module1.OverlaySetShow(this.ctrlOverlay, on);
					this.checkBoxHandTool.Enabled = on && !string.IsNullOrEmpty(this.labelFileName.Text) && this.checkBoxOverlay.Enabled;
					break;
				case 1:
					if (on)
					{
						Module1.GuidelineShow(this.ctrlGuideline);
						Module1.OverlayShowGrid(this.ctrlOverlay);
					}
					else
					{
						Module1.GuidelineHide(this.ctrlGuideline);
						Module1.OverlayHideGrid(this.ctrlOverlay);
					}
					break;
				case 2:
					if (on)
					{
						Module1.WhiteBlackWarnShow(this.ctrlWhiteBlackWarn);
					}
					else
					{
						Module1.WhiteBlackWarnHide(this.ctrlWhiteBlackWarn);
					}
					break;
				case 3:
					Module1.OverlaySetHandTool(this.ctrlOverlay, on);
					break;
				}
				break;
			case 1006:
				Module1.OverlayResetAdjust(this.ctrlOverlay);
				break;
			case 1201:
			case 1202:
			case 1203:
			case 1204:
			case 1205:
				Module1.OverlaySetAdjust(this.ctrlOverlay, evType - 1201, val);
				break;
			case 1901:
			{
				// The control holds a path of up to 259 bytes; a longer one is not kept.
				byte[] path = Encoding.Default.GetBytes(this.overlayFileName ?? string.Empty);
				byte[] text = new byte[path.Length < 260 ? path.Length + 1 : 1];
				if (path.Length < 260)
				{
					Array.Copy(path, text, path.Length);
				}
				fixed (byte* p = text)
				{
					Module1.OverlaySetImagePath(this.ctrlOverlay, (sbyte*)p);
				}
				break;
			}
			}
		}

		/// <summary>
		/// The sliders and the hand tool show the overlay image's settings.
		/// </summary>
		private unsafe void updateOverlay()
		{
			this.createControls();
			this.setSliderVal(this.Alpha, 0, 100, Module1.OverlayOpacity(this.ctrlOverlay));
			this.setSliderVal(this.Scale, 25, 400, Module1.OverlayScale(this.ctrlOverlay));
			this.setSliderVal(this.Rotate, -180, 180, Module1.OverlayRotation(this.ctrlOverlay));
			this.setSliderVal(this.Horizontal, -50, 50, Module1.OverlayHorizontalShift(this.ctrlOverlay));
			this.setSliderVal(this.Vertical, -50, 50, Module1.OverlayVerticalShift(this.ctrlOverlay));
			this.checkBoxHandTool.Checked = *(byte*)((nint)this.ctrlOverlay + 378) != 0;
		}

		private unsafe void updateGuideline()
		{
			bool on = Module1.GuidelineShown(this.ctrlGuideline);
			if (this.checkBoxGuideLine.Checked != on)
			{
				this.checkBoxGuideLine.Checked = on;
			}
			this.lbl_GuideLineColorValue.Text = this.guideLineColorName(Module1.GuidelineColor(this.ctrlGuideline));
			this.lbl_GuideLineColorValue.Enabled = this.checkBoxGuideLine.Checked && this.checkBoxGuideLine.Enabled;
			this.pictureBoxGuideLineColor.Enabled = this.lbl_GuideLineColorValue.Enabled;
		}

		private unsafe void updateWhiteBlackWarn()
		{
			bool on = Module1.WhiteBlackWarnShown(this.ctrlWhiteBlackWarn);
			if (this.checkBoxOverUnderExposedWarning.Checked != on)
			{
				this.checkBoxOverUnderExposedWarning.Checked = on;
			}
		}

		private string guideLineColorName(int color)
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UiAssistTool));
			return componentResourceManager.GetString("GuideLineColor" + color + ".Text") ?? color.ToString();
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UiAssistTool));
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.panel_0 = new Panel();
			this.checkBoxOverlay = new CheckBox();
			this.panel_1 = new Panel();
			this.labelFileName = new Label();
			this.pictureBoxFileName = new PictureBox();
			this.panel_2 = new Panel();
			this.pictureBoxOverlayImage = new PictureBox();
			this.checkBoxHandTool = new CheckBox();
			this.buttonReset = new Button();
			this.panel_3 = new Panel();
			this.panel_4 = new Panel();
			this.panel_5 = new Panel();
			this.panel_6 = new Panel();
			this.panel_7 = new Panel();
			this.panel_8 = new Panel();
			this.panel_8_line = new Panel();
			this.checkBoxGuideLine = new CheckBox();
			this.lbl_GuideLineColorValue = new Label();
			this.pictureBoxGuideLineColor = new PictureBox();
			this.panel_9 = new Panel();
			this.panel_9_line = new Panel();
			this.checkBoxOverUnderExposedWarning = new CheckBox();
			this.openFileDialog1 = new OpenFileDialog();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel_0.SuspendLayout();
			this.panel_1.SuspendLayout();
			((ISupportInitialize)this.pictureBoxFileName).BeginInit();
			this.panel_2.SuspendLayout();
			((ISupportInitialize)this.pictureBoxOverlayImage).BeginInit();
			this.panel_8.SuspendLayout();
			((ISupportInitialize)this.pictureBoxGuideLineColor).BeginInit();
			this.panel_9.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackColor = Color.Transparent;
			this.tableLayoutPanel1.Controls.Add(this.panel_0, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel_1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel_2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.panel_3, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.panel_4, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.panel_5, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.panel_6, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.panel_7, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.panel_8, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.panel_9, 0, 9);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			componentResourceManager.ApplyResources(this.panel_0, "panel_0");
			this.panel_0.Controls.Add(this.checkBoxOverlay);
			this.panel_0.Name = "panel_0";
			this.checkBoxOverlay.AutoEllipsis = true;
			this.checkBoxOverlay.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.checkBoxOverlay, "checkBoxOverlay");
			this.checkBoxOverlay.Name = "checkBoxOverlay";
			this.checkBoxOverlay.CheckedChanged += this.checkBoxOverlay_CheckedChanged;
			componentResourceManager.ApplyResources(this.panel_1, "panel_1");
			this.panel_1.Controls.Add(this.labelFileName);
			this.panel_1.Controls.Add(this.pictureBoxFileName);
			this.panel_1.Name = "panel_1";
			this.labelFileName.BackColor = Color.FromArgb(96, 96, 96);
			this.labelFileName.BorderStyle = BorderStyle.FixedSingle;
			this.labelFileName.FlatStyle = FlatStyle.Flat;
			this.labelFileName.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.labelFileName, "labelFileName");
			this.labelFileName.Name = "labelFileName";
			this.pictureBoxFileName.BackColor = Color.DimGray;
			componentResourceManager.ApplyResources(this.pictureBoxFileName, "pictureBoxFileName");
			this.pictureBoxFileName.Name = "pictureBoxFileName";
			this.pictureBoxFileName.TabStop = false;
			this.pictureBoxFileName.Click += this.pictureBoxFileName_Click;
			componentResourceManager.ApplyResources(this.panel_2, "panel_2");
			this.panel_2.BackColor = Color.DimGray;
			this.panel_2.Controls.Add(this.pictureBoxOverlayImage);
			this.panel_2.Controls.Add(this.checkBoxHandTool);
			this.panel_2.Controls.Add(this.buttonReset);
			this.panel_2.Name = "panel_2";
			this.pictureBoxOverlayImage.AllowDrop = true;
			this.pictureBoxOverlayImage.BackColor = Color.Black;
			componentResourceManager.ApplyResources(this.pictureBoxOverlayImage, "pictureBoxOverlayImage");
			this.pictureBoxOverlayImage.Name = "pictureBoxOverlayImage";
			this.pictureBoxOverlayImage.TabStop = false;
			this.pictureBoxOverlayImage.DragDrop += this.pictureBoxOverlayImage_DragDrop;
			this.pictureBoxOverlayImage.DragEnter += this.pictureBoxOverlayImage_DragEnter;
			componentResourceManager.ApplyResources(this.checkBoxHandTool, "checkBoxHandTool");
			this.checkBoxHandTool.AutoEllipsis = true;
			this.checkBoxHandTool.BackColor = Color.Transparent;
			this.checkBoxHandTool.Enabled = this.checkBoxOverlay.Checked;
			this.checkBoxHandTool.FlatAppearance.BorderColor = Color.FromArgb(32, 32, 32);
			this.checkBoxHandTool.FlatAppearance.CheckedBackColor = Color.DarkGray;
			this.checkBoxHandTool.FlatAppearance.MouseDownBackColor = Color.DarkGray;
			this.checkBoxHandTool.FlatAppearance.MouseOverBackColor = Color.Gray;
			this.checkBoxHandTool.ForeColor = Color.FromArgb(240, 240, 240);
			this.checkBoxHandTool.Name = "checkBoxHandTool";
			this.checkBoxHandTool.UseVisualStyleBackColor = false;
			this.checkBoxHandTool.CheckedChanged += this.checkBoxHandTool_CheckedChanged;
			this.buttonReset.AutoEllipsis = true;
			this.buttonReset.BackColor = Color.Transparent;
			this.buttonReset.FlatAppearance.BorderColor = Color.FromArgb(32, 32, 32);
			this.buttonReset.FlatAppearance.MouseDownBackColor = Color.DarkGray;
			this.buttonReset.FlatAppearance.MouseOverBackColor = Color.Gray;
			componentResourceManager.ApplyResources(this.buttonReset, "buttonReset");
			this.buttonReset.ForeColor = Color.FromArgb(240, 240, 240);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.UseVisualStyleBackColor = false;
			this.buttonReset.Click += this.buttonReset_Click;
			componentResourceManager.ApplyResources(this.panel_3, "panel_3");
			this.panel_3.Name = "panel_3";
			componentResourceManager.ApplyResources(this.panel_4, "panel_4");
			this.panel_4.Name = "panel_4";
			componentResourceManager.ApplyResources(this.panel_5, "panel_5");
			this.panel_5.Name = "panel_5";
			componentResourceManager.ApplyResources(this.panel_6, "panel_6");
			this.panel_6.Name = "panel_6";
			componentResourceManager.ApplyResources(this.panel_7, "panel_7");
			this.panel_7.Name = "panel_7";
			componentResourceManager.ApplyResources(this.panel_8, "panel_8");
			this.panel_8.Controls.Add(this.panel_8_line);
			this.panel_8.Controls.Add(this.checkBoxGuideLine);
			this.panel_8.Controls.Add(this.lbl_GuideLineColorValue);
			this.panel_8.Controls.Add(this.pictureBoxGuideLineColor);
			this.panel_8.Name = "panel_8";
			this.panel_8_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_8_line, "panel_8_line");
			this.panel_8_line.Name = "panel_8_line";
			this.checkBoxGuideLine.AutoEllipsis = true;
			this.checkBoxGuideLine.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.checkBoxGuideLine, "checkBoxGuideLine");
			this.checkBoxGuideLine.Name = "checkBoxGuideLine";
			this.checkBoxGuideLine.CheckedChanged += this.checkBoxGuideLine_CheckedChanged;
			this.lbl_GuideLineColorValue.AutoEllipsis = true;
			this.lbl_GuideLineColorValue.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_GuideLineColorValue, "lbl_GuideLineColorValue");
			this.lbl_GuideLineColorValue.Name = "lbl_GuideLineColorValue";
			this.lbl_GuideLineColorValue.UseMnemonic = false;
			this.lbl_GuideLineColorValue.Click += this.GuideLineColor_Click;
			componentResourceManager.ApplyResources(this.pictureBoxGuideLineColor, "pictureBoxGuideLineColor");
			this.pictureBoxGuideLineColor.Name = "pictureBoxGuideLineColor";
			this.pictureBoxGuideLineColor.TabStop = false;
			this.pictureBoxGuideLineColor.Click += this.GuideLineColor_Click;
			this.pictureBoxGuideLineColor.MouseWheel += this.GuideLineColor_MouseWheel;
			componentResourceManager.ApplyResources(this.panel_9, "panel_9");
			this.panel_9.Controls.Add(this.panel_9_line);
			this.panel_9.Controls.Add(this.checkBoxOverUnderExposedWarning);
			this.panel_9.Name = "panel_9";
			this.panel_9_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_9_line, "panel_9_line");
			this.panel_9_line.Name = "panel_9_line";
			this.checkBoxOverUnderExposedWarning.AutoEllipsis = true;
			this.checkBoxOverUnderExposedWarning.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.checkBoxOverUnderExposedWarning, "checkBoxOverUnderExposedWarning");
			this.checkBoxOverUnderExposedWarning.Name = "checkBoxOverUnderExposedWarning";
			this.checkBoxOverUnderExposedWarning.CheckedChanged += this.checkBoxOverUnderExposedWarning_CheckedChanged;
			this.openFileDialog1.FileName = "openFileDialog1";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.DimGray;
			base.Controls.Add(this.tableLayoutPanel1);
			base.Name = "UiAssistTool";
			base.Tag = "UiAssistToolTitle";
			base.Load += this.UiAssistTool_Load;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panel_0.ResumeLayout(false);
			this.panel_1.ResumeLayout(false);
			((ISupportInitialize)this.pictureBoxFileName).EndInit();
			this.panel_2.ResumeLayout(false);
			((ISupportInitialize)this.pictureBoxOverlayImage).EndInit();
			this.panel_8.ResumeLayout(false);
			((ISupportInitialize)this.pictureBoxGuideLineColor).EndInit();
			this.panel_9.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.releaseResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}

		private void UiAssistTool_Load(object sender, EventArgs e)
		{
			this.initializeContextMenuStripEx();
			this.updateUI();
		}

		private void initializeContextMenuStripEx()
		{
			if (this.contextMenuFileName == null)
			{
				this.contextMenuFileName = new ContextMenuStripEx();
				ContextMenuStripEx contextMenuStripEx = this.contextMenuFileName;
				contextMenuStripEx.Name = "contextMenuAEMode";
				contextMenuStripEx.Opening += new CancelEventHandler(this.contextMenuFileName_Opening);
				contextMenuStripEx.MouseWheel += new MouseEventHandler(contextMenuStripEx.MouseWheelEx);
				this.pictureBoxFileName.ContextMenuStrip = contextMenuStripEx;
			}
			if (this.contextMenuGuideLineColor == null)
			{
				this.contextMenuGuideLineColor = new ContextMenuStripEx();
				ContextMenuStripEx contextMenuStripEx2 = this.contextMenuGuideLineColor;
				contextMenuStripEx2.Name = "contextMenuGuideLineColor";
				contextMenuStripEx2.Opening += new CancelEventHandler(this.contextMenuGuideLineColor_Opening);
				contextMenuStripEx2.MouseWheel += new MouseEventHandler(contextMenuStripEx2.MouseWheelEx);
				this.lbl_GuideLineColorValue.ContextMenuStrip = contextMenuStripEx2;
				this.pictureBoxGuideLineColor.ContextMenuStrip = contextMenuStripEx2;
			}
		}

		private void checkBoxOverlay_CheckedChanged(object sender, EventArgs e)
		{
			this.checkEV(this.checkBoxOverlay.Checked, 0);
		}

		private void pictureBoxFileName_Click(object sender, EventArgs e)
		{
			if (this.contextMenuFileName == null)
			{
				this.initializeContextMenuStripEx();
			}
			_ = this.Cursor;
			Point position = Cursor.Position;
			this.contextMenuFileName.Show(position);
		}

		private void contextMenuFileName_Opening(object sender, CancelEventArgs e)
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UiAssistTool));
			this.contextMenuFileName.Items.Clear();
			string @string = componentResourceManager.GetString("Browse.Text");
			this.contextMenuFileName.Items.Add(@string).Click += new EventHandler(this.contextMenuFileNameItemBrowse_Click);
			string string2 = componentResourceManager.GetString("Clear.Text");
			this.contextMenuFileName.Items.Add(string2).Click += new EventHandler(this.contextMenuFileNameItemClear_Click);
			e.Cancel = false;
		}

		private void contextMenuFileNameItemBrowse_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.initialDirectoryPath) || !Directory.Exists(this.initialDirectoryPath))
			{
				this.initialDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			}
			this.openFileDialog1.InitialDirectory = this.initialDirectoryPath;
			this.openFileDialog1.FileName = "";
			this.openFileDialog1.Filter = "Image File|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff|All File|*.*";
			this.openFileDialog1.FilterIndex = 1;
			this.openFileDialog1.RestoreDirectory = true;
			if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				this.initialDirectoryPath = Path.GetDirectoryName(this.openFileDialog1.FileName);
				this.dispImg(this.openFileDialog1.FileName);
			}
		}

		private void contextMenuFileNameItemClear_Click(object sender, EventArgs e)
		{
			this.setFileName(string.Empty);
			this.dispImg(string.Empty);
		}

		private void checkBoxHandTool_CheckedChanged(object sender, EventArgs e)
		{
			this.checkEV(this.checkBoxHandTool.Checked, 3);
		}

		private void buttonReset_Click(object sender, EventArgs e)
		{
			this.resetUI(false);
			this.ctrlEvent(1006, 0);
		}

		private void pictureBoxOverlayImage_DragDrop(object sender, DragEventArgs e)
		{
			string[] text = (string[])e.Data.GetData(DataFormats.FileDrop, false);
			this.dispImg(text[0]);
		}

		private void pictureBoxOverlayImage_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.All;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void ev_Alpha(object s, int val)
		{
			this.ctrlEvent(1201, val);
		}

		private void ev_Scale(object s, int val)
		{
			this.ctrlEvent(1202, val);
		}

		private void ev_Rotate(object s, int val)
		{
			this.ctrlEvent(1203, val);
		}

		private void ev_Horizontal(object s, int val)
		{
			this.ctrlEvent(1204, val);
		}

		private void ev_Vertical(object s, int val)
		{
			this.ctrlEvent(1205, val);
		}

		private void checkBoxGuideLine_CheckedChanged(object sender, EventArgs e)
		{
			this.checkEV(this.checkBoxGuideLine.Checked, 1);
			this.lbl_GuideLineColorValue.Enabled = this.checkBoxGuideLine.Checked;
			this.pictureBoxGuideLineColor.Enabled = this.checkBoxGuideLine.Checked;
		}

		private unsafe void calculationMouseWheelAction(int* val, bool* direction)
		{
			if (*val > 0)
			{
				*direction = true;
			}
			else
			{
				*direction = false;
				*val = -*val;
			}
		}

		private unsafe void backgroundGuideLineColor(object sender, DoWorkEventArgs e)
		{
			Module1.GuidelineSetColor(this.ctrlGuideline, (int)e.Argument);
		}

		private void contextMenuGuideLineColorItem_Click(object sender, EventArgs e)
		{
			ToolStripItem toolStripItem = (ToolStripItem)sender;
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += this.backgroundGuideLineColor;
			backgroundWorker.RunWorkerCompleted += this.backgroundGuideLineColorCompleted;
			backgroundWorker.RunWorkerAsync(toolStripItem.Tag);
		}

		/// <summary>
		/// The guideline's colours (the current one checked), then its grids and the centre mark.
		/// </summary>
		private unsafe void contextMenuGuideLineColor_Opening(object sender, CancelEventArgs e)
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UiAssistTool));
			this.contextMenuGuideLineColor.Items.Clear();
			int current = Module1.GuidelineColor(this.ctrlGuideline);
			for (int color = 0; color < GuideLineColors.Length; color++)
			{
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(this.guideLineColorName(color));
				toolStripMenuItem.Tag = color;
				toolStripMenuItem.Checked = color == current;
				toolStripMenuItem.Click += this.contextMenuGuideLineColorItem_Click;
				this.contextMenuGuideLineColor.Items.Add(toolStripMenuItem);
			}
			this.contextMenuGuideLineColor.Items.Add(new ToolStripSeparator());
			foreach (int[] grid in guideLineGrids)
			{
				ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem(string.Format(componentResourceManager.GetString("Grid.Text"), grid[0], grid[1]));
				toolStripMenuItem2.Tag = grid;
				toolStripMenuItem2.Checked = this.ctrlOverlay->verticalNumGridSelected == grid[0] && this.ctrlOverlay->horizonNumGridSelected == grid[1];
				toolStripMenuItem2.Click += this.contextMenuGuideLineGridItem_Click;
				this.contextMenuGuideLineColor.Items.Add(toolStripMenuItem2);
			}
			this.contextMenuGuideLineColor.Items.Add(new ToolStripSeparator());
			ToolStripMenuItem toolStripMenuItem3 = new ToolStripMenuItem(componentResourceManager.GetString("CenterMark.Text"));
			toolStripMenuItem3.Checked = this.ctrlOverlay->btnCenterMark;
			toolStripMenuItem3.Click += this.contextMenuGuideLineCenterMark_Click;
			this.contextMenuGuideLineColor.Items.Add(toolStripMenuItem3);
			e.Cancel = false;
		}

		private unsafe void contextMenuGuideLineGridItem_Click(object sender, EventArgs e)
		{
			int[] grid = (int[])((ToolStripItem)sender).Tag;
			Module1.OverlaySetGridCounts(this.ctrlOverlay, grid[0], grid[1]);
		}

		private unsafe void contextMenuGuideLineCenterMark_Click(object sender, EventArgs e)
		{
			if (this.ctrlOverlay->btnCenterMark)
			{
				Module1.OverlayHideCenterMark(this.ctrlOverlay);
			}
			else
			{
				Module1.OverlayShowCenterMark(this.ctrlOverlay);
			}
		}

		private void backgroundGuideLineColorCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.updateGuideline();
		}

		/// <summary>
		/// The wheel steps the guideline's colour: up to the one before, down to the one after,
		/// stopping at the ends.
		/// </summary>
		private unsafe void GuideLineColor_MouseWheel(object sender, MouseEventArgs e)
		{
			HandledMouseEventArgs handledMouseEventArgs = e as HandledMouseEventArgs;
			if (handledMouseEventArgs != null)
			{
				handledMouseEventArgs.Handled = true;
			}
			int val = e.Delta;
			bool up = false;
			this.calculationMouseWheelAction(&val, &up);
			int color = Module1.GuidelineColor(this.ctrlGuideline) + (up ? -1 : 1);
			if (!this.pictureBoxGuideLineColor.Enabled || val == 0 || color < 0 || color >= GuideLineColors.Length)
			{
				return;
			}
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += this.backgroundGuideLineColor;
			backgroundWorker.RunWorkerCompleted += this.backgroundGuideLineColorCompleted;
			backgroundWorker.RunWorkerAsync(color);
		}

		private void GuideLineColor_Click(object sender, EventArgs e)
		{
			if (this.contextMenuGuideLineColor == null)
			{
				this.initializeContextMenuStripEx();
			}
			_ = this.Cursor;
			Point position = Cursor.Position;
			this.contextMenuGuideLineColor.Show(position);
			this.pictureBoxGuideLineColor.Focus();
		}

		private unsafe void OnGuideLineColorChanged(object sender, EventArgs e)
		{
			CmbMenuItem cmbMenuItem = (CmbMenuItem)((ComboBox)sender).SelectedItem;
			int val = 0;
			int.TryParse((string)cmbMenuItem.Value, out val);
			Module1.GuidelineSetColor(this.ctrlGuideline, val);
		}

		private void checkBoxOverUnderExposedWarning_CheckedChanged(object sender, EventArgs e)
		{
			this.checkEV(this.checkBoxOverUnderExposedWarning.Checked, 2);
		}
	}
}
