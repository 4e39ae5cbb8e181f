/*
 * Settings page for a connected camera, built as eight stacked rows: card formatting, date and
 * time, reset, one camera value chosen from a menu or the wheel, the frame guide, settings backup
 * and restore, the recording folder, and two file name prefixes. updateControls creates the native
 * set-up control on its first call and runs ui_initialize once, which registers ctrlCallBackEvent.
 * Each later callback posts updateControls back to the UI thread, where it reads the camera's
 * values and enables or disables the rows. Button clicks go through ctrlEvent, which does nothing
 * until init is set and then opens a modal dialog or a file dialog. Camera writes run on
 * BackgroundWorker threads, and a polling worker keeps the folder menu current while it is open.
 * The folder and prefix fields hold the last known values, and the Validating handlers put those
 * back into the boxes when an edit is not sent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using Microsoft.Win32;
using System.IO;


namespace tether_dravonor
{
    public unsafe partial class UiSetUp : UserControl
    {
        //コントロールID定義
        const int ID_ui_FormatMemoryCard = 3001;      //メモリーカードをフォーマットする
        /// <summary>
        /// Each id selects one case in ctrlEvent; the val passed with it picks the card slot, the
        /// reset kind or the backup direction.
        /// </summary>
        const int ID_ui_DateTimeDispFormat = 3002;      //日時とエリアを設定する
        const int ID_ui_ResetSetting = 3003;      //設定を初期化する
        const int ID_ui_FrameGuideMode = 3005;      //シーン枠を表示する
        const int ID_ui_BackupSaveFileName = 3006;      //カメラ設定をバックアップ/復元する

        /// <summary>
        /// Set by updateControls right after ui_initialize runs. ctrlEvent ignores every click
        /// while it is false, so no dialog can open before the camera and the callback are set up.
        /// </summary>
        private bool init;
        /// <summary>
        /// Taken from Module1.GlobalCamera in ui_initialize; used for the priority check and for
        /// backup and restore.
        /// </summary>
        private CFFCamera* m_FFCamera;
        /// <summary>
        /// Native set-up control, made by Module1.NewSetUp on the first updateControls and deleted
        /// in ReleaseResources; most handlers check it for null before use.
        /// </summary>
        public FFTCtrlSetUp* FFTCtrl;

        /// <summary>
        /// Each dialog is held only while ctrlEvent shows it modally, so close_childWindow can
        /// reach one that is still open.
        /// </summary>
        FormatMemory m_FormatMemory;
        SetupDateTime m_SetupDateTime;
        ResetMenu m_ResetMenu;
        FinderGrid m_FinderGrid;

        /// <summary>
        /// Created by initializeContextMenuStripEx (on Load or on the first click) and disposed and
        /// nulled by close_childWindow.
        /// </summary>
        private ContextMenuStripEx contextMenuDispMMode;
        private ContextMenuStripEx contextMenuFolderSelect;
        /// <summary>
        /// Set by the polling worker before it posts refillFolderMenu and cleared when that runs,
        /// so at most one refill is queued at a time.
        /// </summary>
        private bool updateMenuFolderSelectProcessing;
        /// <summary>
        /// Folder last picked from the menu; textBox_FolderName_Validating shows it again when an
        /// edit is abandoned.
        /// </summary>
        private String m_OldFolderNumber;
        private String m_OldFolderName;
        /// <summary>
        /// Empty after a typed name was sent with the set button; Validating reads that as "restore
        /// the sent name with no number".
        /// </summary>
        private String m_SetFolderNumber;
        private String m_SetFolderName;
        /// <summary>
        /// Folder menu poller: created in Opened, cancelled in Closing and dropped in Closed.
        /// </summary>
        private BackgroundWorker m_MenuFolderSelectBackgroundWorker;
        /// <summary>
        /// Prefixes last read from the camera by updateControls; the prefix Validating handlers put
        /// these back when an edit is not sent.
        /// </summary>
        private String m_sRGBName;
        private String m_AdobeRGBName;
        /// <summary>
        /// Created on first use by valueText and reused after that.
        /// </summary>
        private ComponentResourceManager valueNames;
        /// <summary>
        /// Signature of the native control callback; an instance is handed to the control as a raw
        /// function pointer.
        /// </summary>
        private unsafe delegate int CtrlCallBackDelegate(int eventType, void* userParam, int lParam1, void* lParam2);
        /// <summary>
        /// Held in a field so the delegate stays reachable for as long as the native side keeps its
        /// function pointer. A delegate that has been garbage-collected would leave that pointer
        /// invalid.
        /// </summary>
        private CtrlCallBackDelegate ctrlCallBack;
        /// <summary>
        /// Static, so every page instance shares it. The lock spans setting
        /// Module1.cameraBackupFile, the save or restore call and the failure check, so one worker
        /// at a time uses the shared path.
        /// </summary>
        private static readonly object backupLock = new object();

        /// <summary>
        /// Designer-made controls: eight row panels placed in rows 0 to 7 of design_LayoutTable,
        /// each holding a label and its buttons or boxes.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel design_LayoutTable;
        private System.Windows.Forms.Panel panel_0;
        private System.Windows.Forms.Label lbl_FormatMemoryCard;
        private System.Windows.Forms.Button buttonSlot1;
        private System.Windows.Forms.Button buttonSlot2;
        private System.Windows.Forms.Panel panel_1;
        private System.Windows.Forms.Panel panel_1_line;
        private System.Windows.Forms.Label lbl_DateTimeDispFormat;
        private System.Windows.Forms.Button buttonDateTime;
        private System.Windows.Forms.Panel panel_2;
        private System.Windows.Forms.Panel panel_2_line;
        private System.Windows.Forms.Label lbl_ResetSetting;
        private System.Windows.Forms.Button buttonMenuReset;
        private System.Windows.Forms.Button buttonSetupReset;
        private System.Windows.Forms.Panel panel_3;
        private System.Windows.Forms.Panel panel_3_line;
        private System.Windows.Forms.Label lbl_DispMMode;
        private System.Windows.Forms.Panel panel_3_frame;
        private System.Windows.Forms.Label lbl_DispMModeValue;
        private System.Windows.Forms.Panel panel_3_base;
        private System.Windows.Forms.PictureBox pictureBoxDispMMode;
        private System.Windows.Forms.Panel panel_4;
        private System.Windows.Forms.Panel panel_4_line;
        private System.Windows.Forms.Label lbl_FrameGuideMode;
        private System.Windows.Forms.Button buttonGuideline;
        private System.Windows.Forms.Panel panel_5;
        private System.Windows.Forms.Panel panel_5_line;
        private System.Windows.Forms.Label lbl_BackupSaveFileName;
        private System.Windows.Forms.Button buttonBackup;
        private System.Windows.Forms.Button buttonRestore;
        private System.Windows.Forms.Panel panel_6;
        private System.Windows.Forms.Panel panel_6_line;
        private System.Windows.Forms.Label lbl_SelectMediaFolder;
        private System.Windows.Forms.Label textBox_FolderNo;
        private System.Windows.Forms.TextBox textBox_FolderName;
        private System.Windows.Forms.PictureBox pictureBoxFolderSelect;
        private System.Windows.Forms.Button button_FolderNameSet;
        private System.Windows.Forms.Panel panel_7;
        private System.Windows.Forms.Panel panel_7_line;
        private System.Windows.Forms.Label lbl_EditFileName;
        private System.Windows.Forms.Label lbl_sRGB;
        private System.Windows.Forms.TextBox textBox_sRGB;
        private System.Windows.Forms.Button button_sRGBSet;
        private System.Windows.Forms.Label lbl_AdobeRGB;
        private System.Windows.Forms.Label lbl_AdobeRGB_;
        private System.Windows.Forms.TextBox textBox_AdobeRGB;
        private System.Windows.Forms.Button button_AdobeRGBSet;

        #region 「Windows フォーム デザイナ」で生成されたコード
        //コンポーネント デザイナでは、これが必要です。
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only clears the state and builds the controls; the camera is not touched until
        /// updateControls runs.
        /// </summary>
        public UiSetUp()
        {
            init = false;

            m_FormatMemory = null;
            m_SetupDateTime = null;
            m_ResetMenu = null;
            m_FinderGrid = null;
    

            contextMenuDispMMode = null;
            contextMenuFolderSelect = null;

            updateMenuFolderSelectProcessing = false;

            m_OldFolderNumber = null;
            m_OldFolderName = null;
            m_SetFolderNumber = null;
            m_SetFolderName = null;
            m_MenuFolderSelectBackgroundWorker = null;


            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        // ユーザー コントロールのクリーンアップ
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On a managed dispose, ReleaseResources frees the components and the native control,
            // and the finally still runs base.Dispose if that throws. On the finalizer path only
            // the base is disposed, and the native control is left alone.
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                } 
                finally 
                {
                    base.Dispose(true);
                }

            }
            else 
            {
                base.Dispose(false);
            }

            return;
        }

        /// <summary>
        /// Disposes the designer container, then deletes the native control if one was made.
        /// </summary>
        void ReleaseResources()
        {
            if (components != null)
            {
                components.Dispose();
            }

            if (FFTCtrl != null)
            {
                Module1.DeleteControl((FFTBase*)FFTCtrl);
            }
        }

        /// <summary>
        /// Builds the rows and takes their sizes, positions and texts from the resources. The
        /// prefix and folder boxes force upper case, which matches what IsValidName accepts. The
        /// three set buttons have CausesValidation off, so moving focus to them does not raise the
        /// boxes' Validating, and Click still reads the typed text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiSetUp));
            this.design_LayoutTable = new System.Windows.Forms.TableLayoutPanel();
            this.panel_0 = new System.Windows.Forms.Panel();
            this.lbl_FormatMemoryCard = new System.Windows.Forms.Label();
            this.buttonSlot1 = new System.Windows.Forms.Button();
            this.buttonSlot2 = new System.Windows.Forms.Button();
            this.panel_1 = new System.Windows.Forms.Panel();
            this.panel_1_line = new System.Windows.Forms.Panel();
            this.lbl_DateTimeDispFormat = new System.Windows.Forms.Label();
            this.buttonDateTime = new System.Windows.Forms.Button();
            this.panel_2 = new System.Windows.Forms.Panel();
            this.panel_2_line = new System.Windows.Forms.Panel();
            this.lbl_ResetSetting = new System.Windows.Forms.Label();
            this.buttonMenuReset = new System.Windows.Forms.Button();
            this.buttonSetupReset = new System.Windows.Forms.Button();
            this.panel_3 = new System.Windows.Forms.Panel();
            this.panel_3_line = new System.Windows.Forms.Panel();
            this.lbl_DispMMode = new System.Windows.Forms.Label();
            this.panel_3_frame = new System.Windows.Forms.Panel();
            this.lbl_DispMModeValue = new System.Windows.Forms.Label();
            this.panel_3_base = new System.Windows.Forms.Panel();
            this.pictureBoxDispMMode = new System.Windows.Forms.PictureBox();
            this.panel_4 = new System.Windows.Forms.Panel();
            this.panel_4_line = new System.Windows.Forms.Panel();
            this.lbl_FrameGuideMode = new System.Windows.Forms.Label();
            this.buttonGuideline = new System.Windows.Forms.Button();
            this.panel_5 = new System.Windows.Forms.Panel();
            this.panel_5_line = new System.Windows.Forms.Panel();
            this.lbl_BackupSaveFileName = new System.Windows.Forms.Label();
            this.buttonBackup = new System.Windows.Forms.Button();
            this.buttonRestore = new System.Windows.Forms.Button();
            this.panel_6 = new System.Windows.Forms.Panel();
            this.panel_6_line = new System.Windows.Forms.Panel();
            this.lbl_SelectMediaFolder = new System.Windows.Forms.Label();
            this.textBox_FolderNo = new System.Windows.Forms.Label();
            this.textBox_FolderName = new System.Windows.Forms.TextBox();
            this.pictureBoxFolderSelect = new System.Windows.Forms.PictureBox();
            this.button_FolderNameSet = new System.Windows.Forms.Button();
            this.panel_7 = new System.Windows.Forms.Panel();
            this.panel_7_line = new System.Windows.Forms.Panel();
            this.lbl_EditFileName = new System.Windows.Forms.Label();
            this.lbl_sRGB = new System.Windows.Forms.Label();
            this.textBox_sRGB = new System.Windows.Forms.TextBox();
            this.button_sRGBSet = new System.Windows.Forms.Button();
            this.lbl_AdobeRGB = new System.Windows.Forms.Label();
            this.lbl_AdobeRGB_ = new System.Windows.Forms.Label();
            this.textBox_AdobeRGB = new System.Windows.Forms.TextBox();
            this.button_AdobeRGBSet = new System.Windows.Forms.Button();
            this.design_LayoutTable.SuspendLayout();
            this.panel_0.SuspendLayout();
            this.panel_1.SuspendLayout();
            this.panel_2.SuspendLayout();
            this.panel_3.SuspendLayout();
            this.panel_3_frame.SuspendLayout();
            this.panel_3_base.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDispMMode)).BeginInit();
            this.panel_4.SuspendLayout();
            this.panel_5.SuspendLayout();
            this.panel_6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFolderSelect)).BeginInit();
            this.panel_7.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.design_LayoutTable, "design_LayoutTable");
            this.design_LayoutTable.BackColor = System.Drawing.Color.Transparent;
            this.design_LayoutTable.Controls.Add(this.panel_0, 0, 0);
            this.design_LayoutTable.Controls.Add(this.panel_1, 0, 1);
            this.design_LayoutTable.Controls.Add(this.panel_2, 0, 2);
            this.design_LayoutTable.Controls.Add(this.panel_3, 0, 3);
            this.design_LayoutTable.Controls.Add(this.panel_4, 0, 4);
            this.design_LayoutTable.Controls.Add(this.panel_5, 0, 5);
            this.design_LayoutTable.Controls.Add(this.panel_6, 0, 6);
            this.design_LayoutTable.Controls.Add(this.panel_7, 0, 7);
            this.design_LayoutTable.Name = "design_LayoutTable";

            resources.ApplyResources(this.panel_0, "panel_0");
            this.panel_0.BackColor = System.Drawing.Color.Transparent;
            this.panel_0.Controls.Add(this.lbl_FormatMemoryCard);
            this.panel_0.Controls.Add(this.buttonSlot1);
            this.panel_0.Controls.Add(this.buttonSlot2);
            this.panel_0.Name = "panel_0";

            this.lbl_FormatMemoryCard.AutoEllipsis = true;
            this.lbl_FormatMemoryCard.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.lbl_FormatMemoryCard, "lbl_FormatMemoryCard");
            this.lbl_FormatMemoryCard.Name = "lbl_FormatMemoryCard";

            this.buttonSlot1.AutoEllipsis = true;
            this.buttonSlot1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.buttonSlot1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.buttonSlot1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonSlot1, "buttonSlot1");
            this.buttonSlot1.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.buttonSlot1.Name = "buttonSlot1";
            this.buttonSlot1.Click += new System.EventHandler(this.buttonSlot1_Click);

            this.buttonSlot2.AutoEllipsis = true;
            this.buttonSlot2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.buttonSlot2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.buttonSlot2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonSlot2, "buttonSlot2");
            this.buttonSlot2.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.buttonSlot2.Name = "buttonSlot2";
            this.buttonSlot2.Click += new System.EventHandler(this.buttonSlot2_Click);

            resources.ApplyResources(this.panel_1, "panel_1");
            this.panel_1.Controls.Add(this.panel_1_line);
            this.panel_1.Controls.Add(this.lbl_DateTimeDispFormat);
            this.panel_1.Controls.Add(this.buttonDateTime);
            this.panel_1.Name = "panel_1";

            this.panel_1_line.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.panel_1_line, "panel_1_line");
            this.panel_1_line.Name = "panel_1_line";

            this.lbl_DateTimeDispFormat.AutoEllipsis = true;
            this.lbl_DateTimeDispFormat.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.lbl_DateTimeDispFormat, "lbl_DateTimeDispFormat");
            this.lbl_DateTimeDispFormat.Name = "lbl_DateTimeDispFormat";

            this.buttonDateTime.AutoEllipsis = true;
            this.buttonDateTime.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.buttonDateTime.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.buttonDateTime.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonDateTime, "buttonDateTime");
            this.buttonDateTime.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.buttonDateTime.Name = "buttonDateTime";
            this.buttonDateTime.Click += new System.EventHandler(this.buttonDateTime_Click);

            resources.ApplyResources(this.panel_2, "panel_2");
            this.panel_2.Controls.Add(this.panel_2_line);
            this.panel_2.Controls.Add(this.lbl_ResetSetting);
            this.panel_2.Controls.Add(this.buttonMenuReset);
            this.panel_2.Controls.Add(this.buttonSetupReset);
            this.panel_2.Name = "panel_2";

            this.panel_2_line.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.panel_2_line, "panel_2_line");
            this.panel_2_line.Name = "panel_2_line";

            this.lbl_ResetSetting.AutoEllipsis = true;
            this.lbl_ResetSetting.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.lbl_ResetSetting, "lbl_ResetSetting");
            this.lbl_ResetSetting.Name = "lbl_ResetSetting";

            this.buttonMenuReset.AutoEllipsis = true;
            this.buttonMenuReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.buttonMenuReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.buttonMenuReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonMenuReset, "buttonMenuReset");
            this.buttonMenuReset.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.buttonMenuReset.Name = "buttonMenuReset";
            this.buttonMenuReset.Click += new System.EventHandler(this.buttonMenuReset_Click);

            this.buttonSetupReset.AutoEllipsis = true;
            this.buttonSetupReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.buttonSetupReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.buttonSetupReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonSetupReset, "buttonSetupReset");
            this.buttonSetupReset.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.buttonSetupReset.Name = "buttonSetupReset";
            this.buttonSetupReset.Click += new System.EventHandler(this.buttonSetupReset_Click);

            resources.ApplyResources(this.panel_3, "panel_3");
            this.panel_3.Controls.Add(this.panel_3_line);
            this.panel_3.Controls.Add(this.lbl_DispMMode);
            this.panel_3.Controls.Add(this.panel_3_frame);
            this.panel_3.Name = "panel_3";

            this.panel_3_line.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.panel_3_line, "panel_3_line");
            this.panel_3_line.Name = "panel_3_line";

            this.lbl_DispMMode.AutoEllipsis = true;
            this.lbl_DispMMode.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.lbl_DispMMode, "lbl_DispMMode");
            this.lbl_DispMMode.Name = "lbl_DispMMode";

            resources.ApplyResources(this.panel_3_frame, "panel_3_frame");
            this.panel_3_frame.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.panel_3_frame.Controls.Add(this.lbl_DispMModeValue);
            this.panel_3_frame.Controls.Add(this.panel_3_base);
            this.panel_3_frame.Name = "panel_3_frame";

            this.lbl_DispMModeValue.AutoEllipsis = true;
            this.lbl_DispMModeValue.BackColor = System.Drawing.Color.DimGray;
            this.lbl_DispMModeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_DispMModeValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_DispMModeValue.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.lbl_DispMModeValue, "lbl_DispMModeValue");
            this.lbl_DispMModeValue.Name = "lbl_DispMModeValue";
            this.lbl_DispMModeValue.UseMnemonic = false;
            this.lbl_DispMModeValue.Click += new System.EventHandler(this.DispMMode_Click);
            this.lbl_DispMModeValue.MouseEnter += new System.EventHandler(this.lbl_DispMModeValue_MouseEnter);
            this.lbl_DispMModeValue.MouseLeave += new System.EventHandler(this.lbl_DispMModeValue_MouseLeave);

            resources.ApplyResources(this.panel_3_base, "panel_3_base");
            this.panel_3_base.BackColor = System.Drawing.Color.DimGray;
            this.panel_3_base.Controls.Add(this.pictureBoxDispMMode);
            this.panel_3_base.Name = "panel_3_base";

            resources.ApplyResources(this.pictureBoxDispMMode, "pictureBoxDispMMode");
            this.pictureBoxDispMMode.Name = "pictureBoxDispMMode";
            this.pictureBoxDispMMode.TabStop = false;
            this.pictureBoxDispMMode.Click += new System.EventHandler(this.DispMMode_Click);
            this.pictureBoxDispMMode.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.DispMMode_MouseWheel);

            resources.ApplyResources(this.panel_4, "panel_4");
            this.panel_4.Controls.Add(this.panel_4_line);
            this.panel_4.Controls.Add(this.lbl_FrameGuideMode);
            this.panel_4.Controls.Add(this.buttonGuideline);
            this.panel_4.Name = "panel_4";

            this.panel_4_line.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.panel_4_line, "panel_4_line");
            this.panel_4_line.Name = "panel_4_line";

            this.lbl_FrameGuideMode.AutoEllipsis = true;
            this.lbl_FrameGuideMode.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.lbl_FrameGuideMode, "lbl_FrameGuideMode");
            this.lbl_FrameGuideMode.Name = "lbl_FrameGuideMode";

            this.buttonGuideline.AutoEllipsis = true;
            this.buttonGuideline.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.buttonGuideline.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.buttonGuideline.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonGuideline, "buttonGuideline");
            this.buttonGuideline.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.buttonGuideline.Name = "buttonGuideline";
            this.buttonGuideline.Click += new System.EventHandler(this.buttonGuideline_Click);

            resources.ApplyResources(this.panel_5, "panel_5");
            this.panel_5.Controls.Add(this.panel_5_line);
            this.panel_5.Controls.Add(this.lbl_BackupSaveFileName);
            this.panel_5.Controls.Add(this.buttonBackup);
            this.panel_5.Controls.Add(this.buttonRestore);
            this.panel_5.Name = "panel_5";

            this.panel_5_line.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.panel_5_line, "panel_5_line");
            this.panel_5_line.Name = "panel_5_line";

            this.lbl_BackupSaveFileName.AutoEllipsis = true;
            this.lbl_BackupSaveFileName.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.lbl_BackupSaveFileName, "lbl_BackupSaveFileName");
            this.lbl_BackupSaveFileName.Name = "lbl_BackupSaveFileName";

            this.buttonBackup.AutoEllipsis = true;
            this.buttonBackup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.buttonBackup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.buttonBackup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonBackup, "buttonBackup");
            this.buttonBackup.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.buttonBackup.Name = "buttonBackup";
            this.buttonBackup.Click += new System.EventHandler(this.buttonBackup_Click);

            this.buttonRestore.AutoEllipsis = true;
            this.buttonRestore.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.buttonRestore.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.buttonRestore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonRestore, "buttonRestore");
            this.buttonRestore.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);

            resources.ApplyResources(this.panel_6, "panel_6");
            this.panel_6.Controls.Add(this.panel_6_line);
            this.panel_6.Controls.Add(this.lbl_SelectMediaFolder);
            this.panel_6.Controls.Add(this.textBox_FolderNo);
            this.panel_6.Controls.Add(this.textBox_FolderName);
            this.panel_6.Controls.Add(this.pictureBoxFolderSelect);
            this.panel_6.Controls.Add(this.button_FolderNameSet);
            this.panel_6.Name = "panel_6";

            this.panel_6_line.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.panel_6_line, "panel_6_line");
            this.panel_6_line.Name = "panel_6_line";

            this.lbl_SelectMediaFolder.AutoEllipsis = true;
            this.lbl_SelectMediaFolder.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.lbl_SelectMediaFolder, "lbl_SelectMediaFolder");
            this.lbl_SelectMediaFolder.Name = "lbl_SelectMediaFolder";

            this.textBox_FolderNo.BackColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.textBox_FolderNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_FolderNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBox_FolderNo.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.textBox_FolderNo, "textBox_FolderNo");
            this.textBox_FolderNo.Name = "textBox_FolderNo";

            this.textBox_FolderName.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.textBox_FolderName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_FolderName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_FolderName.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.textBox_FolderName, "textBox_FolderName");
            this.textBox_FolderName.Name = "textBox_FolderName";
            this.textBox_FolderName.TextChanged += new System.EventHandler(this.textBox_FolderName_TextChanged);
            this.textBox_FolderName.Enter += new System.EventHandler(this.textBox_FolderName_Enter);
            this.textBox_FolderName.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FolderName_Validating);

            resources.ApplyResources(this.pictureBoxFolderSelect, "pictureBoxFolderSelect");
            this.pictureBoxFolderSelect.Name = "pictureBoxFolderSelect";
            this.pictureBoxFolderSelect.TabStop = false;
            this.pictureBoxFolderSelect.Click += new System.EventHandler(this.pictureBoxFolderSelect_Click);
            this.pictureBoxFolderSelect.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pictureBoxFolderSelect_MouseWheel);

            this.button_FolderNameSet.AutoEllipsis = true;
            this.button_FolderNameSet.CausesValidation = false;
            this.button_FolderNameSet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.button_FolderNameSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.button_FolderNameSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.button_FolderNameSet, "button_FolderNameSet");
            this.button_FolderNameSet.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.button_FolderNameSet.Name = "button_FolderNameSet";
            this.button_FolderNameSet.Click += new System.EventHandler(this.button_FolderNameSet_Click);

            resources.ApplyResources(this.panel_7, "panel_7");
            this.panel_7.Controls.Add(this.panel_7_line);
            this.panel_7.Controls.Add(this.lbl_EditFileName);
            this.panel_7.Controls.Add(this.lbl_sRGB);
            this.panel_7.Controls.Add(this.textBox_sRGB);
            this.panel_7.Controls.Add(this.button_sRGBSet);
            this.panel_7.Controls.Add(this.lbl_AdobeRGB);
            this.panel_7.Controls.Add(this.lbl_AdobeRGB_);
            this.panel_7.Controls.Add(this.textBox_AdobeRGB);
            this.panel_7.Controls.Add(this.button_AdobeRGBSet);
            this.panel_7.Name = "panel_7";

            this.panel_7_line.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.panel_7_line, "panel_7_line");
            this.panel_7_line.Name = "panel_7_line";

            this.lbl_EditFileName.AutoEllipsis = true;
            this.lbl_EditFileName.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.lbl_EditFileName, "lbl_EditFileName");
            this.lbl_EditFileName.Name = "lbl_EditFileName";

            resources.ApplyResources(this.lbl_sRGB, "lbl_sRGB");
            this.lbl_sRGB.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.lbl_sRGB.Name = "lbl_sRGB";

            this.textBox_sRGB.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.textBox_sRGB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_sRGB.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_sRGB.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.textBox_sRGB, "textBox_sRGB");
            this.textBox_sRGB.Name = "textBox_sRGB";
            this.textBox_sRGB.TextChanged += new System.EventHandler(this.textBox_sRGB_TextChanged);
            this.textBox_sRGB.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_sRGB_Validating);

            this.button_sRGBSet.AutoEllipsis = true;
            this.button_sRGBSet.CausesValidation = false;
            this.button_sRGBSet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.button_sRGBSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.button_sRGBSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.button_sRGBSet, "button_sRGBSet");
            this.button_sRGBSet.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.button_sRGBSet.Name = "button_sRGBSet";
            this.button_sRGBSet.Click += new System.EventHandler(this.button_sRGBSet_Click);

            resources.ApplyResources(this.lbl_AdobeRGB, "lbl_AdobeRGB");
            this.lbl_AdobeRGB.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.lbl_AdobeRGB.Name = "lbl_AdobeRGB";

            resources.ApplyResources(this.lbl_AdobeRGB_, "lbl_AdobeRGB_");
            this.lbl_AdobeRGB_.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.lbl_AdobeRGB_.Name = "lbl_AdobeRGB_";

            this.textBox_AdobeRGB.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.textBox_AdobeRGB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_AdobeRGB.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_AdobeRGB.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.textBox_AdobeRGB, "textBox_AdobeRGB");
            this.textBox_AdobeRGB.Name = "textBox_AdobeRGB";
            this.textBox_AdobeRGB.TextChanged += new System.EventHandler(this.textBox_AdobeRGB_TextChanged);
            this.textBox_AdobeRGB.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_AdobeRGB_Validating);

            this.button_AdobeRGBSet.AutoEllipsis = true;
            this.button_AdobeRGBSet.CausesValidation = false;
            this.button_AdobeRGBSet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.button_AdobeRGBSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.button_AdobeRGBSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.button_AdobeRGBSet, "button_AdobeRGBSet");
            this.button_AdobeRGBSet.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.button_AdobeRGBSet.Name = "button_AdobeRGBSet";
            this.button_AdobeRGBSet.Click += new System.EventHandler(this.button_AdobeRGBSet_Click);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.design_LayoutTable);
            this.Name = "UiSetUp";
            this.Tag = "UiSetUpTitle";
            this.Load += new System.EventHandler(this.UiSetUp_Load);
            this.design_LayoutTable.ResumeLayout(false);
            this.design_LayoutTable.PerformLayout();
            this.panel_0.ResumeLayout(false);
            this.panel_1.ResumeLayout(false);
            this.panel_2.ResumeLayout(false);
            this.panel_3.ResumeLayout(false);
            this.panel_3.PerformLayout();
            this.panel_3_frame.ResumeLayout(false);
            this.panel_3_frame.PerformLayout();
            this.panel_3_base.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDispMMode)).EndInit();
            this.panel_4.ResumeLayout(false);
            this.panel_5.ResumeLayout(false);
            this.panel_6.ResumeLayout(false);
            this.panel_6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFolderSelect)).EndInit();
            this.panel_7.ResumeLayout(false);
            this.panel_7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        /// <summary>
        /// True when the shared control camera reports a timelapse, a bracket or a movie in
        /// progress. Each query counts only when it returns 1; any other value is taken as not
        /// shooting.
        /// </summary>
        bool IsShooting()
        {
            bool ret = false;
            uint timelapse = Module1.IsShootingTimelapse(Module1.SharedCtrlCamera());
            uint bracket = Module1.IsShootingBracket(Module1.SharedCtrlCamera());
            uint movie = Module1.IsRecordingMovie(Module1.SharedCtrlCamera());

            if ((1 == timelapse) || 
                (1 == bracket) || 
                (1 == movie)
                )
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Run once, from updateControls, after FFTCtrl exists. It takes the global camera, empties
        /// the folder state, clears and disables every row, and registers the callback. The
        /// callback registration uses FFTCtrl, so this must not run before the control is made.
        /// </summary>
        void ui_initialize ()
        {
            m_FFCamera = Module1.GlobalCamera();

            //フォルダ番号とフォルダ名
            m_OldFolderNumber = "";
            m_OldFolderName = "";
            m_SetFolderNumber = "";
            m_SetFolderName = "";

            ui_reset();
            setCtrlCallBackFunc();  //線の無い薄い四角ボタンにコールバックを登録
        }

        /// <summary>
        /// Disables every row, labels included. Used by ui_reset and by updateControls while the
        /// camera has priority or is shooting.
        /// </summary>
        void ui_disable ()
        {
            lbl_FormatMemoryCard.Enabled = false;
            buttonSlot1.Enabled = false;
            buttonSlot2.Enabled = false;

            lbl_DateTimeDispFormat.Enabled = false;
            buttonDateTime.Enabled = false;

            lbl_ResetSetting.Enabled = false;
            buttonMenuReset.Enabled = false;
            buttonSetupReset.Enabled = false;

            lbl_DispMMode.Enabled = false;
            lbl_DispMModeValue.Enabled = false;
            pictureBoxDispMMode.Enabled = false;

            lbl_FrameGuideMode.Enabled = false;
            buttonGuideline.Enabled = false;

            lbl_BackupSaveFileName.Enabled = false;
            buttonBackup.Enabled = false;
            buttonRestore.Enabled = false;

            lbl_SelectMediaFolder.Enabled = false;
            textBox_FolderNo.Enabled = false;
            textBox_FolderName.Enabled = false;
            pictureBoxFolderSelect.Enabled = false;
            button_FolderNameSet.Enabled = false;

            lbl_EditFileName.Enabled = false;
            lbl_sRGB.Enabled = false;
            textBox_sRGB.Enabled = false;
            button_sRGBSet.Enabled = false;

            lbl_AdobeRGB.Enabled = false;
            lbl_AdobeRGB_.Enabled = false;
            textBox_AdobeRGB.Enabled = false;
            button_AdobeRGBSet.Enabled = false;
        }

        /// <summary>
        /// Teardown for callers outside the page. It closes and disposes any dialog ctrlEvent still
        /// has open, hides and disposes both menus, and empties the boxes and folder fields. The
        /// menus are nulled, so the next click or Load calls initializeContextMenuStripEx to create
        /// them again.
        /// </summary>
        internal void close_childWindow()
        {
            if (m_FormatMemory != null)
            {
                m_FormatMemory.Close();
                m_FormatMemory.Dispose();
                m_FormatMemory = null;
            }


            if (m_SetupDateTime != null)
            {
                m_SetupDateTime.Close();
                m_SetupDateTime.Dispose();
                m_SetupDateTime = null;
            }


            if (m_ResetMenu != null)
            {
                m_ResetMenu.Close();
                m_ResetMenu.Dispose();
                m_ResetMenu = null;
            }

            if (m_FinderGrid != null)
            {
                m_FinderGrid.Close();
                m_FinderGrid.Dispose();
                m_FinderGrid = null;
            }

            if (contextMenuDispMMode != null)
            {
                if (contextMenuDispMMode.Visible == true)
                {
                    contextMenuDispMMode.Hide();
                }

                contextMenuDispMMode.Close();
                contextMenuDispMMode.Dispose();

                contextMenuDispMMode = null;
            }

            if (contextMenuFolderSelect != null)
            {
                if (contextMenuFolderSelect.Visible == true)
                {
                    contextMenuFolderSelect.Hide();
                }

                contextMenuFolderSelect.Close();
                contextMenuFolderSelect.Dispose();

                contextMenuFolderSelect = null;
            }

            textBox_FolderNo.Text = "";
            textBox_FolderName.Text = "";
            textBox_sRGB.Text = "";
            textBox_AdobeRGB.Text = "";

            m_OldFolderNumber = "";
            m_OldFolderName = "";
            m_SetFolderNumber = "";
            m_SetFolderName = "";
        }

        #region NotifyCtrlPropertyChanged

        void combo_Changed(Object s, EventArgs e)
        {
            ComboBox cb = (ComboBox)s;

            // The control's id comes from Module1.ControlTagId and the selected index is passed on as the
            // value; an index of -1 (no selection) goes through unchanged.
            int id = Module1.ControlTagId(cb);
            double val = (double)(cb.SelectedIndex);

            ctrlEvent(id, (int)val);
        }

        #endregion


        /// <summary>
        /// The second argument is the slot number handed to the format dialog; slot 2's button is
        /// enabled only on a body with at least two slots.
        /// </summary>
        void buttonSlot1_Click(Object sender, EventArgs e)
        {
            ctrlEvent(ID_ui_FormatMemoryCard, 1);
        }

        void buttonSlot2_Click(Object sender, EventArgs e)
        {
            ctrlEvent(ID_ui_FormatMemoryCard, 2);
        }

        void buttonDateTime_Click(Object sender, EventArgs e)
        {
            ctrlEvent(ID_ui_DateTimeDispFormat, 0);
        }

        /// <summary>
        /// 1 and 2 pick the reset kind for the ResetMenu dialog; after kind 2, ctrlEvent also
        /// clears the folder state.
        /// </summary>
        void buttonMenuReset_Click(Object sender, EventArgs e)
        {
            ctrlEvent(ID_ui_ResetSetting, 1);
        }

        void buttonSetupReset_Click(Object sender, EventArgs e)
        {
            ctrlEvent(ID_ui_ResetSetting, 2);
        }

        /// <summary>
        /// Opens the value menu at the cursor, and its Opening handler fills it. Focus then goes to
        /// the picture box, whose MouseWheel handler steps the value.
        /// </summary>
        void DispMMode_Click(object sender, EventArgs e)
        {
            if (contextMenuDispMMode == null)
            {
                initializeContextMenuStripEx();
            }
            Cursor Cur = Cursor;
            Point mousePos = new Point();
            mousePos = Cursor.Position;
            contextMenuDispMMode.Show(mousePos);

            this.pictureBoxDispMMode.Focus();
        }

        /// <summary>
        /// The hover colour changes only while the label is enabled, so a disabled row keeps its
        /// normal look.
        /// </summary>
        void lbl_DispMModeValue_MouseEnter(object sender, EventArgs e)
        {
            if (lbl_DispMModeValue.Enabled == true)
            {
                lbl_DispMModeValue.BackColor = Color.Gray;
            }
        }

        void lbl_DispMModeValue_MouseLeave(object sender, EventArgs e)
        {
            if (lbl_DispMModeValue.Enabled == true)
            {
                lbl_DispMModeValue.BackColor = Color.DimGray;
            }
        }

        /// <summary>
        /// Runs on a worker thread. Argument is a boxed int (a menu item's Tag or a wheel step), so
        /// it is unboxed as int before the uint cast, because unboxing must match the boxed type.
        /// </summary>
        private void backgroundDispMMode(object sender, DoWorkEventArgs e)
        {
            Module1.SetupCtrl_SetDispMMode(FFTCtrl, (uint)(int)e.Argument);
        }

        /// <summary>
        /// The item's Tag holds the allowed value, and it is sent off the UI thread. The label is
        /// not changed here; it shows the camera's value the next time updateControls runs.
        /// </summary>
        private void contextMenuDispMModeItem_Click(object sender, EventArgs e)
        {
            ToolStripItem mi = (ToolStripItem)sender;

            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(backgroundDispMMode);
            bgWorker.RunWorkerAsync(mi.Tag);
        }

        void buttonGuideline_Click(Object sender, EventArgs e)
        {
            ctrlEvent(ID_ui_FrameGuideMode, 0);
        }

        /// <summary>
        /// 2 saves the settings and 1 restores them; ctrlEvent maps these to saveBackupFile and
        /// restoreBackupFile.
        /// </summary>
        void buttonBackup_Click(Object sender, EventArgs e)
        {
            ctrlEvent(ID_ui_BackupSaveFileName, 2);
        }

        void buttonRestore_Click(Object sender, EventArgs e)
        {
            ctrlEvent(ID_ui_BackupSaveFileName, 1);
        }

        /// <summary>
        /// Typing a new name means a new folder, so the shown number is cleared while the name is
        /// edited.
        /// </summary>
        void textBox_FolderName_Enter(object sender, EventArgs e)
        {
            textBox_FolderNo.Text = "";
        }

        /// <summary>
        /// Runs when focus leaves the name box for anything but the set button. If the last action
        /// sent a typed name (set number empty), the box shows that name again with no number;
        /// otherwise it shows the folder last picked from the menu. Example: pick 101/ABCDE, type
        /// XYZ and click elsewhere, and the boxes return to 101 and ABCDE.
        /// </summary>
        void textBox_FolderName_Validating(object sender, CancelEventArgs e)
        {
            if (button_FolderNameSet.ContainsFocus == false)
            {
                if (m_SetFolderNumber.Equals("") == true)
                {
                    textBox_FolderNo.Text = m_SetFolderNumber;
                    textBox_FolderName.Text = m_SetFolderName;
                }
                else
                {
                    textBox_FolderNo.Text = m_OldFolderNumber;
                    textBox_FolderName.Text = m_OldFolderName;
                }
            }
        }

        /// <summary>
        /// Empties the set number first, so Validating restores the typed name rather than an
        /// earlier menu pick. The name is sent on a worker thread, and the number box is emptied
        /// when the worker finishes.
        /// </summary>
        void button_FolderNameSet_Click(object sender, EventArgs e)
        {
            m_SetFolderNumber = "";     //必ずからにする
            m_SetFolderName = textBox_FolderName.Text;

            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(backgroundFolderNameSet);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundFolderNameSet_Complete);
            bgWorker.RunWorkerAsync(textBox_FolderName.Text);
        }

        /// <summary>
        /// Runs on the UI thread once the folder creation call has returned.
        /// </summary>
        void backgroundFolderNameSet_Complete(object sender,RunWorkerCompletedEventArgs e)
        {
            textBox_FolderNo.Text = "";
        }

        /// <summary>
        /// Same pattern as DispMMode_Click: the folder menu is filled by its Opening handler and
        /// shown at the cursor.
        /// </summary>
        void pictureBoxFolderSelect_Click(object sender, EventArgs e)
        {
            if (contextMenuFolderSelect == null)
            {
                initializeContextMenuStripEx();
            }

            Cursor Cur = Cursor;
            Point mousePos = new Point();
            mousePos = Cursor.Position;
            contextMenuFolderSelect.Show(mousePos);

            this.pictureBoxFolderSelect.Focus();
        }

        /// <summary>
        /// Splits a wheel delta into a direction and a size. A positive delta means up and is kept
        /// as it is; zero or a negative delta means down and is negated. Example: -120 gives false
        /// and 120, and 0 gives false and 0, which the callers treat as no step.
        /// </summary>
        void calculationMouseWheelAction(ref int val, ref bool direction)
        {
            if (val > 0)
            {
                direction = true;
            }
            else
            {
                direction = false;
                val = -val;
            }
        }

        /// <summary>
        /// Creates whichever of the two menus is missing, so it can be called again after
        /// close_childWindow. The folder menu uses a monospace font at the current size, so the
        /// zero-padded numbers and names line up.
        /// </summary>
        void initializeContextMenuStripEx()
        {
            if (contextMenuDispMMode == null)
            {
                contextMenuDispMMode = new ContextMenuStripEx();
                contextMenuDispMMode.Name = "contextMenuDispMMode";
                contextMenuDispMMode.Opening += new CancelEventHandler(contextMenuDispMMode_Opening);
                contextMenuDispMMode.MouseWheel += new MouseEventHandler(contextMenuDispMMode.MouseWheelEx);
                lbl_DispMModeValue.ContextMenuStrip = contextMenuDispMMode;
            }

            if (contextMenuFolderSelect == null)
            {
                contextMenuFolderSelect = new ContextMenuStripEx();
                contextMenuFolderSelect.Name = "contextMenuFolderSelect";
                contextMenuFolderSelect.Opening += new CancelEventHandler(contextMenuFolderSelect_Opening);
                contextMenuFolderSelect.Opened += new EventHandler(contextMenuFolderSelect_Opened);
                contextMenuFolderSelect.Closing += new ToolStripDropDownClosingEventHandler(contextMenuFolderSelect_Closing);
                contextMenuFolderSelect.Closed += new ToolStripDropDownClosedEventHandler(contextMenuFolderSelect_Closed);
                contextMenuFolderSelect.MouseWheel += new MouseEventHandler(contextMenuFolderSelect.MouseWheelEx);
                pictureBoxFolderSelect.ContextMenuStrip = contextMenuFolderSelect;
                contextMenuFolderSelect.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, contextMenuFolderSelect.Font.Size);
            }
        }

        /// <summary>
        /// Starts the poller that refills the menu while it stays open; cancellation is enabled so
        /// Closing can stop it.
        /// </summary>
        void contextMenuFolderSelect_Opened(object sender, EventArgs e)
        {

            m_MenuFolderSelectBackgroundWorker = new BackgroundWorker();
            m_MenuFolderSelectBackgroundWorker.WorkerSupportsCancellation = true;
            m_MenuFolderSelectBackgroundWorker.DoWork += new DoWorkEventHandler(backgroundMenuFolderSelect);
            m_MenuFolderSelectBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Sets CancellationPending only; the poller notices it after its current 200 ms sleep.
        /// </summary>
        void contextMenuFolderSelect_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            m_MenuFolderSelectBackgroundWorker.CancelAsync();
        }

        /// <summary>
        /// After the menu closes, the camera is asked again for its live view settings whatever the
        /// mode.
        /// </summary>
        void contextMenuFolderSelect_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            m_MenuFolderSelectBackgroundWorker = null;

            //Modeに関わらずカメラ側の設定を再リクエスト
            Module1.SetupCtrl_RestoreLiveview(FFTCtrl);
        }

        /// <summary>
        /// Shows the picked folder at once and stores it as both the old and the set folder, so
        /// Validating brings this folder back. The camera is told on a worker thread. The wheel
        /// handler also calls this with a bare item whose Tag holds the folder. Example: folder
        /// number 7 shows as "007".
        /// </summary>
        void contextMenuFolderSelect_Click(object sender, EventArgs e)
        {

            objFolderName otemp = (objFolderName)((ToolStripItem)sender).Tag;
            int CustomTag = (int)otemp.m_lFolderNumber;

            textBox_FolderNo.Text = CustomTag.ToString("D3");
            textBox_FolderName.Text = otemp.m_sFolderName;
            m_OldFolderNumber = textBox_FolderNo.Text;
            m_OldFolderName = textBox_FolderName.Text;
            m_SetFolderNumber = textBox_FolderNo.Text;
            m_SetFolderName = textBox_FolderName.Text;

            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(backgroundFolderSelect);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundFolderSelect_Complete);
            bgWorker.RunWorkerAsync(otemp);
        }



        void backgroundFolderSelect_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            return;
        }


        /// <summary>
        /// Sends the box text as file name 1. The button is enabled only while the text is a valid
        /// 4-character name.
        /// </summary>
        void button_sRGBSet_Click(object sender, EventArgs e)
        {
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(background_sRGBSet);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_sRGBSet_Complete);
            bgWorker.RunWorkerAsync(textBox_sRGB.Text);
        }


        void background_sRGBSet_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Sends the box text as file name 2. The button is enabled only while the text is a valid
        /// 3-character name.
        /// </summary>
        void button_AdobeRGBSet_Click(object sender, EventArgs e)
        {
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(background_AdobeRGBSet);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_AdobeRGBSet_Complete);
            bgWorker.RunWorkerAsync(textBox_AdobeRGB.Text);
        }

        void background_AdobeRGBSet_Complete(Object sender,RunWorkerCompletedEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Creates the menus on Load so that the label and the picture box already have them
        /// attached for right-clicks.
        /// </summary>
        void UiSetUp_Load(object sender, EventArgs e)
        {
            initializeContextMenuStripEx();
        }



        /// <summary>
        /// Single entry point for the row buttons; each case runs on the UI thread and blocks in
        /// its modal dialog until the user closes it.
        /// </summary>
        void ctrlEvent(int id, int val)
        {
            if (!init)
            {
                return;
            }

            FFTCtrlSetUp* pCtrl = FFTCtrl;

            switch (id)
            {
                // フォーマット
                case ID_ui_FormatMemoryCard:
                    // Each dialog is shown modally and is disposed and nulled as soon as it
                    // closes, so close_childWindow only finds a dialog while one is still open.
                    // A disconnect that tears the panel down closes the dialog through it, and
                    // then nothing of the panel is touched after the dialog returns.
                    m_FormatMemory = new FormatMemory();
                    m_FormatMemory.SetCtrl((FFTBase*)pCtrl, val);
                    m_FormatMemory.ShowDialog(this);
                    if (IsDisposed)
                    {
                        return;
                    }
                    m_FormatMemory.Dispose();
                    m_FormatMemory = null;
                    // After the format dialog, the folder boxes and all four folder fields are
                    // emptied, so Validating restores empty text rather than the earlier folder.
                    textBox_FolderNo.Text = "";
                    textBox_FolderName.Text = "";
                    m_OldFolderNumber = "";
                    m_OldFolderName = "";
                    m_SetFolderNumber = "";
                    m_SetFolderName = "";
                    break;

                //日付・時刻設定
                case ID_ui_DateTimeDispFormat:
                    m_SetupDateTime = new SetupDateTime();
                    m_SetupDateTime.SetCtrl((FFTBase*)pCtrl);
                    m_SetupDateTime.ShowDialog(this);
                    if (IsDisposed)
                    {
                        return;
                    }
                    m_SetupDateTime.Dispose();
                    m_SetupDateTime = null;

                    break;

                case ID_ui_ResetSetting:
                    m_ResetMenu = new ResetMenu();
                    m_ResetMenu.SetCtrl((FFTBase*)pCtrl, val);
                    m_ResetMenu.ShowDialog(this);
                    if (IsDisposed)
                    {
                        return;
                    }
                    m_ResetMenu.Dispose();
                    m_ResetMenu = null;

                    // Only reset kind 2 clears the folder state; kind 1 keeps the boxes and fields
                    // as they were.
                    if (val == 2)
                    {
                        textBox_FolderNo.Text = "";
                        textBox_FolderName.Text = "";
                        m_OldFolderNumber = "";
                        m_OldFolderName = "";
                        m_SetFolderNumber = "";
                        m_SetFolderName = "";
                    }
                    break;

                case ID_ui_FrameGuideMode:
                    // This dialog gets no control pointer, unlike the other three.
                    m_FinderGrid = new FinderGrid();
                    m_FinderGrid.TopMost = false;
                    m_FinderGrid.ShowDialog(this);
                    if (IsDisposed)
                    {
                        return;
                    }
                    m_FinderGrid.Dispose();
                    m_FinderGrid = null;
                    break;

                // val 1 restores and val 2 saves; any other value does nothing.
                case ID_ui_BackupSaveFileName:
                    //File
                    if (val == 1)
                    {
                        restoreBackupFile();
                    }
                    else if (val == 2)
                    {
                        saveBackupFile();
                    }
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Makes the set-up control on the first call, initialises the panel once, and shows the
        /// camera's set-up. The rows can be used while a body is connected, the computer has
        /// priority and nothing is being shot.
        /// </summary>
        public unsafe void updateControls()
        {
            // Made on the first call and reused by every later call.
            if (FFTCtrl == null)
            {
                FFTCtrl = Module1.NewSetUp();
            }
            // ui_initialize must follow the control's creation, because it registers the callback
            // on FFTCtrl.
            if (!init)
            {
                ui_initialize();
                init = true;
            }
            // A zero from the update is taken as no camera: every value is emptied and every row
            // disabled.
            if (Module1.SetupCtrl_Update(FFTCtrl) == 0)
            {
                ui_reset();
                return;
            }
            lbl_DispMModeValue.Text = valueText(BodyProp.DispMMode, Module1.ControlGet(FFTCtrl, BodyProp.DispMMode));
            m_sRGBName = Module1.SetupCtrl_GetFileName(FFTCtrl, 1);
            m_AdobeRGBName = Module1.SetupCtrl_GetFileName(FFTCtrl, 2);
            // A box being edited keeps the user's text.
            if (!textBox_sRGB.Focused)
            {
                textBox_sRGB.Text = m_sRGBName;
            }
            if (!textBox_AdobeRGB.Focused)
            {
                textBox_AdobeRGB.Text = m_AdobeRGBName;
            }
            // The values and prefixes are shown even when the rows are then disabled here.
            if (Module1.CameraPriorityMode(m_FFCamera, 0) == 1 || IsShooting())
            {
                ui_disable();
                return;
            }
            ui_enable();
        }

        /// <summary>
        /// Enables the rows: a slot's format button while it holds a card that is not
        /// write-protected (slot 2 only on a body with two), the folder rows while slot 1's card
        /// can be written, and each set button while its box holds a valid name.
        /// </summary>
        unsafe void ui_enable()
        {
            lbl_FormatMemoryCard.Enabled = true;
            // A slot's format button needs CardState 1 for that slot. Slot 2 also needs a slot
            // count of 2 or more, and the && skips its card query on a body with fewer slots.
            buttonSlot1.Enabled = Module1.SetupCtrl_CardState(FFTCtrl, 1) == 1;
            buttonSlot2.Enabled = Module1.SetupCtrl_SlotCount(FFTCtrl) >= 2 && Module1.SetupCtrl_CardState(FFTCtrl, 2) == 1;

            lbl_DateTimeDispFormat.Enabled = true;
            buttonDateTime.Enabled = true;

            lbl_ResetSetting.Enabled = true;
            buttonMenuReset.Enabled = true;
            buttonSetupReset.Enabled = true;

            lbl_DispMMode.Enabled = true;
            lbl_DispMModeValue.Enabled = true;
            pictureBoxDispMMode.Enabled = true;

            lbl_FrameGuideMode.Enabled = true;
            buttonGuideline.Enabled = true;

            lbl_BackupSaveFileName.Enabled = true;
            buttonBackup.Enabled = true;
            buttonRestore.Enabled = true;

            // The folder rows need slot 1's card in state 1 and not write-protected. The set
            // button also needs a valid 5-character name in the box.
            bool writable = !Module1.SetupCtrl_IsWriteProtected(FFTCtrl) && Module1.SetupCtrl_CardState(FFTCtrl, 1) == 1;
            lbl_SelectMediaFolder.Enabled = writable;
            textBox_FolderNo.Enabled = writable;
            textBox_FolderName.Enabled = writable;
            pictureBoxFolderSelect.Enabled = writable;
            button_FolderNameSet.Enabled = writable && IsValidName(textBox_FolderName.Text, 5);

            lbl_EditFileName.Enabled = true;
            lbl_sRGB.Enabled = true;
            textBox_sRGB.Enabled = true;
            // The prefix rows do not depend on the card; only the text decides each set button.
            button_sRGBSet.Enabled = IsValidName(textBox_sRGB.Text, 4);

            lbl_AdobeRGB.Enabled = true;
            lbl_AdobeRGB_.Enabled = true;
            textBox_AdobeRGB.Enabled = true;
            button_AdobeRGBSet.Enabled = IsValidName(textBox_AdobeRGB.Text, 3);
        }

        /// <summary>
        /// Puts the page back to its state without a camera: every value empty, every row
        /// disabled. An open dialog stays: ctrlEvent disposes it when it returns.
        /// </summary>
        void ui_reset()
        {
            lbl_DispMModeValue.Text = "";
            textBox_FolderNo.Text = "";
            textBox_FolderName.Text = "";
            textBox_sRGB.Text = "";
            textBox_AdobeRGB.Text = "";
            m_OldFolderNumber = "";
            m_OldFolderName = "";
            m_SetFolderNumber = "";
            m_SetFolderName = "";
            // With the prefixes emptied, a later Validating puts empty text back until
            // updateControls reads the camera again.
            m_sRGBName = "";
            m_AdobeRGBName = "";
            ui_disable();
        }

        /// <summary>
        /// Called once, from ui_initialize. It passes the delegate's native pointer and a null user
        /// parameter to Module1.SetControlHandler.
        /// </summary>
        unsafe void setCtrlCallBackFunc()
        {
            ctrlCallBack = new CtrlCallBackDelegate(ctrlCallBackEvent);
            Module1.SetControlHandler((FFTBase*)FFTCtrl, (void*)System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(ctrlCallBack), null);
        }

        /// <summary>
        /// The control tells its changes on the thread that made them; the page is refreshed on its
        /// own thread.
        /// </summary>
        unsafe int ctrlCallBackEvent(int eventType, void* userParam, int lParam1, void* lParam2)
        {
            // BeginInvoke needs a window handle, so an event that arrives before the handle exists
            // is dropped. The return value is 0 in every case.
            if (IsHandleCreated)
            {
                BeginInvoke(new voidDelegate(updateControls));
            }
            return 0;
        }

        /// <summary>
        /// A file name prefix or folder name: exactly length characters of A-Z, 0-9 and "_".
        /// </summary>
        static bool IsValidName(string text, int length)
        {
            // Examples: "ABC_" with length 4 is true, "ABC" with length 4 is false, and "abc_" is
            // false, although the boxes upper-case typed text. Null is false.
            if (text == null || text.Length != length)
            {
                return false;
            }
            foreach (char c in text)
            {
                if (!(c >= 'A' && c <= 'Z' || c >= '0' && c <= '9' || c == '_'))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The text of a value from the resources ("DispMMode.1"); the number itself when they have
        /// none.
        /// </summary>
        string valueText(string prop, int value)
        {
            // The key is prop, a dot and the number, looked up for the current UI culture.
            // Example: prop "DispMMode" with value 3 reads "DispMMode.3", and if that key is
            // missing GetString returns null and "3" is shown.
            if (valueNames == null)
            {
                valueNames = new ComponentResourceManager(typeof(UiSetUp));
            }
            return valueNames.GetString(prop + "." + value) ?? value.ToString();
        }

        /// <summary>
        /// Copies caps.count entries from the native capability struct into a managed array, so a
        /// count of 0 gives an empty array.
        /// </summary>
        unsafe int[] dispMModeValues()
        {
            CrCapability caps;
            Module1.ControlAllowed(FFTCtrl, BodyProp.DispMMode, &caps);
            int[] values = new int[caps.count];
            for (int i = 0; i < caps.count; i++)
            {
                values[i] = caps.values[i];
            }
            return values;
        }

        /// <summary>
        /// Lists the values the camera allows, the current one checked; picking one sends it.
        /// </summary>
        unsafe void contextMenuDispMMode_Opening(object sender, CancelEventArgs e)
        {
            // Cleared on every opening, so the list reflects what the camera allows now.
            contextMenuDispMMode.Items.Clear();
            if (FFTCtrl == null)
            {
                e.Cancel = true;
                return;
            }
            int current = Module1.ControlGet(FFTCtrl, BodyProp.DispMMode);
            foreach (int value in dispMModeValues())
            {
                ToolStripMenuItem item = new ToolStripMenuItem(valueText(BodyProp.DispMMode, value));
                item.Tag = value;
                item.Checked = value == current;
                item.Click += new EventHandler(contextMenuDispMModeItem_Click);
                contextMenuDispMMode.Items.Add(item);
            }
            // With no allowed values the menu is not shown at all.
            e.Cancel = contextMenuDispMMode.Items.Count == 0;
        }

        /// <summary>
        /// A wheel notch sends the allowed value before (up) or after (down) the current one.
        /// </summary>
        unsafe void DispMMode_MouseWheel(object sender, MouseEventArgs e)
        {
            // Example: with allowed values [0, 1, 2] and current value 1, a turn up (+120) gives
            // index 1 and next 0, so 0 is sent. If the current value is not in the list, or the
            // step would pass either end, nothing is sent; the list does not wrap.
            if (FFTCtrl == null || !lbl_DispMModeValue.Enabled)
            {
                return;
            }
            int val = e.Delta;
            bool up = false;
            calculationMouseWheelAction(ref val, ref up);
            int[] values = dispMModeValues();
            int index = Array.IndexOf(values, Module1.ControlGet(FFTCtrl, BodyProp.DispMMode));
            int next = up ? index - 1 : index + 1;
            if (val == 0 || index < 0 || next < 0 || next >= values.Length)
            {
                return;
            }
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(backgroundDispMMode);
            bgWorker.RunWorkerAsync(values[next]);
        }

        /// <summary>
        /// The folders on slot 1's card, as the camera lists them, and the index of the one
        /// recorded to (-1 without a camera).
        /// </summary>
        unsafe System.Collections.Generic.List<objFolderName> readFolders(out int current)
        {
            System.Collections.Generic.List<objFolderName> folders = new System.Collections.Generic.List<objFolderName>();
            int count = 0;
            int index = -1;
            current = -1;
            if (FFTCtrl == null || Module1.SetupCtrl_GetFolders(FFTCtrl, &count, &index, 0, null) != 0)
            {
                return folders;
            }
            current = index;
            _SDK_FOLDER_INFO info;
            for (int i = 0; i < count; i++)
            {
                if (Module1.SetupCtrl_GetFolders(FFTCtrl, &count, &index, i, &info) != 0)
                {
                    break;
                }
                // The number at 0, the whole name ("100_TETH") at 4.
                string name = new string((sbyte*)&info + 4);
                // The first four bytes are read as the number. The name loses its first three
                // characters, so "101ABCDE" gives "ABCDE", and a name of three characters or fewer
                // gives "".
                folders.Add(new objFolderName(*(int*)&info, name.Length > 3 ? name.Substring(3) : ""));
            }
            return folders;
        }

        void fillFolderMenu()
        {
            int current;
            System.Collections.Generic.List<objFolderName> folders = readFolders(out current);
            contextMenuFolderSelect.Items.Clear();
            for (int i = 0; i < folders.Count; i++)
            {
                // Example: folder 5 named ABCDE shows as "005 ABCDE". The item whose position
                // equals the current index is checked.
                ToolStripMenuItem item = new ToolStripMenuItem(folders[i].m_lFolderNumber.ToString("D3") + " " + folders[i].m_sFolderName);
                item.Tag = folders[i];
                item.Checked = i == current;
                item.Click += new EventHandler(contextMenuFolderSelect_Click);
                contextMenuFolderSelect.Items.Add(item);
            }
        }

        /// <summary>
        /// Lists the card's folders, the one recorded to checked; picking one records into it.
        /// </summary>
        void contextMenuFolderSelect_Opening(object sender, CancelEventArgs e)
        {
            // No folders means the menu is not shown.
            fillFolderMenu();
            e.Cancel = contextMenuFolderSelect.Items.Count == 0;
        }

        /// <summary>
        /// While the menu is open the list follows the card: when the camera reports another number
        /// of folders or another current one, the menu is filled again on the page's thread. Ends
        /// when the menu closes.
        /// </summary>
        unsafe void backgroundMenuFolderSelect(object sender, DoWorkEventArgs e)
        {
            // Takes a first snapshot of the count and the current index, then polls every 200 ms.
            // The loop stops on cancellation, on dispose, or when FFTCtrl is null. A change is
            // posted only when no refill is already queued and a handle exists. The snapshot is
            // updated only when a refill is posted, so a change seen while a refill was pending is
            // posted again on a later round.
            BackgroundWorker worker = (BackgroundWorker)sender;
            int count = -1;
            int index = -1;
            if (FFTCtrl != null)
            {
                Module1.SetupCtrl_GetFolders(FFTCtrl, &count, &index, 0, null);
            }
            while (!worker.CancellationPending && !IsDisposed && FFTCtrl != null)
            {
                System.Threading.Thread.Sleep(200);
                int newCount = -1;
                int newIndex = -1;
                Module1.SetupCtrl_GetFolders(FFTCtrl, &newCount, &newIndex, 0, null);
                if ((newCount != count || newIndex != index) && !updateMenuFolderSelectProcessing && IsHandleCreated && !worker.CancellationPending)
                {
                    count = newCount;
                    index = newIndex;
                    updateMenuFolderSelectProcessing = true;
                    BeginInvoke(new voidDelegate(refillFolderMenu));
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. It refills only if the menu is still showing, and clears the flag
        /// either way so the next change can be posted.
        /// </summary>
        void refillFolderMenu()
        {
            if (contextMenuFolderSelect != null && contextMenuFolderSelect.Visible)
            {
                fillFolderMenu();
            }
            updateMenuFolderSelectProcessing = false;
        }

        /// <summary>
        /// A wheel notch records into the folder before (up) or after (down) the current one.
        /// </summary>
        void pictureBoxFolderSelect_MouseWheel(object sender, MouseEventArgs e)
        {
            // Example: with four folders and current index 2, a turn down gives 3 and records into
            // folders[3] through the menu click handler. A turn up from index 0, or down from the
            // last folder, does nothing.
            if (!pictureBoxFolderSelect.Enabled)
            {
                return;
            }
            int val = e.Delta;
            bool up = false;
            calculationMouseWheelAction(ref val, ref up);
            int current;
            System.Collections.Generic.List<objFolderName> folders = readFolders(out current);
            int next = up ? current - 1 : current + 1;
            if (val == 0 || current < 0 || next < 0 || next >= folders.Count)
            {
                return;
            }
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Tag = folders[next];
            contextMenuFolderSelect_Click(item, EventArgs.Empty);
        }

        unsafe void backgroundFolderSelect(object sender, DoWorkEventArgs e)
        {
            // Argument is the objFolderName from the menu item's Tag; the camera's return value
            // goes into Result.
            e.Result = Module1.SetupCtrl_SelectFolder(FFTCtrl, ((objFolderName)e.Argument).m_lFolderNumber);
        }

        /// <summary>
        /// Makes a folder of the name typed, with the next number, and records into it.
        /// </summary>
        unsafe void backgroundFolderNameSet(object sender, DoWorkEventArgs e)
        {
            // The typed name goes to SetupCtrl_CreateFolder, and its return value goes into
            // Result.
            e.Result = Module1.SetupCtrl_CreateFolder(FFTCtrl, (string)e.Argument);
        }

        unsafe void background_sRGBSet(object sender, DoWorkEventArgs e)
        {
            e.Result = Module1.SetupCtrl_SetFileName(FFTCtrl, 1, (string)e.Argument);
        }

        unsafe void background_AdobeRGBSet(object sender, DoWorkEventArgs e)
        {
            e.Result = Module1.SetupCtrl_SetFileName(FFTCtrl, 2, (string)e.Argument);
        }

        /// <summary>
        /// The set button can be pressed only while the box holds a valid folder name.
        /// </summary>
        void textBox_FolderName_TextChanged(object sender, EventArgs e)
        {
            // The box must also be enabled, so a disabled row keeps the button off even when the
            // text is valid.
            button_FolderNameSet.Enabled = textBox_FolderName.Enabled && IsValidName(textBox_FolderName.Text, 5);
        }

        void textBox_sRGB_TextChanged(object sender, EventArgs e)
        {
            button_sRGBSet.Enabled = textBox_sRGB.Enabled && IsValidName(textBox_sRGB.Text, 4);
        }

        void textBox_AdobeRGB_TextChanged(object sender, EventArgs e)
        {
            button_AdobeRGBSet.Enabled = textBox_AdobeRGB.Enabled && IsValidName(textBox_AdobeRGB.Text, 3);
        }

        /// <summary>
        /// A prefix reaches the camera only through its set button and only when it is 4 (sRGB)
        /// or 3 (AdobeRGB) characters of A-Z, 0-9 and "_". Leaving the box any other way, or with
        /// another text, puts the camera's prefix back.
        /// </summary>
        void textBox_sRGB_Validating(object sender, CancelEventArgs e)
        {
            if (!(button_sRGBSet.ContainsFocus && IsValidName(textBox_sRGB.Text, 4)))
            {
                textBox_sRGB.Text = m_sRGBName;
            }
        }

        void textBox_AdobeRGB_Validating(object sender, CancelEventArgs e)
        {
            if (!(button_AdobeRGBSet.ContainsFocus && IsValidName(textBox_AdobeRGB.Text, 3)))
            {
                textBox_AdobeRGB.Text = m_AdobeRGBName;
            }
        }

        #region Begin バックアップ復元処理

        /// <summary>
        /// Two filter entries: the .dat files first, then all files.
        /// </summary>
        const string backupFilter = "Camera settings (*.dat)|*.dat|All files (*.*)|*.*";

        /// <summary>
        /// Asks for the file and saves the camera's settings to it.
        /// </summary>
        void saveBackupFile()
        {
            // The using block disposes the dialog after it closes; only OK starts the save, with
            // camera_settings.dat offered as the default name.
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = backupFilter;
                dialog.DefaultExt = "dat";
                dialog.FileName = "camera_settings.dat";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    startBackupSettings(dialog.FileName, CFFCamera.eCSFunc.Backup);
                }
            }
        }

        /// <summary>
        /// Asks for a file saved before and restores the camera's settings from it.
        /// </summary>
        void restoreBackupFile()
        {
            // With CheckFileExists set, the dialog will not return OK for a name that does not
            // exist.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = backupFilter;
                dialog.CheckFileExists = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    startBackupSettings(dialog.FileName, CFFCamera.eCSFunc.Restore);
                }
            }
        }

        /// <summary>
        /// Saves or restores on a worker thread; BackupError is shown when the camera failed.
        /// </summary>
        void startBackupSettings(string path, CFFCamera.eCSFunc func)
        {
            // The path and the operation travel as one object array, in this order, and
            // backgroundBackupSettings unpacks them the same way.
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(backgroundBackupSettings);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundBackupSettings_Complete);
            bgWorker.RunWorkerAsync(new object[] { path, func });
        }

        /// <summary>
        /// The result is 0, or -1 when the camera could not save or restore its settings.
        /// </summary>
        unsafe void backgroundBackupSettings(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            bool failed;
            lock (backupLock)
            {
                // The path is handed over through a shared Module1 field, which is why the set,
                // the call and the failure check all sit inside the lock.
                Module1.cameraBackupFile = (string)args[0];
                if ((CFFCamera.eCSFunc)args[1] == CFFCamera.eCSFunc.Backup)
                {
                    Module1.BackupCameraSettings(m_FFCamera, default(backupCsType));
                }
                else
                {
                    Module1.RestoreCameraSettings(m_FFCamera, default(backupCsType));
                }
                failed = Module1.CameraSettingsFailed(m_FFCamera);
            }
            // Restored settings are shown again.
            if (!failed && FFTCtrl != null)
            {
                // Called on the worker thread. If this raises the control's callback,
                // ctrlCallBackEvent posts updateControls to the UI thread.
                Module1.NotifyControlChanged((FFTBase*)FFTCtrl);
            }
            e.Result = failed ? -1 : 0;
        }

        private void backgroundBackupSettings_Complete(object sender, System.ComponentModel.RunWorkerCompletedEventArgs args)
        {
            // A file that could not be written or read ends the worker with an error; otherwise
            // the worker must set Result to an int, as a null or other boxed type makes this cast
            // throw on the UI thread.
            if(args.Error != null || (int)args.Result == -1)
            {
                // Shown modally on the page's thread, then disposed once it closes.
                BackupError error = new BackupError();
                error.ShowDialog(this);
                error.Dispose();
            }
        }

        #endregion
    }
}
