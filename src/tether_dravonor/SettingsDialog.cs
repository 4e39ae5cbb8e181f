/*
 * Builds a tabbed Windows Forms settings dialog for connection, image transfer, save folder,
 * histogram, click action, background colour and keyboard shortcuts. InitializeComponent builds
 * the controls from the form's resources, and SettingsDialog_Load then fills them from
 * Preferences. The address box is the exception: Load creates it and adds it. While the dialog is
 * open, click and CheckedChanged handlers enforce rules among the controls, such as keeping at
 * least one connection and one transfer type checked, and enabling the address box only when Wi-Fi
 * and IP are chosen. Shortcut boxes take no typed text; textBox_KeyDown writes a label for each
 * key press and marks clashes in red. OK writes every control back to Preferences and saves the
 * file; Cancel discards the edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tether_dravonor
{
	public partial class SettingsDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the six tab pages, tabPage0 through tabPage5, in that order; InitializeComponent
		/// selects index 0 first.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage0;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label labelConnection;
		private System.Windows.Forms.Label labelSaveLocation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox checkBoxSavePC;
		private System.Windows.Forms.TextBox textBoxFolderPath;
		/// <summary>
		/// Holds the USB and Wi-Fi boxes. SettingsDialog_Load and the two Click handlers keep at
		/// least one of them checked.
		/// </summary>
		private System.Windows.Forms.Panel panel_USB_Network;
		/// <summary>
		/// Holds the Local and IP radio buttons, plus the address box that Load adds. Being in
		/// their own container, the two radios exclude only each other.
		/// </summary>
		private System.Windows.Forms.Panel panel_Local_IP;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.CheckBox checkBoxUSB;
		private System.Windows.Forms.CheckBox checkBoxWiFi;
		private System.Windows.Forms.RadioButton radioButtonLocal;
		private System.Windows.Forms.RadioButton radioButtonIP;
		/// <summary>
		/// InitializeComponent does not build this box. SettingsDialog_Load creates it on first
		/// load, so radioButtonGrp1_CheckedChanged and radioButtonGrp2_CheckedChanged, which both
		/// use it, may run only after Load.
		/// </summary>
		private IPAddressTextBox ipAddressTextBox;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox groupBoxHistogramType;
		private System.Windows.Forms.RadioButton radioBtnLuminance;
		private System.Windows.Forms.RadioButton radioBtnRGBLevel;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.GroupBox groupBoxBackgroundColor;
		private System.Windows.Forms.RadioButton radioButtonLightGray;
		private System.Windows.Forms.RadioButton radioButtonDarkGray;
		/// <summary>
		/// buttonBrowse_Click shows this dialog. Its SelectedPath is copied into textBoxFolderPath
		/// only when the user confirms.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.TabPage tabPage5;
		/// <summary>
		/// Holds groupBox_Camera and groupBox_View, which together contain the shortcut text boxes
		/// and their labels.
		/// </summary>
		private System.Windows.Forms.Panel panel_Shortcuts;
		private System.Windows.Forms.GroupBox groupBox_View;
		private System.Windows.Forms.Label labelMFm3;
		private System.Windows.Forms.Label labelMFm2;
		private System.Windows.Forms.Label labelMFm1;
		private System.Windows.Forms.Label labelAF;
		private System.Windows.Forms.Label labelMFp3;
		private System.Windows.Forms.Label labelMFp2;
		private System.Windows.Forms.Label labelMFp1;
		private System.Windows.Forms.Label labelPcCamera;
		private System.Windows.Forms.Label labelExposureP;
		private System.Windows.Forms.Label labelExposureM;
		private System.Windows.Forms.Label labelZoomIn;
		private System.Windows.Forms.Label labelZoomOut;
		private System.Windows.Forms.Label labelZoomX1;
		private System.Windows.Forms.Label labelZoomX1_6;
		private System.Windows.Forms.Label labelZoomX2_5;
		private System.Windows.Forms.Label labelZoomX4;
		private System.Windows.Forms.Label labelZoomX6;
		private System.Windows.Forms.Label labelZoomX8;
		private System.Windows.Forms.Label labelZoomX10;
		private System.Windows.Forms.Label labelZoomX16;
		private System.Windows.Forms.Label labelZoomX24;
		private System.Windows.Forms.Label labelAreaMoveUp;
		private System.Windows.Forms.Label labelAreaMoveDown;
		private System.Windows.Forms.Label labelAreaMoveLeft;
		private System.Windows.Forms.Label labelAreaMoveRight;
		private System.Windows.Forms.Label labelHandTool;
		private System.Windows.Forms.Label labelFitOnScreen;
		private System.Windows.Forms.Label labelRightRotate;
		private System.Windows.Forms.Label labelLiveviewPreview;
		private System.Windows.Forms.TextBox textBoxMFm3;
		private System.Windows.Forms.TextBox textBoxMFm2;
		private System.Windows.Forms.TextBox textBoxMFm1;
		private System.Windows.Forms.TextBox textBoxAF;
		private System.Windows.Forms.TextBox textBoxMFp1;
		private System.Windows.Forms.TextBox textBoxMFp2;
		private System.Windows.Forms.TextBox textBoxMFp3;
		private System.Windows.Forms.TextBox textBoxPcCamera;
		private System.Windows.Forms.TextBox textBoxExposureP;
		private System.Windows.Forms.TextBox textBoxExposureM;
		private System.Windows.Forms.TextBox textBoxZoomIn;
		private System.Windows.Forms.TextBox textBoxZoomOut;
		private System.Windows.Forms.TextBox textBoxZoomX1;
		private System.Windows.Forms.TextBox textBoxZoomX1_6;
		private System.Windows.Forms.TextBox textBoxZoomX2_5;
		private System.Windows.Forms.TextBox textBoxZoomX4;
		private System.Windows.Forms.TextBox textBoxZoomX6;
		private System.Windows.Forms.TextBox textBoxZoomX8;
		private System.Windows.Forms.TextBox textBoxZoomX10;
		private System.Windows.Forms.TextBox textBoxZoomX16;
		private System.Windows.Forms.TextBox textBoxZoomX24;
		private System.Windows.Forms.TextBox textBoxAreaMoveUp;
		private System.Windows.Forms.TextBox textBoxAreaMoveDown;
		private System.Windows.Forms.TextBox textBoxAreaMoveLeft;
		private System.Windows.Forms.TextBox textBoxAreaMoveRight;
		private System.Windows.Forms.TextBox textBoxHandTool;
		private System.Windows.Forms.TextBox textBoxFitOnScreen;
		private System.Windows.Forms.TextBox textBoxRightRotate;
		private System.Windows.Forms.TextBox textBoxLiveviewPreview;
		private System.Windows.Forms.Button buttonResetShortcuts;
		private System.Windows.Forms.Label labelHyphen;
		private System.Windows.Forms.GroupBox groupBoxClick;
		private System.Windows.Forms.RadioButton radioButtonFocusAreaMove;
		private System.Windows.Forms.RadioButton radioButtonFocus;
		private System.Windows.Forms.RadioButton radioButtonShoot;
		private System.Windows.Forms.Label labelShooting;
		private System.Windows.Forms.GroupBox groupBox_Camera;
		private System.Windows.Forms.CheckBox checkBoxTransferJPEG;
		private System.Windows.Forms.CheckBox checkBoxTransferRAW;
		private System.Windows.Forms.CheckBox checkBoxCardJPEG;
		private System.Windows.Forms.CheckBox checkBoxCardRAW;
		/// <summary>
		/// This box is the first one that textBox_KeyDown compares a new key label against.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxShooting;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SettingsDialog()
		{
			// _initialize is set only after InitializeComponent returns. If it throws, the finally block
			// disposes the partly built form instead of leaking its controls.
			bool _initialize = false;
			try
			{
				InitializeComponent();
				Font font = this.Font;
				this.Font = font;
				_initialize = true;
				return;
			}
			finally
			{
				// The return above still passes through this finally block, but with the flag
				// already true. Only an exception from InitializeComponent leaves the flag false.
				if (_initialize == false)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// 使用されているすべてのリソースを解放します。
		/// </summary>
		protected override void Dispose(bool diposing)
		{
			// When called with false, only the base class is released and components is not
			// touched.
			if (diposing == false)
			{
				base.Dispose(false);
				return;
			}
			try
			{
				// components may be null, so it is checked before disposal. base.Dispose(true)
				// sits in the finally block, so it still runs if disposing components throws.
				if (components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(true);
			}
		}

	#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// Container for non-control components. Dispose releases it when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage0 = new System.Windows.Forms.TabPage();
			this.labelConnection = new System.Windows.Forms.Label();
			this.panel_USB_Network = new System.Windows.Forms.Panel();
			this.checkBoxUSB = new System.Windows.Forms.CheckBox();
			this.checkBoxWiFi = new System.Windows.Forms.CheckBox();
			this.labelHyphen = new System.Windows.Forms.Label();
			this.panel_Local_IP = new System.Windows.Forms.Panel();
			this.radioButtonLocal = new System.Windows.Forms.RadioButton();
			this.radioButtonIP = new System.Windows.Forms.RadioButton();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBoxTransferJPEG = new System.Windows.Forms.CheckBox();
			this.checkBoxTransferRAW = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBoxCardJPEG = new System.Windows.Forms.CheckBox();
			this.checkBoxCardRAW = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.labelSaveLocation = new System.Windows.Forms.Label();
			this.checkBoxSavePC = new System.Windows.Forms.CheckBox();
			this.textBoxFolderPath = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBoxHistogramType = new System.Windows.Forms.GroupBox();
			this.radioBtnLuminance = new System.Windows.Forms.RadioButton();
			this.radioBtnRGBLevel = new System.Windows.Forms.RadioButton();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBoxClick = new System.Windows.Forms.GroupBox();
			this.radioButtonFocusAreaMove = new System.Windows.Forms.RadioButton();
			this.radioButtonFocus = new System.Windows.Forms.RadioButton();
			this.radioButtonShoot = new System.Windows.Forms.RadioButton();
			this.groupBoxBackgroundColor = new System.Windows.Forms.GroupBox();
			this.radioButtonLightGray = new System.Windows.Forms.RadioButton();
			this.radioButtonDarkGray = new System.Windows.Forms.RadioButton();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.panel_Shortcuts = new System.Windows.Forms.Panel();
			this.groupBox_Camera = new System.Windows.Forms.GroupBox();
			this.labelShooting = new System.Windows.Forms.Label();
			this.labelMFm3 = new System.Windows.Forms.Label();
			this.labelMFm2 = new System.Windows.Forms.Label();
			this.labelMFm1 = new System.Windows.Forms.Label();
			this.labelAF = new System.Windows.Forms.Label();
			this.labelMFp1 = new System.Windows.Forms.Label();
			this.labelMFp2 = new System.Windows.Forms.Label();
			this.labelMFp3 = new System.Windows.Forms.Label();
			this.labelPcCamera = new System.Windows.Forms.Label();
			this.labelExposureP = new System.Windows.Forms.Label();
			this.labelExposureM = new System.Windows.Forms.Label();
			this.textBoxShooting = new System.Windows.Forms.TextBox();
			this.textBoxMFm3 = new System.Windows.Forms.TextBox();
			this.textBoxMFm2 = new System.Windows.Forms.TextBox();
			this.textBoxMFm1 = new System.Windows.Forms.TextBox();
			this.textBoxAF = new System.Windows.Forms.TextBox();
			this.textBoxMFp1 = new System.Windows.Forms.TextBox();
			this.textBoxMFp2 = new System.Windows.Forms.TextBox();
			this.textBoxMFp3 = new System.Windows.Forms.TextBox();
			this.textBoxPcCamera = new System.Windows.Forms.TextBox();
			this.textBoxExposureP = new System.Windows.Forms.TextBox();
			this.textBoxExposureM = new System.Windows.Forms.TextBox();
			this.groupBox_View = new System.Windows.Forms.GroupBox();
			this.labelZoomIn = new System.Windows.Forms.Label();
			this.labelZoomOut = new System.Windows.Forms.Label();
			this.labelZoomX1 = new System.Windows.Forms.Label();
			this.labelZoomX1_6 = new System.Windows.Forms.Label();
			this.labelZoomX2_5 = new System.Windows.Forms.Label();
			this.labelZoomX4 = new System.Windows.Forms.Label();
			this.labelZoomX6 = new System.Windows.Forms.Label();
			this.labelZoomX8 = new System.Windows.Forms.Label();
			this.labelZoomX10 = new System.Windows.Forms.Label();
			this.labelZoomX16 = new System.Windows.Forms.Label();
			this.labelZoomX24 = new System.Windows.Forms.Label();
			this.labelAreaMoveUp = new System.Windows.Forms.Label();
			this.labelAreaMoveDown = new System.Windows.Forms.Label();
			this.labelAreaMoveLeft = new System.Windows.Forms.Label();
			this.labelAreaMoveRight = new System.Windows.Forms.Label();
			this.labelHandTool = new System.Windows.Forms.Label();
			this.labelFitOnScreen = new System.Windows.Forms.Label();
			this.labelRightRotate = new System.Windows.Forms.Label();
			this.labelLiveviewPreview = new System.Windows.Forms.Label();
			this.textBoxZoomIn = new System.Windows.Forms.TextBox();
			this.textBoxZoomOut = new System.Windows.Forms.TextBox();
			this.textBoxZoomX1 = new System.Windows.Forms.TextBox();
			this.textBoxZoomX1_6 = new System.Windows.Forms.TextBox();
			this.textBoxZoomX2_5 = new System.Windows.Forms.TextBox();
			this.textBoxZoomX4 = new System.Windows.Forms.TextBox();
			this.textBoxZoomX6 = new System.Windows.Forms.TextBox();
			this.textBoxZoomX8 = new System.Windows.Forms.TextBox();
			this.textBoxZoomX10 = new System.Windows.Forms.TextBox();
			this.textBoxZoomX16 = new System.Windows.Forms.TextBox();
			this.textBoxZoomX24 = new System.Windows.Forms.TextBox();
			this.textBoxAreaMoveUp = new System.Windows.Forms.TextBox();
			this.textBoxAreaMoveDown = new System.Windows.Forms.TextBox();
			this.textBoxAreaMoveLeft = new System.Windows.Forms.TextBox();
			this.textBoxAreaMoveRight = new System.Windows.Forms.TextBox();
			this.textBoxHandTool = new System.Windows.Forms.TextBox();
			this.textBoxFitOnScreen = new System.Windows.Forms.TextBox();
			this.textBoxRightRotate = new System.Windows.Forms.TextBox();
			this.textBoxLiveviewPreview = new System.Windows.Forms.TextBox();
			this.buttonResetShortcuts = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.tabControl1.SuspendLayout();
			this.tabPage0.SuspendLayout();
			this.panel_USB_Network.SuspendLayout();
			this.panel_Local_IP.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBoxHistogramType.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBoxClick.SuspendLayout();
			this.groupBoxBackgroundColor.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.panel_Shortcuts.SuspendLayout();
			this.groupBox_Camera.SuspendLayout();
			this.groupBox_View.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage0);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage0
			// 
			this.tabPage0.Controls.Add(this.labelConnection);
			this.tabPage0.Controls.Add(this.panel_USB_Network);
			this.tabPage0.Controls.Add(this.labelHyphen);
			this.tabPage0.Controls.Add(this.panel_Local_IP);
			resources.ApplyResources(this.tabPage0, "tabPage0");
			this.tabPage0.Name = "tabPage0";
			this.tabPage0.UseVisualStyleBackColor = true;
			// 
			// labelConnection
			// 
			resources.ApplyResources(this.labelConnection, "labelConnection");
			this.labelConnection.Name = "labelConnection";
			// 
			// panel_USB_Network
			// 
			resources.ApplyResources(this.panel_USB_Network, "panel_USB_Network");
			this.panel_USB_Network.Controls.Add(this.checkBoxUSB);
			this.panel_USB_Network.Controls.Add(this.checkBoxWiFi);
			this.panel_USB_Network.Name = "panel_USB_Network";
			// 
			// checkBoxUSB
			// 
			resources.ApplyResources(this.checkBoxUSB, "checkBoxUSB");
			this.checkBoxUSB.Name = "checkBoxUSB";
			this.checkBoxUSB.UseVisualStyleBackColor = true;
			this.checkBoxUSB.Click += new System.EventHandler(this.checkBoxUSB_Click);
			// 
			// checkBoxWiFi
			// 
			resources.ApplyResources(this.checkBoxWiFi, "checkBoxWiFi");
			this.checkBoxWiFi.Name = "checkBoxWiFi";
			this.checkBoxWiFi.UseVisualStyleBackColor = true;
			this.checkBoxWiFi.Click += new System.EventHandler(this.checkBoxWiFi_Click);
			// 
			// labelHyphen
			// 
			resources.ApplyResources(this.labelHyphen, "labelHyphen");
			this.labelHyphen.Name = "labelHyphen";
			// 
			// panel_Local_IP
			// 
			resources.ApplyResources(this.panel_Local_IP, "panel_Local_IP");
			this.panel_Local_IP.Controls.Add(this.radioButtonLocal);
			this.panel_Local_IP.Controls.Add(this.radioButtonIP);
			this.panel_Local_IP.Name = "panel_Local_IP";
			// 
			// radioButtonLocal
			// 
			resources.ApplyResources(this.radioButtonLocal, "radioButtonLocal");
			this.radioButtonLocal.Name = "radioButtonLocal";
			this.radioButtonLocal.TabStop = true;
			this.radioButtonLocal.UseVisualStyleBackColor = true;
			this.radioButtonLocal.Click += new System.EventHandler(this.radioButtonLocal_Click);
			// 
			// radioButtonIP
			// 
			resources.ApplyResources(this.radioButtonIP, "radioButtonIP");
			this.radioButtonIP.Name = "radioButtonIP";
			this.radioButtonIP.TabStop = true;
			this.radioButtonIP.UseVisualStyleBackColor = true;
			this.radioButtonIP.Click += new System.EventHandler(this.radioButtonIP_Click);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.checkBoxTransferJPEG);
			this.tabPage1.Controls.Add(this.checkBoxTransferRAW);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.checkBoxCardJPEG);
			this.tabPage1.Controls.Add(this.checkBoxCardRAW);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// checkBoxTransferJPEG
			// 
			resources.ApplyResources(this.checkBoxTransferJPEG, "checkBoxTransferJPEG");
			this.checkBoxTransferJPEG.Name = "checkBoxTransferJPEG";
			this.checkBoxTransferJPEG.UseVisualStyleBackColor = true;
			this.checkBoxTransferJPEG.CheckedChanged += new System.EventHandler(this.checkBoxTransferJPEG_CheckedChanged);
			// 
			// checkBoxTransferRAW
			// 
			resources.ApplyResources(this.checkBoxTransferRAW, "checkBoxTransferRAW");
			this.checkBoxTransferRAW.Name = "checkBoxTransferRAW";
			this.checkBoxTransferRAW.UseVisualStyleBackColor = true;
			this.checkBoxTransferRAW.CheckedChanged += new System.EventHandler(this.checkBoxTransferRAW_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoEllipsis = true;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			this.label4.AutoEllipsis = true;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// checkBoxCardJPEG
			// 
			resources.ApplyResources(this.checkBoxCardJPEG, "checkBoxCardJPEG");
			this.checkBoxCardJPEG.Name = "checkBoxCardJPEG";
			this.checkBoxCardJPEG.UseVisualStyleBackColor = true;
			this.checkBoxCardJPEG.CheckedChanged += new System.EventHandler(this.checkBoxCardJPEG_CheckedChanged);
			// 
			// checkBoxCardRAW
			// 
			resources.ApplyResources(this.checkBoxCardRAW, "checkBoxCardRAW");
			this.checkBoxCardRAW.Name = "checkBoxCardRAW";
			this.checkBoxCardRAW.UseVisualStyleBackColor = true;
			this.checkBoxCardRAW.CheckedChanged += new System.EventHandler(this.checkBoxCardRAW_CheckedChanged);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.labelSaveLocation);
			this.tabPage2.Controls.Add(this.checkBoxSavePC);
			this.tabPage2.Controls.Add(this.textBoxFolderPath);
			this.tabPage2.Controls.Add(this.buttonBrowse);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// labelSaveLocation
			// 
			resources.ApplyResources(this.labelSaveLocation, "labelSaveLocation");
			this.labelSaveLocation.Name = "labelSaveLocation";
			// 
			// checkBoxSavePC
			// 
			resources.ApplyResources(this.checkBoxSavePC, "checkBoxSavePC");
			this.checkBoxSavePC.Name = "checkBoxSavePC";
			this.checkBoxSavePC.UseVisualStyleBackColor = true;
			this.checkBoxSavePC.CheckedChanged += new System.EventHandler(this.checkBoxSavePC_CheckedChanged);
			// 
			// textBoxFolderPath
			// 
			resources.ApplyResources(this.textBoxFolderPath, "textBoxFolderPath");
			this.textBoxFolderPath.Name = "textBoxFolderPath";
			this.textBoxFolderPath.TextChanged += new System.EventHandler(this.textBoxFolderPath_TextChanged);
			// 
			// buttonBrowse
			// 
			resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBoxHistogramType);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBoxHistogramType
			// 
			resources.ApplyResources(this.groupBoxHistogramType, "groupBoxHistogramType");
			this.groupBoxHistogramType.Controls.Add(this.radioBtnLuminance);
			this.groupBoxHistogramType.Controls.Add(this.radioBtnRGBLevel);
			this.groupBoxHistogramType.Name = "groupBoxHistogramType";
			this.groupBoxHistogramType.TabStop = false;
			// 
			// radioBtnLuminance
			// 
			resources.ApplyResources(this.radioBtnLuminance, "radioBtnLuminance");
			this.radioBtnLuminance.Name = "radioBtnLuminance";
			this.radioBtnLuminance.TabStop = true;
			this.radioBtnLuminance.UseVisualStyleBackColor = true;
			this.radioBtnLuminance.CheckedChanged += new System.EventHandler(this.radioBtnLuminance_CheckedChanged);
			// 
			// radioBtnRGBLevel
			// 
			resources.ApplyResources(this.radioBtnRGBLevel, "radioBtnRGBLevel");
			this.radioBtnRGBLevel.Name = "radioBtnRGBLevel";
			this.radioBtnRGBLevel.TabStop = true;
			this.radioBtnRGBLevel.UseVisualStyleBackColor = true;
			this.radioBtnRGBLevel.CheckedChanged += new System.EventHandler(this.radioBtnRGBLevel_CheckedChanged);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBoxClick);
			this.tabPage4.Controls.Add(this.groupBoxBackgroundColor);
			resources.ApplyResources(this.tabPage4, "tabPage4");
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// groupBoxClick
			// 
			resources.ApplyResources(this.groupBoxClick, "groupBoxClick");
			this.groupBoxClick.Controls.Add(this.radioButtonFocusAreaMove);
			this.groupBoxClick.Controls.Add(this.radioButtonFocus);
			this.groupBoxClick.Controls.Add(this.radioButtonShoot);
			this.groupBoxClick.Name = "groupBoxClick";
			this.groupBoxClick.TabStop = false;
			// 
			// radioButtonFocusAreaMove
			// 
			resources.ApplyResources(this.radioButtonFocusAreaMove, "radioButtonFocusAreaMove");
			this.radioButtonFocusAreaMove.Name = "radioButtonFocusAreaMove";
			this.radioButtonFocusAreaMove.TabStop = true;
			this.radioButtonFocusAreaMove.UseVisualStyleBackColor = true;
			this.radioButtonFocusAreaMove.CheckedChanged += new System.EventHandler(this.radioButtonFocusAreaMove_CheckedChanged);
			// 
			// radioButtonFocus
			// 
			resources.ApplyResources(this.radioButtonFocus, "radioButtonFocus");
			this.radioButtonFocus.Name = "radioButtonFocus";
			this.radioButtonFocus.TabStop = true;
			this.radioButtonFocus.UseVisualStyleBackColor = true;
			this.radioButtonFocus.CheckedChanged += new System.EventHandler(this.radioButtonFocus_CheckedChanged);
			// 
			// radioButtonShoot
			// 
			resources.ApplyResources(this.radioButtonShoot, "radioButtonShoot");
			this.radioButtonShoot.Name = "radioButtonShoot";
			this.radioButtonShoot.TabStop = true;
			this.radioButtonShoot.UseVisualStyleBackColor = true;
			this.radioButtonShoot.CheckedChanged += new System.EventHandler(this.radioButtonShoot_CheckedChanged);
			// 
			// groupBoxBackgroundColor
			// 
			resources.ApplyResources(this.groupBoxBackgroundColor, "groupBoxBackgroundColor");
			this.groupBoxBackgroundColor.Controls.Add(this.radioButtonLightGray);
			this.groupBoxBackgroundColor.Controls.Add(this.radioButtonDarkGray);
			this.groupBoxBackgroundColor.Name = "groupBoxBackgroundColor";
			this.groupBoxBackgroundColor.TabStop = false;
			// 
			// radioButtonLightGray
			// 
			resources.ApplyResources(this.radioButtonLightGray, "radioButtonLightGray");
			this.radioButtonLightGray.Name = "radioButtonLightGray";
			this.radioButtonLightGray.TabStop = true;
			this.radioButtonLightGray.UseVisualStyleBackColor = true;
			this.radioButtonLightGray.CheckedChanged += new System.EventHandler(this.radioButtonLightGray_CheckedChanged);
			// 
			// radioButtonDarkGray
			// 
			resources.ApplyResources(this.radioButtonDarkGray, "radioButtonDarkGray");
			this.radioButtonDarkGray.Name = "radioButtonDarkGray";
			this.radioButtonDarkGray.TabStop = true;
			this.radioButtonDarkGray.UseVisualStyleBackColor = true;
			this.radioButtonDarkGray.CheckedChanged += new System.EventHandler(this.radioButtonDarkGray_CheckedChanged);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.panel_Shortcuts);
			this.tabPage5.Controls.Add(this.buttonResetShortcuts);
			resources.ApplyResources(this.tabPage5, "tabPage5");
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// panel_Shortcuts
			// 
			resources.ApplyResources(this.panel_Shortcuts, "panel_Shortcuts");
			this.panel_Shortcuts.Controls.Add(this.groupBox_Camera);
			this.panel_Shortcuts.Controls.Add(this.groupBox_View);
			this.panel_Shortcuts.Name = "panel_Shortcuts";
			// 
			// groupBox_Camera
			// 
			this.groupBox_Camera.Controls.Add(this.labelShooting);
			this.groupBox_Camera.Controls.Add(this.labelMFm3);
			this.groupBox_Camera.Controls.Add(this.labelMFm2);
			this.groupBox_Camera.Controls.Add(this.labelMFm1);
			this.groupBox_Camera.Controls.Add(this.labelAF);
			this.groupBox_Camera.Controls.Add(this.labelMFp1);
			this.groupBox_Camera.Controls.Add(this.labelMFp2);
			this.groupBox_Camera.Controls.Add(this.labelMFp3);
			this.groupBox_Camera.Controls.Add(this.labelPcCamera);
			this.groupBox_Camera.Controls.Add(this.labelExposureP);
			this.groupBox_Camera.Controls.Add(this.labelExposureM);
			this.groupBox_Camera.Controls.Add(this.textBoxShooting);
			this.groupBox_Camera.Controls.Add(this.textBoxMFm3);
			this.groupBox_Camera.Controls.Add(this.textBoxMFm2);
			this.groupBox_Camera.Controls.Add(this.textBoxMFm1);
			this.groupBox_Camera.Controls.Add(this.textBoxAF);
			this.groupBox_Camera.Controls.Add(this.textBoxMFp1);
			this.groupBox_Camera.Controls.Add(this.textBoxMFp2);
			this.groupBox_Camera.Controls.Add(this.textBoxMFp3);
			this.groupBox_Camera.Controls.Add(this.textBoxPcCamera);
			this.groupBox_Camera.Controls.Add(this.textBoxExposureP);
			this.groupBox_Camera.Controls.Add(this.textBoxExposureM);
			resources.ApplyResources(this.groupBox_Camera, "groupBox_Camera");
			this.groupBox_Camera.Name = "groupBox_Camera";
			this.groupBox_Camera.TabStop = false;
			// 
			// labelShooting
			// 
			this.labelShooting.AutoEllipsis = true;
			resources.ApplyResources(this.labelShooting, "labelShooting");
			this.labelShooting.Name = "labelShooting";
			// 
			// labelMFm3
			// 
			this.labelMFm3.AutoEllipsis = true;
			resources.ApplyResources(this.labelMFm3, "labelMFm3");
			this.labelMFm3.Name = "labelMFm3";
			// 
			// labelMFm2
			// 
			this.labelMFm2.AutoEllipsis = true;
			resources.ApplyResources(this.labelMFm2, "labelMFm2");
			this.labelMFm2.Name = "labelMFm2";
			// 
			// labelMFm1
			// 
			this.labelMFm1.AutoEllipsis = true;
			resources.ApplyResources(this.labelMFm1, "labelMFm1");
			this.labelMFm1.Name = "labelMFm1";
			// 
			// labelAF
			// 
			this.labelAF.AutoEllipsis = true;
			resources.ApplyResources(this.labelAF, "labelAF");
			this.labelAF.Name = "labelAF";
			// 
			// labelMFp1
			// 
			this.labelMFp1.AutoEllipsis = true;
			resources.ApplyResources(this.labelMFp1, "labelMFp1");
			this.labelMFp1.Name = "labelMFp1";
			// 
			// labelMFp2
			// 
			this.labelMFp2.AutoEllipsis = true;
			resources.ApplyResources(this.labelMFp2, "labelMFp2");
			this.labelMFp2.Name = "labelMFp2";
			// 
			// labelMFp3
			// 
			this.labelMFp3.AutoEllipsis = true;
			resources.ApplyResources(this.labelMFp3, "labelMFp3");
			this.labelMFp3.Name = "labelMFp3";
			// 
			// labelPcCamera
			// 
			this.labelPcCamera.AutoEllipsis = true;
			resources.ApplyResources(this.labelPcCamera, "labelPcCamera");
			this.labelPcCamera.Name = "labelPcCamera";
			// 
			// labelExposureP
			// 
			this.labelExposureP.AutoEllipsis = true;
			resources.ApplyResources(this.labelExposureP, "labelExposureP");
			this.labelExposureP.Name = "labelExposureP";
			// 
			// labelExposureM
			// 
			this.labelExposureM.AutoEllipsis = true;
			resources.ApplyResources(this.labelExposureM, "labelExposureM");
			this.labelExposureM.Name = "labelExposureM";
			// 
			// textBoxShooting
			// 
			resources.ApplyResources(this.textBoxShooting, "textBoxShooting");
			this.textBoxShooting.Name = "textBoxShooting";
			this.textBoxShooting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxShooting.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxMFm3
			// 
			resources.ApplyResources(this.textBoxMFm3, "textBoxMFm3");
			this.textBoxMFm3.Name = "textBoxMFm3";
			this.textBoxMFm3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxMFm3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxMFm2
			// 
			resources.ApplyResources(this.textBoxMFm2, "textBoxMFm2");
			this.textBoxMFm2.Name = "textBoxMFm2";
			this.textBoxMFm2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxMFm2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxMFm1
			// 
			resources.ApplyResources(this.textBoxMFm1, "textBoxMFm1");
			this.textBoxMFm1.Name = "textBoxMFm1";
			this.textBoxMFm1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxMFm1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxAF
			// 
			resources.ApplyResources(this.textBoxAF, "textBoxAF");
			this.textBoxAF.Name = "textBoxAF";
			this.textBoxAF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxAF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxMFp1
			// 
			resources.ApplyResources(this.textBoxMFp1, "textBoxMFp1");
			this.textBoxMFp1.Name = "textBoxMFp1";
			this.textBoxMFp1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxMFp1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxMFp2
			// 
			resources.ApplyResources(this.textBoxMFp2, "textBoxMFp2");
			this.textBoxMFp2.Name = "textBoxMFp2";
			this.textBoxMFp2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxMFp2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxMFp3
			// 
			resources.ApplyResources(this.textBoxMFp3, "textBoxMFp3");
			this.textBoxMFp3.Name = "textBoxMFp3";
			this.textBoxMFp3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxMFp3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxPcCamera
			// 
			resources.ApplyResources(this.textBoxPcCamera, "textBoxPcCamera");
			this.textBoxPcCamera.Name = "textBoxPcCamera";
			this.textBoxPcCamera.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxPcCamera.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxExposureP
			// 
			resources.ApplyResources(this.textBoxExposureP, "textBoxExposureP");
			this.textBoxExposureP.Name = "textBoxExposureP";
			this.textBoxExposureP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxExposureP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxExposureM
			// 
			resources.ApplyResources(this.textBoxExposureM, "textBoxExposureM");
			this.textBoxExposureM.Name = "textBoxExposureM";
			this.textBoxExposureM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxExposureM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// groupBox_View
			// 
			this.groupBox_View.Controls.Add(this.labelZoomIn);
			this.groupBox_View.Controls.Add(this.labelZoomOut);
			this.groupBox_View.Controls.Add(this.labelZoomX1);
			this.groupBox_View.Controls.Add(this.labelZoomX1_6);
			this.groupBox_View.Controls.Add(this.labelZoomX2_5);
			this.groupBox_View.Controls.Add(this.labelZoomX4);
			this.groupBox_View.Controls.Add(this.labelZoomX6);
			this.groupBox_View.Controls.Add(this.labelZoomX8);
			this.groupBox_View.Controls.Add(this.labelZoomX10);
			this.groupBox_View.Controls.Add(this.labelZoomX16);
			this.groupBox_View.Controls.Add(this.labelZoomX24);
			this.groupBox_View.Controls.Add(this.labelAreaMoveUp);
			this.groupBox_View.Controls.Add(this.labelAreaMoveDown);
			this.groupBox_View.Controls.Add(this.labelAreaMoveLeft);
			this.groupBox_View.Controls.Add(this.labelAreaMoveRight);
			this.groupBox_View.Controls.Add(this.labelHandTool);
			this.groupBox_View.Controls.Add(this.labelFitOnScreen);
			this.groupBox_View.Controls.Add(this.labelRightRotate);
			this.groupBox_View.Controls.Add(this.labelLiveviewPreview);
			this.groupBox_View.Controls.Add(this.textBoxZoomIn);
			this.groupBox_View.Controls.Add(this.textBoxZoomOut);
			this.groupBox_View.Controls.Add(this.textBoxZoomX1);
			this.groupBox_View.Controls.Add(this.textBoxZoomX1_6);
			this.groupBox_View.Controls.Add(this.textBoxZoomX2_5);
			this.groupBox_View.Controls.Add(this.textBoxZoomX4);
			this.groupBox_View.Controls.Add(this.textBoxZoomX6);
			this.groupBox_View.Controls.Add(this.textBoxZoomX8);
			this.groupBox_View.Controls.Add(this.textBoxZoomX10);
			this.groupBox_View.Controls.Add(this.textBoxZoomX16);
			this.groupBox_View.Controls.Add(this.textBoxZoomX24);
			this.groupBox_View.Controls.Add(this.textBoxAreaMoveUp);
			this.groupBox_View.Controls.Add(this.textBoxAreaMoveDown);
			this.groupBox_View.Controls.Add(this.textBoxAreaMoveLeft);
			this.groupBox_View.Controls.Add(this.textBoxAreaMoveRight);
			this.groupBox_View.Controls.Add(this.textBoxHandTool);
			this.groupBox_View.Controls.Add(this.textBoxFitOnScreen);
			this.groupBox_View.Controls.Add(this.textBoxRightRotate);
			this.groupBox_View.Controls.Add(this.textBoxLiveviewPreview);
			resources.ApplyResources(this.groupBox_View, "groupBox_View");
			this.groupBox_View.Name = "groupBox_View";
			this.groupBox_View.TabStop = false;
			// 
			// labelZoomIn
			// 
			this.labelZoomIn.AutoEllipsis = true;
			resources.ApplyResources(this.labelZoomIn, "labelZoomIn");
			this.labelZoomIn.Name = "labelZoomIn";
			// 
			// labelZoomOut
			// 
			this.labelZoomOut.AutoEllipsis = true;
			resources.ApplyResources(this.labelZoomOut, "labelZoomOut");
			this.labelZoomOut.Name = "labelZoomOut";
			// 
			// labelZoomX1
			// 
			this.labelZoomX1.AutoEllipsis = true;
			resources.ApplyResources(this.labelZoomX1, "labelZoomX1");
			this.labelZoomX1.Name = "labelZoomX1";
			// 
			// labelZoomX1_6
			// 
			this.labelZoomX1_6.AutoEllipsis = true;
			resources.ApplyResources(this.labelZoomX1_6, "labelZoomX1_6");
			this.labelZoomX1_6.Name = "labelZoomX1_6";
			// 
			// labelZoomX2_5
			// 
			this.labelZoomX2_5.AutoEllipsis = true;
			resources.ApplyResources(this.labelZoomX2_5, "labelZoomX2_5");
			this.labelZoomX2_5.Name = "labelZoomX2_5";
			// 
			// labelZoomX4
			// 
			this.labelZoomX4.AutoEllipsis = true;
			resources.ApplyResources(this.labelZoomX4, "labelZoomX4");
			this.labelZoomX4.Name = "labelZoomX4";
			// 
			// labelZoomX6
			// 
			this.labelZoomX6.AutoEllipsis = true;
			resources.ApplyResources(this.labelZoomX6, "labelZoomX6");
			this.labelZoomX6.Name = "labelZoomX6";
			// 
			// labelZoomX8
			// 
			this.labelZoomX8.AutoEllipsis = true;
			resources.ApplyResources(this.labelZoomX8, "labelZoomX8");
			this.labelZoomX8.Name = "labelZoomX8";
			// 
			// labelZoomX10
			// 
			this.labelZoomX10.AutoEllipsis = true;
			resources.ApplyResources(this.labelZoomX10, "labelZoomX10");
			this.labelZoomX10.Name = "labelZoomX10";
			// 
			// labelZoomX16
			// 
			this.labelZoomX16.AutoEllipsis = true;
			resources.ApplyResources(this.labelZoomX16, "labelZoomX16");
			this.labelZoomX16.Name = "labelZoomX16";
			// 
			// labelZoomX24
			// 
			this.labelZoomX24.AutoEllipsis = true;
			resources.ApplyResources(this.labelZoomX24, "labelZoomX24");
			this.labelZoomX24.Name = "labelZoomX24";
			// 
			// labelAreaMoveUp
			// 
			this.labelAreaMoveUp.AutoEllipsis = true;
			resources.ApplyResources(this.labelAreaMoveUp, "labelAreaMoveUp");
			this.labelAreaMoveUp.Name = "labelAreaMoveUp";
			// 
			// labelAreaMoveDown
			// 
			this.labelAreaMoveDown.AutoEllipsis = true;
			resources.ApplyResources(this.labelAreaMoveDown, "labelAreaMoveDown");
			this.labelAreaMoveDown.Name = "labelAreaMoveDown";
			// 
			// labelAreaMoveLeft
			// 
			this.labelAreaMoveLeft.AutoEllipsis = true;
			resources.ApplyResources(this.labelAreaMoveLeft, "labelAreaMoveLeft");
			this.labelAreaMoveLeft.Name = "labelAreaMoveLeft";
			// 
			// labelAreaMoveRight
			// 
			this.labelAreaMoveRight.AutoEllipsis = true;
			resources.ApplyResources(this.labelAreaMoveRight, "labelAreaMoveRight");
			this.labelAreaMoveRight.Name = "labelAreaMoveRight";
			// 
			// labelHandTool
			// 
			this.labelHandTool.AutoEllipsis = true;
			resources.ApplyResources(this.labelHandTool, "labelHandTool");
			this.labelHandTool.Name = "labelHandTool";
			// 
			// labelFitOnScreen
			// 
			this.labelFitOnScreen.AutoEllipsis = true;
			resources.ApplyResources(this.labelFitOnScreen, "labelFitOnScreen");
			this.labelFitOnScreen.Name = "labelFitOnScreen";
			// 
			// labelRightRotate
			// 
			this.labelRightRotate.AutoEllipsis = true;
			resources.ApplyResources(this.labelRightRotate, "labelRightRotate");
			this.labelRightRotate.Name = "labelRightRotate";
			// 
			// labelLiveviewPreview
			// 
			this.labelLiveviewPreview.AutoEllipsis = true;
			resources.ApplyResources(this.labelLiveviewPreview, "labelLiveviewPreview");
			this.labelLiveviewPreview.Name = "labelLiveviewPreview";
			// 
			// textBoxZoomIn
			// 
			resources.ApplyResources(this.textBoxZoomIn, "textBoxZoomIn");
			this.textBoxZoomIn.Name = "textBoxZoomIn";
			this.textBoxZoomIn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxZoomIn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxZoomOut
			// 
			resources.ApplyResources(this.textBoxZoomOut, "textBoxZoomOut");
			this.textBoxZoomOut.Name = "textBoxZoomOut";
			this.textBoxZoomOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxZoomOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxZoomX1
			// 
			resources.ApplyResources(this.textBoxZoomX1, "textBoxZoomX1");
			this.textBoxZoomX1.Name = "textBoxZoomX1";
			this.textBoxZoomX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxZoomX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxZoomX1_6
			// 
			resources.ApplyResources(this.textBoxZoomX1_6, "textBoxZoomX1_6");
			this.textBoxZoomX1_6.Name = "textBoxZoomX1_6";
			this.textBoxZoomX1_6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxZoomX1_6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxZoomX2_5
			// 
			resources.ApplyResources(this.textBoxZoomX2_5, "textBoxZoomX2_5");
			this.textBoxZoomX2_5.Name = "textBoxZoomX2_5";
			this.textBoxZoomX2_5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxZoomX2_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxZoomX4
			// 
			resources.ApplyResources(this.textBoxZoomX4, "textBoxZoomX4");
			this.textBoxZoomX4.Name = "textBoxZoomX4";
			this.textBoxZoomX4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxZoomX4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxZoomX6
			// 
			resources.ApplyResources(this.textBoxZoomX6, "textBoxZoomX6");
			this.textBoxZoomX6.Name = "textBoxZoomX6";
			this.textBoxZoomX6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxZoomX6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxZoomX8
			// 
			resources.ApplyResources(this.textBoxZoomX8, "textBoxZoomX8");
			this.textBoxZoomX8.Name = "textBoxZoomX8";
			this.textBoxZoomX8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxZoomX8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxZoomX10
			// 
			resources.ApplyResources(this.textBoxZoomX10, "textBoxZoomX10");
			this.textBoxZoomX10.Name = "textBoxZoomX10";
			this.textBoxZoomX10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxZoomX10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxZoomX16
			// 
			resources.ApplyResources(this.textBoxZoomX16, "textBoxZoomX16");
			this.textBoxZoomX16.Name = "textBoxZoomX16";
			this.textBoxZoomX16.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxZoomX16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxZoomX24
			// 
			resources.ApplyResources(this.textBoxZoomX24, "textBoxZoomX24");
			this.textBoxZoomX24.Name = "textBoxZoomX24";
			this.textBoxZoomX24.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxZoomX24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxAreaMoveUp
			// 
			resources.ApplyResources(this.textBoxAreaMoveUp, "textBoxAreaMoveUp");
			this.textBoxAreaMoveUp.Name = "textBoxAreaMoveUp";
			this.textBoxAreaMoveUp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxAreaMoveUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxAreaMoveDown
			// 
			resources.ApplyResources(this.textBoxAreaMoveDown, "textBoxAreaMoveDown");
			this.textBoxAreaMoveDown.Name = "textBoxAreaMoveDown";
			this.textBoxAreaMoveDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxAreaMoveDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxAreaMoveLeft
			// 
			resources.ApplyResources(this.textBoxAreaMoveLeft, "textBoxAreaMoveLeft");
			this.textBoxAreaMoveLeft.Name = "textBoxAreaMoveLeft";
			this.textBoxAreaMoveLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxAreaMoveLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxAreaMoveRight
			// 
			resources.ApplyResources(this.textBoxAreaMoveRight, "textBoxAreaMoveRight");
			this.textBoxAreaMoveRight.Name = "textBoxAreaMoveRight";
			this.textBoxAreaMoveRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxAreaMoveRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxHandTool
			// 
			resources.ApplyResources(this.textBoxHandTool, "textBoxHandTool");
			this.textBoxHandTool.Name = "textBoxHandTool";
			this.textBoxHandTool.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxHandTool.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxFitOnScreen
			// 
			resources.ApplyResources(this.textBoxFitOnScreen, "textBoxFitOnScreen");
			this.textBoxFitOnScreen.Name = "textBoxFitOnScreen";
			this.textBoxFitOnScreen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxFitOnScreen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxRightRotate
			// 
			resources.ApplyResources(this.textBoxRightRotate, "textBoxRightRotate");
			this.textBoxRightRotate.Name = "textBoxRightRotate";
			this.textBoxRightRotate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxRightRotate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// textBoxLiveviewPreview
			// 
			resources.ApplyResources(this.textBoxLiveviewPreview, "textBoxLiveviewPreview");
			this.textBoxLiveviewPreview.Name = "textBoxLiveviewPreview";
			this.textBoxLiveviewPreview.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxLiveviewPreview.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
			// 
			// buttonResetShortcuts
			// 
			resources.ApplyResources(this.buttonResetShortcuts, "buttonResetShortcuts");
			this.buttonResetShortcuts.Name = "buttonResetShortcuts";
			this.buttonResetShortcuts.UseVisualStyleBackColor = true;
			this.buttonResetShortcuts.Click += new System.EventHandler(this.buttonResetShortcuts_Click);
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// SettingsDialog
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SettingsDialog_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage0.ResumeLayout(false);
			this.tabPage0.PerformLayout();
			this.panel_USB_Network.ResumeLayout(false);
			this.panel_USB_Network.PerformLayout();
			this.panel_Local_IP.ResumeLayout(false);
			this.panel_Local_IP.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.groupBoxHistogramType.ResumeLayout(false);
			this.groupBoxHistogramType.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.groupBoxClick.ResumeLayout(false);
			this.groupBoxClick.PerformLayout();
			this.groupBoxBackgroundColor.ResumeLayout(false);
			this.groupBoxBackgroundColor.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.panel_Shortcuts.ResumeLayout(false);
			this.groupBox_Camera.ResumeLayout(false);
			this.groupBox_Camera.PerformLayout();
			this.groupBox_View.ResumeLayout(false);
			this.groupBox_View.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Keeps at least one transfer type checked by disabling the box that is the only one
		/// checked, so it cannot be cleared. Example: JPEG alone is checked, so JPEG is disabled.
		/// The user checks RAW, so both are enabled. The user clears JPEG, so RAW is disabled while
		/// JPEG stays enabled. When neither box is checked, no branch runs and the Enabled states
		/// stay as they were.
		/// </summary>
		void TransferCheckBoxCheckedChanged() {
			// With both checked, either may be cleared, so both are re-enabled.
			if (checkBoxTransferJPEG.Checked == true && checkBoxTransferRAW.Checked == true) {
				checkBoxTransferJPEG.Enabled = true;
				checkBoxTransferRAW.Enabled = true;
			} else if (checkBoxTransferJPEG.Checked == true) {
				// Only the checked box is disabled here; the other keeps whatever Enabled state it
				// had.
				checkBoxTransferJPEG.Enabled = false;
			} else if (checkBoxTransferRAW.Checked == true) {
				checkBoxTransferRAW.Enabled = false;
			}
		}

		/// <summary>
		/// Both transfer boxes share one rule. CheckedChanged is also raised when Load sets Checked
		/// in code, so the rule can run part-way through Load.
		/// </summary>
		private void checkBoxTransferJPEG_CheckedChanged(object sender, System.EventArgs e) {
			TransferCheckBoxCheckedChanged();
		}
		private void checkBoxTransferRAW_CheckedChanged(object sender, System.EventArgs e) {
			TransferCheckBoxCheckedChanged();
		}

		private void checkBoxCardJPEG_CheckedChanged(object sender, System.EventArgs e) {
		}
		private void checkBoxCardRAW_CheckedChanged(object sender, System.EventArgs e) {
		}


		private void checkBoxSavePC_CheckedChanged(object sender, System.EventArgs e) {
		}
		private void textBoxFolderPath_TextChanged(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// A cancelled folder dialog leaves the path unchanged. A chosen path reaches Preferences
		/// only when OK is pressed.
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e) {
			if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK) {
				textBoxFolderPath.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		private void radioBtnLuminance_CheckedChanged(object sender, System.EventArgs e) {
			bool isChecked = radioBtnLuminance.Checked;
		}
		private void radioBtnRGBLevel_CheckedChanged(object sender, System.EventArgs e) {
			bool isChecked = radioBtnRGBLevel.Checked;
		}

		private void radioButtonFocusAreaMove_CheckedChanged(object sender, System.EventArgs e) {
			bool isChecked = radioButtonFocusAreaMove.Checked;
		}
		private void radioButtonFocus_CheckedChanged(object sender, System.EventArgs e) {
			bool isChecked = radioButtonFocus.Checked;
		}
		private void radioButtonShoot_CheckedChanged(object sender, System.EventArgs e) {
			bool isChecked = radioButtonShoot.Checked;
		}

		private void radioButtonLightGray_CheckedChanged(object sender, System.EventArgs e) {
			bool isChecked = radioButtonLightGray.Checked;
		}
		private void radioButtonDarkGray_CheckedChanged(object sender, System.EventArgs e) {
			bool isChecked = radioButtonDarkGray.Checked;
		}

		/// <summary>
		/// By the time Click is raised, the box already shows its new state. Clearing USB while
		/// Wi-Fi is also clear therefore turns Wi-Fi on, so one connection always remains.
		/// Programmatic Checked changes do not raise Click, so Load refreshes the Wi-Fi-dependent
		/// controls itself.
		/// </summary>
		private void checkBoxUSB_Click(object sender, System.EventArgs e) {
			if (checkBoxUSB.Checked == false && checkBoxWiFi.Checked == false) {
				checkBoxWiFi.Checked = true;
			}
			radioButtonGrp1_CheckedChanged();
		}
		/// <summary>
		/// Mirrors the USB handler: clearing Wi-Fi while USB is clear turns USB on. The refresh
		/// that follows then disables Local, IP and the address box, because Wi-Fi is off.
		/// </summary>
		private void checkBoxWiFi_Click(object sender, System.EventArgs e) {
			if (checkBoxUSB.Checked == false && checkBoxWiFi.Checked == false) {
				checkBoxUSB.Checked = true;
			}
			radioButtonGrp1_CheckedChanged();
		}
		/// <summary>
		/// Choosing Local also turns Wi-Fi on. That assignment does not raise checkBoxWiFi's Click,
		/// so only the address box is refreshed here, not the radio buttons.
		/// </summary>
		private void radioButtonLocal_Click(object sender, System.EventArgs e) {
			checkBoxWiFi.Checked = true;
			radioButtonLocal.Checked = true;
			radioButtonIP.Checked = false;
			radioButtonGrp2_CheckedChanged();
		}
		/// <summary>
		/// Same as the Local handler but selects IP. The refresh below then enables the address box
		/// and focuses it.
		/// </summary>
		private void radioButtonIP_Click(object sender, System.EventArgs e) {
			checkBoxWiFi.Checked = true;
			radioButtonLocal.Checked = false;
			radioButtonIP.Checked = true;
			radioButtonGrp2_CheckedChanged();
		}
		/// <summary>
		/// Applies the Wi-Fi choice: the Local and IP choices and the address box work only while
		/// Wi-Fi is checked. The address box is enabled, and given focus, only when IP is also
		/// selected.
		/// </summary>
		private void radioButtonGrp1_CheckedChanged() {
			if (checkBoxWiFi.Checked == true) {
				radioButtonLocal.Enabled = true;
				radioButtonIP.Enabled = true;
				if (radioButtonIP.Checked == true) {
					ipAddressTextBox.Enabled = true;
					ipAddressTextBox.Focus();
				} else {
					ipAddressTextBox.Enabled = false;
				}
			} else {
				radioButtonLocal.Enabled = false;
				radioButtonIP.Enabled = false;
				ipAddressTextBox.Enabled = false;
			}
		}
		/// <summary>
		/// Applies the Local or IP choice on its own. Callers here have just turned Wi-Fi on.
		/// </summary>
		private void radioButtonGrp2_CheckedChanged() {
			if (radioButtonIP.Checked == true) {
				ipAddressTextBox.Enabled = true;
				ipAddressTextBox.Focus();
			} else {
				ipAddressTextBox.Enabled = false;
			}
		}

		/// <summary>
		/// Turns a key press into a shortcut label: modifiers first, in the order Ctrl, Shift, Alt,
		/// then the key. Example: Ctrl+Shift+A gives "Ctrl+Shift+A", and F5 alone gives "F5". The
		/// label is then compared against the other shortcut boxes. It is written into the pressed
		/// box only if no other box already shows it.
		/// </summary>
		private void textBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Starts as null; concatenating null with a string yields the string, so a key without
			// modifiers gives just its own name.
			String str = null;

			if ((e.Modifiers & Keys.Control) != 0) {
				str = "Ctrl+";
			}
			if ((e.Modifiers & Keys.Shift) != 0) {
				// Keys.Shift.ToString() yields "Shift", so this appends "Shift+", just as the Alt
				// branch appends "Alt+".
				str = str + Keys.Shift.ToString();
				str = str + "+";
			}
			if ((e.Modifiers & Keys.Alt) != 0) {
				str = str + Keys.Alt.ToString();
				str = str + "+";
			}

			switch (e.KeyCode) {
				case Keys.Left:  str = str + "←";	break;
				case Keys.Up:    str = str + "↑";	break;
				case Keys.Right: str = str + "→";	break;
				case Keys.Down:  str = str + "↓";	break;
				// Delete discards any modifiers and gives an empty label. The checks below then
				// pass for every box and the pressed box is cleared.
				case Keys.Delete:	str = "";		break;
				// The top-row digit and the keypad digit give the same label, so D3 and NumPad3
				// count as one shortcut. Add and Oemplus, and Subtract and OemMinus, also share
				// labels.
				case Keys.D0:
				case Keys.NumPad0:	str = str + "0"; break;
				case Keys.D1:
				case Keys.NumPad1:	str = str + "1"; break;
				case Keys.D2:
				case Keys.NumPad2:	str = str + "2"; break;
				case Keys.D3:
				case Keys.NumPad3:	str = str + "3"; break;
				case Keys.D4:
				case Keys.NumPad4:	str = str + "4"; break;
				case Keys.D5:
				case Keys.NumPad5:	str = str + "5"; break;
				case Keys.D6:
				case Keys.NumPad6:	str = str + "6"; break;
				case Keys.D7:
				case Keys.NumPad7:	str = str + "7"; break;
				case Keys.D8:
				case Keys.NumPad8:	str = str + "8"; break;
				case Keys.D9:
				case Keys.NumPad9:	str = str + "9"; break;
				case Keys.A:
				case Keys.B:
				case Keys.C:
				case Keys.D:
				case Keys.E:
				case Keys.F:
				case Keys.G:
				case Keys.H:
				case Keys.I:
				case Keys.J:
				case Keys.K:
				case Keys.L:
				case Keys.M:
				case Keys.N:
				case Keys.O:
				case Keys.P:
				case Keys.Q:
				case Keys.R:
				case Keys.S:
				case Keys.T:
				case Keys.U:
				case Keys.V:
				case Keys.W:
				case Keys.X:
				case Keys.Y:
				case Keys.Z:
				case Keys.F1:
				case Keys.F2:
				case Keys.F3:
				case Keys.F4:
				case Keys.F5:
				case Keys.F6:
				case Keys.F7:
				case Keys.F8:
				case Keys.F9:
				case Keys.F10:
				case Keys.F11:
				case Keys.F12:
				case Keys.Oem8:
					// For these keys the label is the key code's enum name, such as "A" or "F12".
					str = str + e.KeyCode.ToString();
					break;
				case Keys.Multiply:	str = str + "*";	break;
				case Keys.Add:		str = str + "+";	break;
				case Keys.Subtract:		str = str + "-";	break;
				case Keys.Decimal:		str = str + ".";	break;
				case Keys.Divide:		str = str + "/";	break;
				// The characters for the OEM keys are fixed per key code here; they are not read
				// from the active keyboard layout.
				case Keys.OemSemicolon:	str = str + ":";	break;
				case Keys.Oemplus:		str = str + "+";	break;
				case Keys.Oemcomma:		str = str + ",";	break;
				case Keys.OemMinus:		str = str + "-";	break;
				case Keys.OemPeriod:	str = str + ".";	break;
				case Keys.OemQuestion:	str = str + "?";	break;
				case Keys.Oemtilde:		str = str + "@";	break;
				case Keys.OemOpenBrackets:	str = str + "[";	break;
				case Keys.OemPipe:		str = str + "|";	break;
				case Keys.OemCloseBrackets:	str = str + "]";	break;
				case Keys.OemQuotes:	str = str + "^";	break;
				case Keys.OemBackslash:	str = str + "\\";	break;
				default:
					// Any other key, including a modifier pressed alone, leaves every box, its
					// text and its colour unchanged.
					return;
			}

			// ok turns false as soon as any other box already shows the new label. Every box is
			// recoloured on each press, so red marks from an earlier clash clear on the next press
			// that does not clash with them.
			bool ok = true;
			// The pressed box is recognised by Name and skipped, so pressing the key it already
			// shows does not count as a clash.
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxShooting.Name) && str.Equals(textBoxShooting.Text)) {
				textBoxShooting.ForeColor = Color.Red;
				textBoxShooting.Invalidate();
				ok = false;
			} else {
				textBoxShooting.ForeColor = SystemColors.WindowText;
				textBoxShooting.Invalidate();
			}

			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxMFm3.Name) && str.Equals(textBoxMFm3.Text)) {
				textBoxMFm3.ForeColor = Color.Red;
				textBoxMFm3.Invalidate();
				ok = false;
			} else {
				textBoxMFm3.ForeColor = SystemColors.WindowText;
				textBoxMFm3.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxMFm2.Name) && str.Equals(textBoxMFm2.Text)) {
				textBoxMFm2.ForeColor = Color.Red;
				textBoxMFm2.Invalidate();
				ok = false;
			} else {
				textBoxMFm2.ForeColor = SystemColors.WindowText;
				textBoxMFm2.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxMFm1.Name) && str.Equals(textBoxMFm1.Text)) {
				textBoxMFm1.ForeColor = Color.Red;
				textBoxMFm1.Invalidate();
				ok = false;
			} else {
				textBoxMFm1.ForeColor = SystemColors.WindowText;
				textBoxMFm1.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxAF.Name) && str.Equals(textBoxAF.Text)) {
				textBoxAF.ForeColor = Color.Red;
				textBoxAF.Invalidate();
				ok = false;
			} else {
				textBoxAF.ForeColor = SystemColors.WindowText;
				textBoxAF.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxMFp1.Name) && str.Equals(textBoxMFp1.Text)) {
				textBoxMFp1.ForeColor = Color.Red;
				textBoxMFp1.Invalidate();
				ok = false;
			} else {
				textBoxMFp1.ForeColor = SystemColors.WindowText;
				textBoxMFp1.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxMFp2.Name) && str.Equals(textBoxMFp2.Text)) {
				textBoxMFp2.ForeColor = Color.Red;
				textBoxMFp2.Invalidate();
				ok = false;
			} else {
				textBoxMFp2.ForeColor = SystemColors.WindowText;
				textBoxMFp2.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxMFp3.Name) && str.Equals(textBoxMFp3.Text)) {
				textBoxMFp3.ForeColor = Color.Red;
				textBoxMFp3.Invalidate();
				ok = false;
			} else {
				textBoxMFp3.ForeColor = SystemColors.WindowText;
				textBoxMFp3.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxPcCamera.Name) && str.Equals(textBoxPcCamera.Text)) {
				textBoxPcCamera.ForeColor = Color.Red;
				textBoxPcCamera.Invalidate();
				ok = false;
			} else {
				textBoxPcCamera.ForeColor = SystemColors.WindowText;
				textBoxPcCamera.Invalidate();
			}

			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxExposureP.Name) && str.Equals(textBoxExposureP.Text)) {
				textBoxExposureP.ForeColor = Color.Red;
				textBoxExposureP.Invalidate();
				ok = false;
			} else {
				textBoxExposureP.ForeColor = SystemColors.WindowText;
				textBoxExposureP.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxExposureM.Name) && str.Equals(textBoxExposureM.Text)) {
				textBoxExposureM.ForeColor = Color.Red;
				textBoxExposureM.Invalidate();
				ok = false;
			} else {
				textBoxExposureM.ForeColor = SystemColors.WindowText;
				textBoxExposureM.Invalidate();
			}


			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxZoomIn.Name) && str.Equals(textBoxZoomIn.Text)) {
				textBoxZoomIn.ForeColor = Color.Red;
				textBoxZoomIn.Invalidate();
				ok = false;
			} else {
				textBoxZoomIn.ForeColor = SystemColors.WindowText;
				textBoxZoomIn.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxZoomOut.Name) && str.Equals(textBoxZoomOut.Text)) {
				textBoxZoomOut.ForeColor = Color.Red;
				textBoxZoomOut.Invalidate();
				ok = false;
			} else {
				textBoxZoomOut.ForeColor = SystemColors.WindowText;
				textBoxZoomOut.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxZoomX1.Name) && str.Equals(textBoxZoomX1.Text)) {
				textBoxZoomX1.ForeColor = Color.Red;
				textBoxZoomX1.Invalidate();
				ok = false;
			} else {
				textBoxZoomX1.ForeColor = SystemColors.WindowText;
				textBoxZoomX1.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxZoomX1_6.Name) && str.Equals(textBoxZoomX1_6.Text)) {
				textBoxZoomX1_6.ForeColor = Color.Red;
				textBoxZoomX1_6.Invalidate();
				ok = false;
			} else {
				textBoxZoomX1_6.ForeColor = SystemColors.WindowText;
				textBoxZoomX1_6.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxZoomX2_5.Name) && str.Equals(textBoxZoomX2_5.Text)) {
				textBoxZoomX2_5.ForeColor = Color.Red;
				textBoxZoomX2_5.Invalidate();
				ok = false;
			} else {
				textBoxZoomX2_5.ForeColor = SystemColors.WindowText;
				textBoxZoomX2_5.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxZoomX4.Name) && str.Equals(textBoxZoomX4.Text)) {
				textBoxZoomX4.ForeColor = Color.Red;
				textBoxZoomX4.Invalidate();
				ok = false;
			} else {
				textBoxZoomX4.ForeColor = SystemColors.WindowText;
				textBoxZoomX4.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxZoomX6.Name) && str.Equals(textBoxZoomX6.Text)) {
				textBoxZoomX6.ForeColor = Color.Red;
				textBoxZoomX6.Invalidate();
				ok = false;
			} else {
				textBoxZoomX6.ForeColor = SystemColors.WindowText;
				textBoxZoomX6.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxZoomX8.Name) && str.Equals(textBoxZoomX8.Text)) {
				textBoxZoomX8.ForeColor = Color.Red;
				textBoxZoomX8.Invalidate();
				ok = false;
			} else {
				textBoxZoomX8.ForeColor = SystemColors.WindowText;
				textBoxZoomX8.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxZoomX10.Name) && str.Equals(textBoxZoomX10.Text)) {
				textBoxZoomX10.ForeColor = Color.Red;
				textBoxZoomX10.Invalidate();
				ok = false;
			} else {
				textBoxZoomX10.ForeColor = SystemColors.WindowText;
				textBoxZoomX10.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxZoomX16.Name) && str.Equals(textBoxZoomX16.Text)) {
				textBoxZoomX16.ForeColor = Color.Red;
				textBoxZoomX16.Invalidate();
				ok = false;
			} else {
				textBoxZoomX16.ForeColor = SystemColors.WindowText;
				textBoxZoomX16.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxZoomX24.Name) && str.Equals(textBoxZoomX24.Text)) {
				textBoxZoomX24.ForeColor = Color.Red;
				textBoxZoomX24.Invalidate();
				ok = false;
			} else {
				textBoxZoomX24.ForeColor = SystemColors.WindowText;
				textBoxZoomX24.Invalidate();
			}


			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxAreaMoveUp.Name) && str.Equals(textBoxAreaMoveUp.Text)) {
				textBoxAreaMoveUp.ForeColor = Color.Red;
				textBoxAreaMoveUp.Invalidate();
				ok = false;
			} else {
				textBoxAreaMoveUp.ForeColor = SystemColors.WindowText;
				textBoxAreaMoveUp.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxAreaMoveDown.Name) && str.Equals(textBoxAreaMoveDown.Text)) {
				textBoxAreaMoveDown.ForeColor = Color.Red;
				textBoxAreaMoveDown.Invalidate();
				ok = false;
			} else {
				textBoxAreaMoveDown.ForeColor = SystemColors.WindowText;
				textBoxAreaMoveDown.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxAreaMoveLeft.Name) && str.Equals(textBoxAreaMoveLeft.Text)) {
				textBoxAreaMoveLeft.ForeColor = Color.Red;
				textBoxAreaMoveLeft.Invalidate();
				ok = false;
			} else {
				textBoxAreaMoveLeft.ForeColor = SystemColors.WindowText;
				textBoxAreaMoveLeft.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxAreaMoveRight.Name) && str.Equals(textBoxAreaMoveRight.Text)) {
				textBoxAreaMoveRight.ForeColor = Color.Red;
				textBoxAreaMoveRight.Invalidate();
				ok = false;
			} else {
				textBoxAreaMoveRight.ForeColor = SystemColors.WindowText;
				textBoxAreaMoveRight.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxHandTool.Name) && str.Equals(textBoxHandTool.Text)) {
				textBoxHandTool.ForeColor = Color.Red;
				textBoxHandTool.Invalidate();
				ok = false;
			} else {
				textBoxHandTool.ForeColor = SystemColors.WindowText;
				textBoxHandTool.Invalidate();
			}
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxRightRotate.Name) && str.Equals(textBoxRightRotate.Text)) {
				textBoxRightRotate.ForeColor = Color.Red;
				textBoxRightRotate.Invalidate();
				ok = false;
			} else {
				textBoxRightRotate.ForeColor = SystemColors.WindowText;
				textBoxRightRotate.Invalidate();
			}
			// In this last comparison, the assignment sits in the else branch. A clash with this
			// box skips the assignment, just as ok = false would for any other box.
			if (!String.IsNullOrEmpty(str) && !((TextBox)sender).Name.Equals(textBoxLiveviewPreview.Name) && str.Equals(textBoxLiveviewPreview.Text)) {
				textBoxLiveviewPreview.ForeColor = Color.Red;
				textBoxLiveviewPreview.Invalidate();
			} else {
				textBoxLiveviewPreview.ForeColor = SystemColors.WindowText;
				textBoxLiveviewPreview.Invalidate();
				// When a clash is found, the pressed box keeps its old text and only the clashing
				// box turns red.
				if (ok) {
					((TextBox)sender).Text = str;
					// A new label for ZoomX1 is copied into FitOnScreen as well.
					if (((TextBox)sender).Name.Equals(textBoxZoomX1.Name)) {
						textBoxFitOnScreen.Text = str;
					}
				}
			}
		}

		/// <summary>
		/// Swallows every typed character, so a shortcut box's text changes only through the labels
		/// that textBox_KeyDown writes.
		/// </summary>
		private void textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			e.Handled = true;
		}

		// The address shown until the user gives one: this computer.
		private const String DefaultIPAddress = "127.0.0.1";

		/// <summary>
		/// Every shortcut box. Each is kept in Preferences under its Name less "textBox".
		/// </summary>
		private TextBox[] ShortcutBoxes() {
			// Returns thirty boxes in a new array on each call. Load, OK and Reset all walk this
			// array, so a box added here is loaded, saved and reset together.
			return new TextBox[] {
				textBoxShooting, textBoxMFm3, textBoxMFm2, textBoxMFm1, textBoxAF, textBoxMFp1, textBoxMFp2,
				textBoxMFp3, textBoxPcCamera, textBoxExposureP, textBoxExposureM,
				textBoxZoomIn, textBoxZoomOut, textBoxZoomX1, textBoxZoomX1_6, textBoxZoomX2_5, textBoxZoomX4,
				textBoxZoomX6, textBoxZoomX8, textBoxZoomX10, textBoxZoomX16, textBoxZoomX24,
				textBoxAreaMoveUp, textBoxAreaMoveDown, textBoxAreaMoveLeft, textBoxAreaMoveRight,
				textBoxHandTool, textBoxFitOnScreen, textBoxRightRotate, textBoxLiveviewPreview
			};
		}
		/// <summary>
		/// Removes the seven-character "textBox" prefix; for example, "textBoxZoomX1_6" becomes
		/// "ZoomX1_6". A Name shorter than the prefix would make Substring throw.
		/// </summary>
		private static String ShortcutName(TextBox box) {
			return box.Name.Substring("textBox".Length);
		}

		/// <summary>
		/// Shows the saved preferences in the controls. The address box, which InitializeComponent
		/// declares but does not build, is made here beside the IP choice.
		/// </summary>
		private void SettingsDialog_Load(object sender, System.EventArgs e) {
			// The null check builds the box only once. Its layout comes from the form's resources
			// under the key "ipAddressTextBox".
			if (ipAddressTextBox == null) {
				ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsDialog));
				ipAddressTextBox = new IPAddressTextBox();
				resources.ApplyResources(ipAddressTextBox, "ipAddressTextBox");
				ipAddressTextBox.Name = "ipAddressTextBox";
				panel_Local_IP.Controls.Add(ipAddressTextBox);
			}

			// Connection: USB, Wi-Fi or both, never neither.
			checkBoxUSB.Checked = Preferences.GetBool("USB", true);
			checkBoxWiFi.Checked = Preferences.GetBool("WiFi", false);
			// Stored values with both connections off are corrected to USB.
			if (checkBoxUSB.Checked == false && checkBoxWiFi.Checked == false) {
				checkBoxUSB.Checked = true;
			}
			// Only the exact stored value "IP" selects IP; a missing or other value selects Local.
			bool ip = Preferences.Get("Network", "Local") == "IP";
			radioButtonLocal.Checked = !ip;
			radioButtonIP.Checked = ip;
			ipAddressTextBox.Text = Preferences.Get("IPAddress", DefaultIPAddress);
			// A stored address that fails the check is replaced by DefaultIPAddress, so the box
			// never opens with an invalid address.
			if (!IPAddressTextBox.IsAddress(ipAddressTextBox.Text)) {
				ipAddressTextBox.Text = DefaultIPAddress;
			}
			// Setting Checked in code does not raise the Click handlers, so the enabling rules are
			// applied directly here.
			radioButtonGrp1_CheckedChanged();

			// Transfer: at least one type. Both boxes are enabled first, so that the rule of
			// TransferCheckBoxCheckedChanged starts again from the values read.
			bool jpeg = Preferences.GetBool("TransferJPEG", true);
			bool raw = Preferences.GetBool("TransferRAW", false);
			checkBoxTransferJPEG.Enabled = true;
			checkBoxTransferRAW.Enabled = true;
			// This keeps at least one type checked: with both stored values false, JPEG is
			// checked. With JPEG false and RAW true, only RAW is checked.
			checkBoxTransferJPEG.Checked = jpeg || !raw;
			checkBoxTransferRAW.Checked = raw;
			// Called directly because the Checked assignments raise CheckedChanged only when a
			// value changes. Without this call, an unchanged single box would stay enabled after
			// the two lines above.
			TransferCheckBoxCheckedChanged();
			checkBoxCardJPEG.Checked = Preferences.GetBool("CardJPEG", false);
			checkBoxCardRAW.Checked = Preferences.GetBool("CardRAW", false);

			// Save location
			checkBoxSavePC.Checked = Preferences.GetBool("SaveToPC", true);
			// The fallback is Module1.cameraSaveFolder as it stands when the dialog loads.
			textBoxFolderPath.Text = Preferences.Get("SaveFolder", Module1.cameraSaveFolder);

			bool rgb = Preferences.Get("Histogram", "Luminance") == "RGB";
			radioBtnRGBLevel.Checked = rgb;
			radioBtnLuminance.Checked = !rgb;

			String click = Preferences.Get("ClickAction", "Focus");
			radioButtonShoot.Checked = click == "Shoot";
			radioButtonFocusAreaMove.Checked = click == "FocusAreaMove";
			// ClickAction "Shoot" or "FocusAreaMove" selects that button; any other stored value
			// selects Focus.
			radioButtonFocus.Checked = !radioButtonShoot.Checked && !radioButtonFocusAreaMove.Checked;

			// Only "LightGray" selects light grey; anything else, including a missing value, gives
			// dark grey.
			bool light = Preferences.Get("BackgroundColor", "DarkGray") == "LightGray";
			radioButtonLightGray.Checked = light;
			radioButtonDarkGray.Checked = !light;

			foreach (TextBox box in ShortcutBoxes()) {
				box.Text = Preferences.GetShortcut(ShortcutName(box));
				// Clears any red left from an earlier session of this form.
				box.ForeColor = SystemColors.WindowText;
			}
		}

		/// <summary>
		/// Keeps what the controls show, in Preferences and its file, points the camera's saving
		/// at the chosen folder when saving to the PC, and closes.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e) {
			Preferences.Set("USB", checkBoxUSB.Checked);
			Preferences.Set("WiFi", checkBoxWiFi.Checked);
			Preferences.Set("Network", radioButtonIP.Checked ? "IP" : "Local");
			// An address that fails the check is not stored, and the value saved earlier stays in
			// Preferences. The null test covers the case where Load has not created the box.
			if (ipAddressTextBox != null && IPAddressTextBox.IsAddress(ipAddressTextBox.Text)) {
				Preferences.Set("IPAddress", ipAddressTextBox.Text);
			}

			Preferences.Set("TransferJPEG", checkBoxTransferJPEG.Checked);
			Preferences.Set("TransferRAW", checkBoxTransferRAW.Checked);
			Preferences.Set("CardJPEG", checkBoxCardJPEG.Checked);
			Preferences.Set("CardRAW", checkBoxCardRAW.Checked);

			// The folder is trimmed, so a blank entry such as "  " becomes empty and changes
			// neither the stored folder nor Module1.cameraSaveFolder.
			String folder = textBoxFolderPath.Text.Trim();
			Preferences.Set("SaveToPC", checkBoxSavePC.Checked);
			if (folder.Length != 0) {
				Preferences.Set("SaveFolder", folder);
				// The live save folder moves only when saving to the PC is checked; otherwise the
				// folder is only stored.
				if (checkBoxSavePC.Checked) {
					Module1.cameraSaveFolder = folder;
				}
			}

			Preferences.Set("Histogram", radioBtnRGBLevel.Checked ? "RGB" : "Luminance");
			// Shoot takes precedence, then FocusAreaMove, and Focus is stored when neither is
			// selected.
			Preferences.Set("ClickAction", radioButtonShoot.Checked ? "Shoot" : radioButtonFocusAreaMove.Checked ? "FocusAreaMove" : "Focus");
			Preferences.Set("BackgroundColor", radioButtonLightGray.Checked ? "LightGray" : "DarkGray");

			foreach (TextBox box in ShortcutBoxes()) {
				// Each key is written as "Shortcut." plus the box name, for example
				// "Shortcut.ZoomIn". Load reads it back through GetShortcut with the bare name.
				Preferences.Set("Shortcut." + ShortcutName(box), box.Text);
			}

			// Only I/O and access errors are caught. Any other exception leaves this method before
			// DialogResult is set, so the dialog stays open.
			try {
				Preferences.Save();
			} catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException) {
				// The values still hold for this run.
				MessageBox.Show(this, "The preferences could not be written to " + Preferences.FilePath + ":\n" + ex.Message, Text);
			}
			// Tells a ShowDialog caller that the settings were kept, even if writing the file
			// failed above.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Closes without keeping anything: the edits lived only in the controls.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e) {
			// buttonCancel has DialogResult Cancel and is the form's CancelButton, so both this
			// button and Esc end the dialog with Cancel.
			Close();
		}

		/// <summary>
		/// Puts the default labels back in every shortcut box; OK keeps them.
		/// </summary>
		private void buttonResetShortcuts_Click(object sender, System.EventArgs e) {
			foreach (TextBox box in ShortcutBoxes()) {
				// The defaults are looked up by the same name ShortcutName gives. Preferences is
				// unchanged until OK writes these values.
				box.Text = Preferences.DefaultShortcuts[ShortcutName(box)];
				box.ForeColor = SystemColors.WindowText;
			}
		}
	}
}
