using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace tether_dravonor
{
	/// <summary>
	/// The control panel for shooting led by the computer: the camera's name above the list of
	/// setting panels that the camera offers, which follows the camera.
	/// </summary>
	public partial class ProControlPanel : System.Windows.Forms.Form
	{
		private unsafe CFFCamera* m_FFCamera;
		public unsafe FFTContainerDetailSettings* m_DetailSettings;
		public unsafe FFTCtrlTitlePain* m_CtrlTitlePain;
		private bool m_bFormMove;
		private int m_iFormX;
		private int m_iFormY;
		private SettingControls m_SettingControls;
		private FFCameraDelegate m_CameraDelegate;
		private IntPtr m_CameraCB;
		private CtrlTitlePainDelegate m_DetailSettingsDelegate;
		private System.Windows.Forms.Panel panelBase;
		private System.Windows.Forms.Label lblCameraInfo;
		private System.Windows.Forms.Button buttonFormMinimize;
		private System.Windows.Forms.Button buttonFormClose;
		private System.Windows.Forms.Button buttonWBShift;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSettings;

		public ProControlPanel()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ProControlPanel));
			this.panelBase = new System.Windows.Forms.Panel();
			this.lblCameraInfo = new System.Windows.Forms.Label();
			this.buttonFormMinimize = new System.Windows.Forms.Button();
			this.buttonFormClose = new System.Windows.Forms.Button();
			this.buttonWBShift = new System.Windows.Forms.Button();
			this.flowLayoutPanelSettings = new System.Windows.Forms.FlowLayoutPanel();
			this.panelBase.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.panelBase, "panelBase");
			this.panelBase.Controls.Add(this.buttonFormClose);
			this.panelBase.Controls.Add(this.buttonWBShift);
			this.panelBase.Controls.Add(this.buttonFormMinimize);
			this.panelBase.Controls.Add(this.lblCameraInfo);
			this.panelBase.Name = "panelBase";
			this.panelBase.MouseDown += new MouseEventHandler(this.panelBase_MouseDown);
			this.panelBase.MouseMove += new MouseEventHandler(this.panelBase_MouseMove);
			this.panelBase.MouseUp += new MouseEventHandler(this.panelBase_MouseUp);
			resources.ApplyResources(this.lblCameraInfo, "lblCameraInfo");
			this.lblCameraInfo.Name = "lblCameraInfo";
			resources.ApplyResources(this.buttonFormMinimize, "buttonFormMinimize");
			this.buttonFormMinimize.Name = "buttonFormMinimize";
			this.buttonFormMinimize.Click += new EventHandler(this.buttonFormMinimize_Click);
			resources.ApplyResources(this.buttonFormClose, "buttonFormClose");
			this.buttonFormClose.Name = "buttonFormClose";
			this.buttonFormClose.Click += new EventHandler(this.buttonFormClose_Click);
			resources.ApplyResources(this.buttonWBShift, "buttonWBShift");
			this.buttonWBShift.Name = "buttonWBShift";
			this.buttonWBShift.Click += new EventHandler(this.buttonWBShift_Click);
			resources.ApplyResources(this.flowLayoutPanelSettings, "flowLayoutPanelSettings");
			this.flowLayoutPanelSettings.FlowDirection = FlowDirection.TopDown;
			this.flowLayoutPanelSettings.WrapContents = false;
			this.flowLayoutPanelSettings.Name = "flowLayoutPanelSettings";
			resources.ApplyResources(this, "$this");
			this.BackColor = Color.FromArgb(80, 80, 80);
			this.ForeColor = Color.White;
			this.FormBorderStyle = FormBorderStyle.None;
			this.Controls.Add(this.flowLayoutPanelSettings);
			this.Controls.Add(this.panelBase);
			this.Name = "ProControlPanel";
			this.Load += new EventHandler(this.ProControlPanel_Load);
			this.FormClosed += new FormClosedEventHandler(this.ProControlPanel_Closed);
			this.panelBase.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Takes the camera, builds the title pane and the list of what the camera offers, and
		/// registers the handlers.
		/// </summary>
		unsafe private void ProControlPanel_Load(object sender, EventArgs e)
		{
			m_FFCamera = Module1.GlobalCamera();
			m_DetailSettings = Module1.InitDetailSettings((FFTContainerDetailSettings*)Module1.@new(108u));
			m_CtrlTitlePain = Module1.TitlePaneInit((FFTCtrlTitlePain*)Module1.@new(124u));
			BackColor = Preferences.BackgroundColor;
			Point location;
			if (Preferences.TryGetPoint("ProControlPanel.Location", out location))
			{
				Location = location;
			}
			m_DetailSettingsDelegate = new CtrlTitlePainDelegate(DetailSettingsEvent);
			Module1.SetControlHandler((FFTBase*)m_DetailSettings, (void*)Marshal.GetFunctionPointerForDelegate(m_DetailSettingsDelegate), null);
			m_CameraDelegate = new FFCameraDelegate(CameraEvent);
			m_CameraCB = Marshal.GetFunctionPointerForDelegate(m_CameraDelegate);
			Module1.AddCameraEventHandler(m_FFCamera, (void*)m_CameraCB, 0);
			UpdateCameraInfo();
			ReloadDetailSettings();
		}

		unsafe private void ProControlPanel_Closed(object sender, FormClosedEventArgs e)
		{
			Preferences.SetPoint("ProControlPanel.Location", Location);
			Preferences.Save();
			Module1.RemoveCameraEventHandler(m_FFCamera, (void*)m_CameraCB);
			Module1.SetControlHandler((FFTBase*)m_DetailSettings, null, null);
			if (m_SettingControls != null)
			{
				m_SettingControls.Dispose();
			}
			Module1.DeleteControl((FFTBase*)m_DetailSettings);
			Module1.DeleteControl((FFTBase*)m_CtrlTitlePain);
			m_DetailSettings = null;
			m_CtrlTitlePain = null;
		}

		/// <summary>
		/// A panel disposed without being closed is torn down as a closed one: under Mono, Close
		/// does nothing while a modal dialog of the panel disables it.
		/// </summary>
		protected override unsafe void Dispose(bool disposing)
		{
			if (disposing && m_DetailSettings != null)
			{
				ProControlPanel_Closed(this, null);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Camera events arrive on the camera's thread: a camera that comes or goes makes the list
		/// follow it, on the form's thread.
		/// </summary>
		unsafe private int CameraEvent(void* hCamera, int eventType, uint userParam)
		{
			if (IsHandleCreated && (eventType == Module1.CameraEventConnected || eventType == Module1.CameraEventDisconnected))
			{
				BeginInvoke(new MethodInvoker(UpdateCameraInfo));
				BeginInvoke(new MethodInvoker(() => Module1.DetailSettingsRebuild((FFTContainerDataSource*)m_DetailSettings)));
			}
			return 0;
		}

		unsafe private int DetailSettingsEvent(int eventType, void* userParam, int lParam1, void* lParam2)
		{
			if (IsHandleCreated)
			{
				BeginInvoke(new MethodInvoker(ReloadDetailSettings));
			}
			return 0;
		}

		/// <summary>
		/// The list of setting panels, as the camera offers them.
		/// </summary>
		unsafe private void ReloadDetailSettings()
		{
			if (m_DetailSettings == null)
			{
				return;
			}
			if (m_SettingControls == null)
			{
				m_SettingControls = new SettingControls();
			}
			m_SettingControls.reloadData(flowLayoutPanelSettings, m_DetailSettings);
		}

		unsafe private void UpdateCameraInfo()
		{
			XSDK_DeviceInformation info;
			lblCameraInfo.Text = Module1.TitlePaneIsConnected(m_CtrlTitlePain) != 0 && Module1.TitlePaneDeviceInfo(m_CtrlTitlePain, &info) == 0
				? new string((sbyte*)&info) + " " + new string((sbyte*)&info + 256) : "";
		}

		/// <summary>
		/// The Shooting shortcut of the preferences presses the shutter, as the camera's button
		/// does, unless a text is being typed.
		/// </summary>
		protected override unsafe bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			Control focused = this;
			while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
			{
				focused = ((ContainerControl)focused).ActiveControl;
			}
			if (!(focused is TextBoxBase) && ShortcutLabel(keyData) == Preferences.GetShortcut("Shooting"))
			{
				Module1.ShutterPressed(Module1.SharedCtrlCamera());
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// A key as the settings write a shortcut ("Ctrl+Shift+Alt+" before a letter, digit or
		/// F-key); null for other keys.
		/// </summary>
		private static string ShortcutLabel(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			string name;
			if ((key >= Keys.A && key <= Keys.Z) || (key >= Keys.F1 && key <= Keys.F12))
				name = key.ToString();
			else if (key >= Keys.D0 && key <= Keys.D9)
				name = ((int)(key - Keys.D0)).ToString();
			else if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
				name = ((int)(key - Keys.NumPad0)).ToString();
			else
				return null;
			return ((keyData & Keys.Control) != 0 ? "Ctrl+" : "") + ((keyData & Keys.Shift) != 0 ? "Shift+" : "")
				+ ((keyData & Keys.Alt) != 0 ? "Alt+" : "") + name;
		}

		/// <summary>
		/// Closing the panel validates none of its settings: Mono would validate every setting
		/// panel, also those never opened, whose handlers expect an opened panel.
		/// </summary>
		public override bool ValidateChildren()
		{
			return true;
		}

		private void panelBase_MouseDown(object sender, MouseEventArgs e)
		{
			m_bFormMove = true;
			m_iFormX = e.Location.X;
			m_iFormY = e.Location.Y;
		}

		private void panelBase_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_bFormMove)
			{
				Left += e.Location.X - m_iFormX;
				Top += e.Location.Y - m_iFormY;
			}
		}

		private void panelBase_MouseUp(object sender, MouseEventArgs e)
		{
			m_bFormMove = false;
		}

		private void buttonFormClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void buttonFormMinimize_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// Opens the monochrome colour chart over a new image-quality control of the camera; the
		/// dialog releases the control when it closes.
		/// </summary>
		public unsafe void ShowColorMonochromeDialog()
		{
			using (ColorMonochrome dialog = new ColorMonochrome())
			{
				dialog.SetCtrl(Module1.NewImageQualitySettings());
				dialog.ShowDialog(this);
			}
			// The panels that followed the camera while the dialog held this form (which Mono
			// disables with its labels) show its values again.
			Module1.FollowCameraEvent(m_FFCamera, Module1.CameraEventPropertyChanged);
		}

		/// <summary>
		/// Opens the white balance shift over a new camera control, which the dialog releases.
		/// </summary>
		unsafe private void buttonWBShift_Click(object sender, EventArgs e)
		{
			using (WBShift dialog = new WBShift())
			{
				dialog.SetCtrl(Module1.NewCtrlCamera());
				dialog.ShowDialog(this);
			}
			Module1.FollowCameraEvent(m_FFCamera, Module1.CameraEventPropertyChanged);
		}

		unsafe private delegate int FFCameraDelegate(void* hCamera, int eventType, uint userParam);
		unsafe private delegate int CtrlTitlePainDelegate(int eventType, void* userParam, int lParam1, void* lParam2);
	}
}
