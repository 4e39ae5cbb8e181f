#pragma warning disable 1591

namespace tether_dravonor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Threading;
    using System.Runtime.ExceptionServices;
    public partial class UiSequentialShootring : UserControl
    {
        #region Control ID

        private static int ID_eb_Check            = 1001;
        private static int ID_fb_Check            = 2001;
        private static int ID_fb_epBtn1           = 2002;
        private static int ID_fb_epBtn2           = 2003;
        private static int ID_fb_epSlider1        = 2004;
        private static int ID_fb_epSlider2        = 2005;
        private static int ID_fb_ShotsCnt         = 2006;
        private static int ID_tl_Radio            = 3001;
        private static int ID_tl_Hour             = 3002;
        private static int ID_tl_Min              = 3003;
        private static int ID_tl_Sec              = 3004;
        private static int ID_tl_ShotsCnt         = 3005;

        #endregion Control ID

        private bool tl_Stat;
        private bool init;

        unsafe public FFTCtrlSequentialShooting*   FFTCtrl;
        unsafe public FFTCtrlTimelapse*            FFTCtrl_tl;
        private unsafe CFFCamera* m_FFCamera;

        public UiSequentialShootring()
        {
            init        = false;
            tl_Stat    = false;
            InitializeComponent();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
            
                    if (FFTCtrl != null)
                        FFTCtrl_SequentialShooting_destructor(FFTCtrl);
                }
                finally
                {
                    base.Dispose(disposing);
                }
            else
                base.Dispose(disposing);
        }

        unsafe private void ui_enable()
        {
            if (FFCamera_bIsLiveViewActive(m_FFCamera) != 0)
                ui_disable();
            else
            {
                eb_Check.Enabled = true;

                if (FFCamera_bIsFullPressShutter(m_FFCamera) != 0)
                    fb_Check.Enabled = false;
                else
                    fb_Check.Enabled = true;

                tl_Radio.Enabled = true;

                if (FFTCtrl_SequentialShooting_bGetTimeLapseMode(FFTCtrl))
                {
                    enableExposureBKT(false);
                    enableFocusBKT(false);
                    enableTimelapse(true);
                }
                else
                {
                    enableExposureBKT(FFTCtrl_SequentialShooting_bGetExpBktMode(FFTCtrl));
                    enableFocusBKT(fb_Check.Checked);
                    enableTimelapse(false);
                }
            }
        }

        private void ui_disable()
        {
            eb_Check.Enabled = false;
            enableExposureBKT(false);
            fb_Check.Enabled = false;
            enableFocusBKT(false);
            tl_Radio.Enabled = false;
            enableTimelapse(false);
        }

        private void close_childWindow()
        {
            if (contextMenuOrder != null)
            {
                if (contextMenuOrder.Visible)
                    contextMenuOrder.Hide();

                contextMenuOrder.Close();

                if (contextMenuOrder != null)
                    ((IDisposable)contextMenuOrder).Dispose();

                contextMenuOrder = null;
            }

            if (contextMenuStep != null)
            {
                if (contextMenuStep.Visible)
                    contextMenuStep.Hide();

                contextMenuStep.Close();

                if (contextMenuStep != null)
                    ((IDisposable)contextMenuStep).Dispose();

                contextMenuStep = null;
            }

            if (contextMenuShotsCnt != null)
            {
                if (contextMenuShotsCnt.Visible)
                    contextMenuShotsCnt.Hide();

                contextMenuShotsCnt.Close();

                if (contextMenuShotsCnt != null)
                    ((IDisposable)contextMenuShotsCnt).Dispose();

                contextMenuShotsCnt = null;
            }
        }

        private void updateTimelapse_Terminate()
        {
            clearMessage();
            enableTimelapse(true);
        }
        private void updateTimelapse_StartShoot()
        {
            clearMessage();
            enableTimelapse(false);
        }
        private void updateTimelapse_FinishShoot()
        {
            clearMessage();
            enableTimelapse(true);
        }

        private void clearMessage()
        {
            tl_labelCountDownTime.Text   = "";
            tl_labelCountDownNumber.Text = "";
        }

        unsafe private void strReplace(std.basic_string_char* str, std.basic_string_char* from, std.basic_string_char* to)
        {
            uint spos = 0U;

            while (true)
            {
                sbyte* fromPtr;
                if (16 <= from->mmem.cap)
                    fromPtr = from->mmem.ptr;
                else
                    fromPtr = from->mmem.buf;

                spos = stringFind(str, fromPtr, spos, from->mchnum);
                if (spos == std.str.npos)
                    break;

                std.basic_string_char_replace(str, spos, from->mchnum, to, 0U, std.str.npos);

                spos += to->mchnum;
            }
        }

        #region contorl event
        unsafe private void check_Changed(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;

            switch (getMyID(sender))
            {
                case 1001:
                    if (check.Checked)
                    {
                        tl_Stat = false;
                        tl_Radio.Checked = false;
                        enableTimelapse(false);
                    }

                    enableExposureBKT(check.Checked);
                    break;

                case 2001:
                    if (check.Checked)
                    {
                        tl_Stat = false;
                        tl_Radio.Checked = false;
                        enableTimelapse(false);
                    }
                    enableFocusBKT(check.Checked);
                    break;

                case 2002:
                    if (FFTCtrl_SequentialShooting_bGetFocusBktMode_Start(FFTCtrl) && check.Checked)
                        return;

                    tl_Radio.Enabled = false;
                    break;

                case 2003:
                    if (FFTCtrl_SequentialShooting_bGetFocusBktMode_Inf(FFTCtrl) && check.Checked)
                        return;

                    tl_Radio.Enabled = false;
                    break;

                default:
                    break;
            }

            int check_val = check.Checked ? 1 : 0;
            ctrlEvent(getMyID(sender), check_val);
        }

        unsafe private void radio_Click(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;

            if (getMyID(sender) != ID_tl_Radio)
                return;

            radio.Checked = !tl_Stat;
            tl_Stat = !tl_Stat;

            if (radio.Checked)
            {
                eb_Check.Checked = false;
                enableExposureBKT(false);
                fb_Check.Checked = false;
                enableFocusBKT(false);
            }

            enableTimelapse(radio.Checked);
            int radio_val = radio.Checked ? 1 : 0;
            ctrlEvent(ID_tl_Radio, radio_val);
        }

        unsafe private void combo_Changed(object sender, EventArgs e)
        {
            int id = getMyID(sender);

            ComboBox combo = ((ComboBox)sender);

            int index = combo.SelectedIndex;

            if (id == ID_fb_ShotsCnt || (ID_tl_Hour <= id && id <= ID_tl_ShotsCnt))
            {
                int val = Convert.ToInt32(combo.SelectedItem);
                ctrlEvent(id, val);
            }
        }

        unsafe private void trackBar_ValueChanged(object sender, EventArgs e)
        {
        }

        unsafe private void trackBar_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }
        unsafe private void trackBar_MouseUp(object sender, MouseEventArgs e)
        {
            int id = getMyID(sender);
            switch (id)
            {
            case 2004:
            case 2005:
                TrackBar trackBar = (TrackBar)sender;
                ctrlEvent(id, trackBar.Value);
                break;
            default :
                break;
            }
        }
        unsafe private void trackBar_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        unsafe private void fb_ShotsCnt_TextChanged(object sender, EventArgs e)
        {
            fb_ShotsCnt.Text = Regex.Replace(fb_ShotsCnt.Text, "[^0-9]", "");
            fb_ShotsCnt.SelectionLength = 0;

            if (!string.IsNullOrEmpty(fb_ShotsCnt.Text))
            {
                int val = Int32.Parse(fb_ShotsCnt.Text);

                if (val != FFTCtrl_SequentialShooting_u32GetShootNo(FFTCtrl))
                {
                    int shootingNum = FFTCtrl_SequentialShooting_u32SetShootNo(FFTCtrl, val);
                    if (val != shootingNum)
                        fb_ShotsCnt.Text = shootingNum.ToString();
                }
            }
        }
        #endregion contorl event

        private void enableExposureBKT(bool bEnable)
        {
            eb_labelOrder.Enabled           = bEnable;
            eb_labelOrderValue.Enabled      = bEnable;
            eb_pictureBoxOrder.Enabled      = bEnable;

            eb_labelStep.Enabled            = bEnable;
            eb_labelStepValue.Enabled       = bEnable;
            eb_pictureBoxStep.Enabled       = bEnable;

            eb_labelShots.Enabled           = bEnable;
            eb_labelShotsCntValue.Enabled   = bEnable;
            eb_pictureBoxShotsCnt.Enabled   = bEnable;
        }

        unsafe private void enableFocusBKT(bool bEnable)
        {
            if (FFTCtrl_SequentialShooting_bGetFocusBktMode_Start(this.FFTCtrl))
            {
                fb_labelEndPoint1.Enabled  = true;
                fb_epBtn1.Enabled          = true;

            }
            else
            { 
                fb_labelEndPoint1.Enabled = bEnable;
                fb_epBtn1.Enabled         = bEnable;

            }

            if (FFTCtrl_SequentialShooting_bGetFocusBktMode_Inf(FFTCtrl))
            {
                fb_labelEndPoint2.Enabled  = true;
                fb_epBtn2.Enabled          = true;
            }
            else
            { 
                fb_epBtn2.Enabled          = bEnable;
                fb_labelEndPoint2.Enabled  = bEnable;
            }
                
            fb_epSld1.Enabled          = bEnable;
            fb_epSld2.Enabled          = bEnable;
            fb_labelShots.Enabled      = bEnable;
            fb_ShotsCnt.Enabled        = bEnable;
        }

        private void enableTimelapse(bool bEnable)
        {
            tl_labelTimes.Enabled  = bEnable;
            tl_labelInterval.Enabled = bEnable;
            tl_labelM.Enabled        = bEnable;
            tl_Min.Enabled           = bEnable;
            tl_labelS.Enabled        = bEnable;
            tl_Sec.Enabled           = bEnable;
            tl_labelH.Enabled        = bEnable;
            tl_Hour.Enabled          = bEnable;

            tl_ShotsCnt.Enabled      = bEnable;
        }

        unsafe private void ctrlEvent(int id, int val)
        {
            if (init && !tetherENV.m_eventflag)
            {
                tetherENV.m_eventflag = true;

                switch (id)
                {
                    case 1001:
                        if (val == 1)
                        {
                            FFTCtrl_SequentialShooting_bSetTimeLapseMode(FFTCtrl, false);
                            TLCtrlp_bSetTlFlagOff(FFTCtrl_tl);
                        }
                        FFTCtrl_SequentialShooting_bSetExpBktMode(FFTCtrl, val == 1 ? true : false);
                        break;

                    case 2001:
                        if (val == 1)
                        {
                            FFTCtrl_SequentialShooting_bSetTimeLapseMode(FFTCtrl, false);
                            TLCtrlp_bSetTlFlagOff(FFTCtrl_tl);
                        }

                        BackgroundWorker FBKTOnProc = new BackgroundWorker();
                        FBKTOnProc.DoWork += new DoWorkEventHandler(backgroundFocusBKTOn);
                        bool start_inf = val == 1 ? true : false;
                        FBKTOnProc.RunWorkerAsync(start_inf);
                        break;

                    case 2002:
                        if (val == 1)
                            FFTCtrl_SequentialShooting_focusbktMode(FFTCtrl, FocusBKT_End_Position.FOCUSBKT_END_START, true);
                        else
                            FFTCtrl_SequentialShooting_focusbktMode(FFTCtrl, FocusBKT_End_Position.FOCUSBKT_END_START, false);
                        break;
                    case 2003:
                        if (val == 1)
                            FFTCtrl_SequentialShooting_focusbktMode(FFTCtrl, FocusBKT_End_Position.FOCUSBKT_END_INF, true);
                        else
                            FFTCtrl_SequentialShooting_focusbktMode(FFTCtrl, FocusBKT_End_Position.FOCUSBKT_END_INF, false);
                        break;
                    case 2004:
                        FFTCtrl_SequentialShooting_focusbktSlider(FFTCtrl, FocusBKT_End_Position.FOCUSBKT_END_START, val);
                        break;
                    case 2005:
                        FFTCtrl_SequentialShooting_focusbktSlider(FFTCtrl, FocusBKT_End_Position.FOCUSBKT_END_INF, val);
                        break;
                    case 3001:
                        //Timelapse ON
                        if (val == 1)
                        {
                            FFTCtrl_SequentialShooting_bSetExpBktMode(FFTCtrl, false);
                            FFTCtrl_SequentialShooting_bSetFocusBktMode(FFTCtrl, false, false);

                            TLCtrlp_bSetTlFlagOn(FFTCtrl_tl);

                            FFTCtrl_SequentialShooting_bSetTimeLapseMode(FFTCtrl, true);
                        }
                        else
                        {
                            TLCtrlp_bSetTlFlagOff(FFTCtrl_tl);
                            FFTCtrl_SequentialShooting_bSetTimeLapseMode(FFTCtrl, false);
                        }
                        break;

                    case 3002:
                        TLCtrlp_bSetHour(FFTCtrl_tl, val);
                        UpdateTimeLapse_TimeValue();
                        break;
                    case 3003:
                        TLCtrlp_bSetMin(FFTCtrl_tl, val);
                        UpdateTimeLapse_TimeValue();
                        break;
                    case 3004:
                        TLCtrlp_bSetSec(FFTCtrl_tl, val);
                        UpdateTimeLapse_TimeValue();
                        break;
                    case 3005:
                        TLCtrlp_bSetShootNo(FFTCtrl_tl, val);
                        break;

                    default :
                        break;
                }

                tetherENV.m_eventflag = false;
            }
        }
        #region Control declaration
        private TableLayoutPanel design_LayoutTable;
        private Panel panel_0;
        private CheckBox eb_Check;
        private Panel panel_1;
        private Panel panel_1_line;
        private Label eb_labelOrder;
        private Label eb_labelOrderValue;
        private PictureBox eb_pictureBoxOrder;
        private Panel panel_2;
        private Panel panel_2_line;
        private Label eb_labelStep;
        private Label eb_labelStepValue;
        private PictureBox eb_pictureBoxStep;
        private Panel panel_3;
        private Panel panel_3_line;
        private Label eb_labelShots;
        private Label eb_labelShotsCntValue;
        private PictureBox eb_pictureBoxShotsCnt;
        private Panel panel_4;
        private Panel panel_4_line;
        private CheckBox fb_Check;
        private Panel panel_5;
        private Label fb_labelEndPoint1;
        private CheckBox fb_epBtn1;
        private TrackBar fb_epSld1;
        private Panel panel_6;
        private Label fb_labelEndPoint2;
        private CheckBox fb_epBtn2;
        private TrackBar fb_epSld2;
        private Panel panel_7;
        private Label fb_labelShots;
        private TextBox fb_ShotsCnt;
        private Panel panel_8;
        private Panel panel_8_line;
        private RadioButton tl_Radio;
        private Panel panel_9;
        private Label tl_labelInterval;
        private ComboBox tl_Hour;
        private Label tl_labelH;
        private ComboBox tl_Min;
        private Label tl_labelM;
        private ComboBox tl_Sec;
        private Label tl_labelS;
        private Panel panel_10;
        private Label tl_labelTimes;
        private ComboBox tl_ShotsCnt;
        private Panel panel_11;
        private Label tl_labelCountDownTime;
        private Label tl_labelCountDownNumber;

        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiSequentialShootring));
            this.design_LayoutTable = new System.Windows.Forms.TableLayoutPanel();
            this.panel_0 = new System.Windows.Forms.Panel();
            this.eb_Check = new System.Windows.Forms.CheckBox();
            this.panel_1 = new System.Windows.Forms.Panel();
            this.panel_1_line = new System.Windows.Forms.Panel();
            this.eb_labelOrder = new System.Windows.Forms.Label();
            this.eb_labelOrderValue = new System.Windows.Forms.Label();
            this.eb_pictureBoxOrder = new System.Windows.Forms.PictureBox();
            this.panel_2 = new System.Windows.Forms.Panel();
            this.panel_2_line = new System.Windows.Forms.Panel();
            this.eb_labelStep = new System.Windows.Forms.Label();
            this.eb_labelStepValue = new System.Windows.Forms.Label();
            this.eb_pictureBoxStep = new System.Windows.Forms.PictureBox();
            this.panel_3 = new System.Windows.Forms.Panel();
            this.panel_3_line = new System.Windows.Forms.Panel();
            this.eb_labelShots = new System.Windows.Forms.Label();
            this.eb_labelShotsCntValue = new System.Windows.Forms.Label();
            this.eb_pictureBoxShotsCnt = new System.Windows.Forms.PictureBox();
            this.panel_4 = new System.Windows.Forms.Panel();
            this.panel_4_line = new System.Windows.Forms.Panel();
            this.fb_Check = new System.Windows.Forms.CheckBox();
            this.panel_5 = new System.Windows.Forms.Panel();
            this.fb_labelEndPoint1 = new System.Windows.Forms.Label();
            this.fb_epBtn1 = new System.Windows.Forms.CheckBox();
            this.fb_epSld1 = new System.Windows.Forms.TrackBar();
            this.panel_6 = new System.Windows.Forms.Panel();
            this.fb_labelEndPoint2 = new System.Windows.Forms.Label();
            this.fb_epBtn2 = new System.Windows.Forms.CheckBox();
            this.fb_epSld2 = new System.Windows.Forms.TrackBar();
            this.panel_7 = new System.Windows.Forms.Panel();
            this.fb_labelShots = new System.Windows.Forms.Label();
            this.fb_ShotsCnt = new System.Windows.Forms.TextBox();
            this.panel_8 = new System.Windows.Forms.Panel();
            this.panel_8_line = new System.Windows.Forms.Panel();
            this.tl_Radio = new System.Windows.Forms.RadioButton();
            this.panel_9 = new System.Windows.Forms.Panel();
            this.tl_labelInterval = new System.Windows.Forms.Label();
            this.tl_Hour = new System.Windows.Forms.ComboBox();
            this.tl_labelH = new System.Windows.Forms.Label();
            this.tl_Min = new System.Windows.Forms.ComboBox();
            this.tl_labelM = new System.Windows.Forms.Label();
            this.tl_Sec = new System.Windows.Forms.ComboBox();
            this.tl_labelS = new System.Windows.Forms.Label();
            this.panel_10 = new System.Windows.Forms.Panel();
            this.tl_labelTimes = new System.Windows.Forms.Label();
            this.tl_ShotsCnt = new System.Windows.Forms.ComboBox();
            this.panel_11 = new System.Windows.Forms.Panel();
            this.tl_labelCountDownTime = new System.Windows.Forms.Label();
            this.tl_labelCountDownNumber = new System.Windows.Forms.Label();
            this.design_LayoutTable.SuspendLayout();
            this.panel_0.SuspendLayout();
            this.panel_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eb_pictureBoxOrder)).BeginInit();
            this.panel_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eb_pictureBoxStep)).BeginInit();
            this.panel_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eb_pictureBoxShotsCnt)).BeginInit();
            this.panel_4.SuspendLayout();
            this.panel_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fb_epSld1)).BeginInit();
            this.panel_6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fb_epSld2)).BeginInit();
            this.panel_7.SuspendLayout();
            this.panel_8.SuspendLayout();
            this.panel_9.SuspendLayout();
            this.panel_10.SuspendLayout();
            this.panel_11.SuspendLayout();
            this.SuspendLayout();
            // 
            // design_LayoutTable
            // 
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
            this.design_LayoutTable.Controls.Add(this.panel_8, 0, 8);
            this.design_LayoutTable.Controls.Add(this.panel_9, 0, 9);
            this.design_LayoutTable.Controls.Add(this.panel_10, 0, 10);
            this.design_LayoutTable.Controls.Add(this.panel_11, 0, 11);
            this.design_LayoutTable.Name = "design_LayoutTable";
            // 
            // panel_0
            // 
            this.panel_0.Controls.Add(this.eb_Check);
            resources.ApplyResources(this.panel_0, "panel_0");
            this.panel_0.Name = "panel_0";
            // 
            // eb_Check
            // 
            this.eb_Check.AutoEllipsis = true;
            this.eb_Check.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.eb_Check, "eb_Check");
            this.eb_Check.Name = "eb_Check";
            this.eb_Check.CheckedChanged += new System.EventHandler(this.check_Changed);
            // 
            // panel_1
            // 
            this.panel_1.Controls.Add(this.panel_1_line);
            this.panel_1.Controls.Add(this.eb_labelOrder);
            this.panel_1.Controls.Add(this.eb_labelOrderValue);
            this.panel_1.Controls.Add(this.eb_pictureBoxOrder);
            resources.ApplyResources(this.panel_1, "panel_1");
            this.panel_1.Name = "panel_1";
            // 
            // panel_1_line
            // 
            this.panel_1_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            resources.ApplyResources(this.panel_1_line, "panel_1_line");
            this.panel_1_line.Name = "panel_1_line";
            // 
            // eb_labelOrder
            // 
            this.eb_labelOrder.AutoEllipsis = true;
            this.eb_labelOrder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.eb_labelOrder, "eb_labelOrder");
            this.eb_labelOrder.Name = "eb_labelOrder";
            // 
            // eb_labelOrderValue
            // 
            this.eb_labelOrderValue.AutoEllipsis = true;
            this.eb_labelOrderValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.eb_labelOrderValue, "eb_labelOrderValue");
            this.eb_labelOrderValue.Name = "eb_labelOrderValue";
            this.eb_labelOrderValue.UseMnemonic = false;
            this.eb_labelOrderValue.Click += new System.EventHandler(this.Order_Click);
            // 
            // eb_pictureBoxOrder
            // 
            resources.ApplyResources(this.eb_pictureBoxOrder, "eb_pictureBoxOrder");
            this.eb_pictureBoxOrder.Name = "eb_pictureBoxOrder";
            this.eb_pictureBoxOrder.TabStop = false;
            this.eb_pictureBoxOrder.Click += new System.EventHandler(this.Order_Click);
            this.eb_pictureBoxOrder.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Order_MouseWheel);
            // 
            // panel_2
            // 
            this.panel_2.Controls.Add(this.panel_2_line);
            this.panel_2.Controls.Add(this.eb_labelStep);
            this.panel_2.Controls.Add(this.eb_labelStepValue);
            this.panel_2.Controls.Add(this.eb_pictureBoxStep);
            resources.ApplyResources(this.panel_2, "panel_2");
            this.panel_2.Name = "panel_2";
            // 
            // panel_2_line
            // 
            this.panel_2_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            resources.ApplyResources(this.panel_2_line, "panel_2_line");
            this.panel_2_line.Name = "panel_2_line";
            // 
            // eb_labelStep
            // 
            this.eb_labelStep.AutoEllipsis = true;
            this.eb_labelStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.eb_labelStep, "eb_labelStep");
            this.eb_labelStep.Name = "eb_labelStep";
            // 
            // eb_labelStepValue
            // 
            this.eb_labelStepValue.AutoEllipsis = true;
            this.eb_labelStepValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.eb_labelStepValue, "eb_labelStepValue");
            this.eb_labelStepValue.Name = "eb_labelStepValue";
            this.eb_labelStepValue.UseMnemonic = false;
            this.eb_labelStepValue.Click += new System.EventHandler(this.Step_Click);
            // 
            // eb_pictureBoxStep
            // 
            resources.ApplyResources(this.eb_pictureBoxStep, "eb_pictureBoxStep");
            this.eb_pictureBoxStep.Name = "eb_pictureBoxStep";
            this.eb_pictureBoxStep.TabStop = false;
            this.eb_pictureBoxStep.Click += new System.EventHandler(this.Step_Click);
            this.eb_pictureBoxStep.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Step_MouseWheel);
            // 
            // panel_3
            // 
            this.panel_3.Controls.Add(this.panel_3_line);
            this.panel_3.Controls.Add(this.eb_labelShots);
            this.panel_3.Controls.Add(this.eb_labelShotsCntValue);
            this.panel_3.Controls.Add(this.eb_pictureBoxShotsCnt);
            resources.ApplyResources(this.panel_3, "panel_3");
            this.panel_3.Name = "panel_3";
            // 
            // panel_3_line
            // 
            this.panel_3_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            resources.ApplyResources(this.panel_3_line, "panel_3_line");
            this.panel_3_line.Name = "panel_3_line";
            // 
            // eb_labelShots
            // 
            this.eb_labelShots.AutoEllipsis = true;
            this.eb_labelShots.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.eb_labelShots, "eb_labelShots");
            this.eb_labelShots.Name = "eb_labelShots";
            // 
            // eb_labelShotsCntValue
            // 
            this.eb_labelShotsCntValue.AutoEllipsis = true;
            this.eb_labelShotsCntValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.eb_labelShotsCntValue, "eb_labelShotsCntValue");
            this.eb_labelShotsCntValue.Name = "eb_labelShotsCntValue";
            this.eb_labelShotsCntValue.UseMnemonic = false;
            this.eb_labelShotsCntValue.Click += new System.EventHandler(this.ShotsCnt_Click);
            // 
            // eb_pictureBoxShotsCnt
            // 
            resources.ApplyResources(this.eb_pictureBoxShotsCnt, "eb_pictureBoxShotsCnt");
            this.eb_pictureBoxShotsCnt.Name = "eb_pictureBoxShotsCnt";
            this.eb_pictureBoxShotsCnt.TabStop = false;
            this.eb_pictureBoxShotsCnt.Click += new System.EventHandler(this.ShotsCnt_Click);
            this.eb_pictureBoxShotsCnt.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ShotsCnt_MouseWheel);
            // 
            // panel_4
            // 
            this.panel_4.Controls.Add(this.panel_4_line);
            this.panel_4.Controls.Add(this.fb_Check);
            resources.ApplyResources(this.panel_4, "panel_4");
            this.panel_4.Name = "panel_4";
            // 
            // panel_4_line
            // 
            this.panel_4_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.panel_4_line, "panel_4_line");
            this.panel_4_line.Name = "panel_4_line";
            // 
            // fb_Check
            // 
            this.fb_Check.AutoEllipsis = true;
            this.fb_Check.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.fb_Check, "fb_Check");
            this.fb_Check.Name = "fb_Check";
            this.fb_Check.CheckedChanged += new System.EventHandler(this.check_Changed);
            // 
            // panel_5
            // 
            this.panel_5.Controls.Add(this.fb_labelEndPoint1);
            this.panel_5.Controls.Add(this.fb_epBtn1);
            this.panel_5.Controls.Add(this.fb_epSld1);
            resources.ApplyResources(this.panel_5, "panel_5");
            this.panel_5.Name = "panel_5";
            // 
            // fb_labelEndPoint1
            // 
            this.fb_labelEndPoint1.AutoEllipsis = true;
            this.fb_labelEndPoint1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.fb_labelEndPoint1, "fb_labelEndPoint1");
            this.fb_labelEndPoint1.Name = "fb_labelEndPoint1";
            // 
            // fb_epBtn1
            // 
            resources.ApplyResources(this.fb_epBtn1, "fb_epBtn1");
            this.fb_epBtn1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.fb_epBtn1.FlatAppearance.CheckedBackColor = System.Drawing.Color.DarkGray;
            this.fb_epBtn1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.fb_epBtn1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.fb_epBtn1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.fb_epBtn1.Name = "fb_epBtn1";
            this.fb_epBtn1.CheckedChanged += new System.EventHandler(this.check_Changed);
            // 
            // fb_epSld1
            // 
            resources.ApplyResources(this.fb_epSld1, "fb_epSld1");
            this.fb_epSld1.BackColor = System.Drawing.Color.DimGray;
            this.fb_epSld1.LargeChange = 1;
            this.fb_epSld1.Maximum = 4096;
            this.fb_epSld1.Name = "fb_epSld1";
            this.fb_epSld1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.fb_epSld1.Value = 2047;
            this.fb_epSld1.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            this.fb_epSld1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trackBar_KeyDown);
            this.fb_epSld1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseUp);
            this.fb_epSld1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseWheel);
            // 
            // panel_6
            // 
            this.panel_6.Controls.Add(this.fb_labelEndPoint2);
            this.panel_6.Controls.Add(this.fb_epBtn2);
            this.panel_6.Controls.Add(this.fb_epSld2);
            resources.ApplyResources(this.panel_6, "panel_6");
            this.panel_6.Name = "panel_6";
            // 
            // fb_labelEndPoint2
            // 
            this.fb_labelEndPoint2.AutoEllipsis = true;
            this.fb_labelEndPoint2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.fb_labelEndPoint2, "fb_labelEndPoint2");
            this.fb_labelEndPoint2.Name = "fb_labelEndPoint2";
            // 
            // fb_epBtn2
            // 
            resources.ApplyResources(this.fb_epBtn2, "fb_epBtn2");
            this.fb_epBtn2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.fb_epBtn2.FlatAppearance.CheckedBackColor = System.Drawing.Color.DarkGray;
            this.fb_epBtn2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.fb_epBtn2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.fb_epBtn2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.fb_epBtn2.Name = "fb_epBtn2";
            this.fb_epBtn2.CheckedChanged += new System.EventHandler(this.check_Changed);
            // 
            // fb_epSld2
            // 
            resources.ApplyResources(this.fb_epSld2, "fb_epSld2");
            this.fb_epSld2.BackColor = System.Drawing.Color.DimGray;
            this.fb_epSld2.LargeChange = 1;
            this.fb_epSld2.Maximum = 4096;
            this.fb_epSld2.Name = "fb_epSld2";
            this.fb_epSld2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.fb_epSld2.Value = 2047;
            this.fb_epSld2.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            this.fb_epSld2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trackBar_KeyDown);
            this.fb_epSld2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseUp);
            this.fb_epSld2.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseWheel);
            // 
            // panel_7
            // 
            this.panel_7.Controls.Add(this.fb_labelShots);
            this.panel_7.Controls.Add(this.fb_ShotsCnt);
            resources.ApplyResources(this.panel_7, "panel_7");
            this.panel_7.Name = "panel_7";
            // 
            // fb_labelShots
            // 
            this.fb_labelShots.AutoEllipsis = true;
            this.fb_labelShots.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.fb_labelShots, "fb_labelShots");
            this.fb_labelShots.Name = "fb_labelShots";
            // 
            // fb_ShotsCnt
            // 
            this.fb_ShotsCnt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.fb_ShotsCnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fb_ShotsCnt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.fb_ShotsCnt, "fb_ShotsCnt");
            this.fb_ShotsCnt.Name = "fb_ShotsCnt";
            this.fb_ShotsCnt.TextChanged += new System.EventHandler(this.fb_ShotsCnt_TextChanged);
            // 
            // panel_8
            // 
            this.panel_8.Controls.Add(this.panel_8_line);
            this.panel_8.Controls.Add(this.tl_Radio);
            resources.ApplyResources(this.panel_8, "panel_8");
            this.panel_8.Name = "panel_8";
            // 
            // panel_8_line
            // 
            this.panel_8_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.panel_8_line, "panel_8_line");
            this.panel_8_line.Name = "panel_8_line";
            // 
            // tl_Radio
            // 
            this.tl_Radio.AutoEllipsis = true;
            this.tl_Radio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.tl_Radio, "tl_Radio");
            this.tl_Radio.Name = "tl_Radio";
            this.tl_Radio.Click += new System.EventHandler(this.radio_Click);
            // 
            // panel_9
            // 
            this.panel_9.Controls.Add(this.tl_labelInterval);
            this.panel_9.Controls.Add(this.tl_Hour);
            this.panel_9.Controls.Add(this.tl_labelH);
            this.panel_9.Controls.Add(this.tl_Min);
            this.panel_9.Controls.Add(this.tl_labelM);
            this.panel_9.Controls.Add(this.tl_Sec);
            this.panel_9.Controls.Add(this.tl_labelS);
            resources.ApplyResources(this.panel_9, "panel_9");
            this.panel_9.Name = "panel_9";
            // 
            // tl_labelInterval
            // 
            this.tl_labelInterval.AutoEllipsis = true;
            this.tl_labelInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.tl_labelInterval, "tl_labelInterval");
            this.tl_labelInterval.Name = "tl_labelInterval";
            // 
            // tl_Hour
            // 
            this.tl_Hour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.tl_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.tl_Hour, "tl_Hour");
            this.tl_Hour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tl_Hour.FormattingEnabled = true;
            this.tl_Hour.Name = "tl_Hour";
            this.tl_Hour.SelectedIndexChanged += new System.EventHandler(this.combo_Changed);
            // 
            // tl_labelH
            // 
            this.tl_labelH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.tl_labelH, "tl_labelH");
            this.tl_labelH.Name = "tl_labelH";
            // 
            // tl_Min
            // 
            this.tl_Min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.tl_Min.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.tl_Min, "tl_Min");
            this.tl_Min.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tl_Min.FormattingEnabled = true;
            this.tl_Min.Name = "tl_Min";
            this.tl_Min.SelectedIndexChanged += new System.EventHandler(this.combo_Changed);
            // 
            // tl_labelM
            // 
            this.tl_labelM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.tl_labelM, "tl_labelM");
            this.tl_labelM.Name = "tl_labelM";
            // 
            // tl_Sec
            // 
            this.tl_Sec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.tl_Sec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.tl_Sec, "tl_Sec");
            this.tl_Sec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tl_Sec.FormattingEnabled = true;
            this.tl_Sec.Name = "tl_Sec";
            this.tl_Sec.SelectedIndexChanged += new System.EventHandler(this.combo_Changed);
            // 
            // tl_labelS
            // 
            this.tl_labelS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.tl_labelS, "tl_labelS");
            this.tl_labelS.Name = "tl_labelS";
            // 
            // panel_10
            // 
            this.panel_10.Controls.Add(this.tl_labelTimes);
            this.panel_10.Controls.Add(this.tl_ShotsCnt);
            resources.ApplyResources(this.panel_10, "panel_10");
            this.panel_10.Name = "panel_10";
            // 
            // tl_labelTimes
            // 
            this.tl_labelTimes.AutoEllipsis = true;
            this.tl_labelTimes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.tl_labelTimes, "tl_labelTimes");
            this.tl_labelTimes.Name = "tl_labelTimes";
            // 
            // tl_ShotsCnt
            // 
            this.tl_ShotsCnt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            resources.ApplyResources(this.tl_ShotsCnt, "tl_ShotsCnt");
            this.tl_ShotsCnt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tl_ShotsCnt.FormattingEnabled = true;
            this.tl_ShotsCnt.Name = "tl_ShotsCnt";
            this.tl_ShotsCnt.SelectedIndexChanged += new System.EventHandler(this.combo_Changed);
            this.tl_ShotsCnt.TextChanged += new System.EventHandler(this.shotsCntTextChanged);
            this.tl_ShotsCnt.LostFocus += new System.EventHandler(this.shotsCntTextLostFocus);
            // 
            // panel_11
            // 
            this.panel_11.Controls.Add(this.tl_labelCountDownTime);
            this.panel_11.Controls.Add(this.tl_labelCountDownNumber);
            resources.ApplyResources(this.panel_11, "panel_11");
            this.panel_11.Name = "panel_11";
            // 
            // tl_labelCountDownTime
            // 
            resources.ApplyResources(this.tl_labelCountDownTime, "tl_labelCountDownTime");
            this.tl_labelCountDownTime.ForeColor = System.Drawing.Color.Yellow;
            this.tl_labelCountDownTime.Name = "tl_labelCountDownTime";
            // 
            // tl_labelCountDownNumber
            // 
            resources.ApplyResources(this.tl_labelCountDownNumber, "tl_labelCountDownNumber");
            this.tl_labelCountDownNumber.ForeColor = System.Drawing.Color.Yellow;
            this.tl_labelCountDownNumber.Name = "tl_labelCountDownNumber";
            // 
            // UiSequentialShootring
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.design_LayoutTable);
            this.Name = "UiSequentialShootring";
            this.Tag = "UiSequentialShootringTitle";
            resources.ApplyResources(this, "$this");
            this.design_LayoutTable.ResumeLayout(false);
            this.design_LayoutTable.PerformLayout();
            this.panel_0.ResumeLayout(false);
            this.panel_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eb_pictureBoxOrder)).EndInit();
            this.panel_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eb_pictureBoxStep)).EndInit();
            this.panel_3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eb_pictureBoxShotsCnt)).EndInit();
            this.panel_4.ResumeLayout(false);
            this.panel_5.ResumeLayout(false);
            this.panel_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fb_epSld1)).EndInit();
            this.panel_6.ResumeLayout(false);
            this.panel_6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fb_epSld2)).EndInit();
            this.panel_7.ResumeLayout(false);
            this.panel_7.PerformLayout();
            this.panel_8.ResumeLayout(false);
            this.panel_9.ResumeLayout(false);
            this.panel_10.ResumeLayout(false);
            this.panel_11.ResumeLayout(false);
            this.panel_11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Control declaration

        #region ContextMenuStripExBase

        ContextMenuStripEx contextMenuOrder;
        ContextMenuStripEx contextMenuStep;
        ContextMenuStripEx contextMenuShotsCnt;

        private void initializeContextMenuStripEx()
        {
            if (null == contextMenuOrder)
            {
                contextMenuOrder = new ContextMenuStripEx();
                contextMenuOrder.Name = "contextMenuOrder";
                contextMenuOrder.Opening += new System.ComponentModel.CancelEventHandler(contextMenuOrder_Opening);
                contextMenuOrder.MouseWheel += contextMenuOrder.MouseWheelEx;
                eb_labelOrderValue.ContextMenuStrip = contextMenuOrder;
                eb_pictureBoxOrder.ContextMenuStrip = contextMenuOrder;
            }

            if (null == contextMenuStep)
            {
                contextMenuStep = new ContextMenuStripEx();
                contextMenuStep.Name = "contextMenuStep";
                contextMenuStep.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStep_Opening);
                contextMenuStep.MouseWheel += contextMenuStep.MouseWheelEx;
                eb_labelStepValue.ContextMenuStrip = contextMenuStep;
                eb_pictureBoxStep.ContextMenuStrip = contextMenuStep;
            }

            if (null == contextMenuShotsCnt)
            {
                contextMenuShotsCnt = new ContextMenuStripEx();
                contextMenuShotsCnt.Name = "contextMenuShotsCnt";
                contextMenuShotsCnt.Opening += new System.ComponentModel.CancelEventHandler(contextMenuShotsCnt_Opening);
                contextMenuShotsCnt.MouseWheel += contextMenuShotsCnt.MouseWheelEx;
                eb_labelShotsCntValue.ContextMenuStrip = contextMenuShotsCnt;
                eb_pictureBoxShotsCnt.ContextMenuStrip = contextMenuShotsCnt;
            }

        }

        unsafe private void calculationMouseWheelAction(int *val, bool *direction)
        {
            if (0 < *val)
            {
                *direction = true;
            }
            else
            {
                *direction = false;
                *val = -*val;
            }
        }

        unsafe private void UpdateShotsCnt()
        {
            int num = FFTCtrl_EnableSetShootNo(FFTCtrl);
            eb_labelShotsCntValue.Text = num.ToString();
        }

        private void backgroundOrderCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UpdateOrder();
        }

        unsafe private void contextMenuOrderItem_Click(object sender, EventArgs e)
        {
            ToolStripItem tsi = (ToolStripItem)sender;
            BackgroundWorker backgroundOrderProc = new BackgroundWorker();
            backgroundOrderProc.DoWork += new DoWorkEventHandler(backgroundOrder);
            backgroundOrderProc.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundOrderCompleted);
            backgroundOrderProc.RunWorkerAsync(tsi.Text);
        }

        #region eb_labelOrder / eb_labelOrderValue / eb_pictureBoxOrder

        private void Order_Click(object sender, EventArgs e)
        {
            if (null == contextMenuOrder)
                initializeContextMenuStripEx();

            System.Drawing.Point pt = Cursor.Position;
            contextMenuOrder.Show(pt);

            eb_pictureBoxOrder.Focus();
        }
        #endregion eb_labelOrder / eb_labelOrderValue / eb_pictureBoxOrder

        private void backgroundStepCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UpdateStep();
            UpdateShotsCnt();
        }

        unsafe private void contextMenuStepItem_Click(object sender, EventArgs e)
        {
            ToolStripItem tsi = (ToolStripItem)sender;
            BackgroundWorker backgroundStepProc = new BackgroundWorker();
            backgroundStepProc.DoWork += new DoWorkEventHandler(backgroundStep);
            backgroundStepProc.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundStepCompleted);
            backgroundStepProc.RunWorkerAsync(tsi.Text);
        }

        #region eb_labelStep / eb_labelStepValue / eb_pictureBoxStep

        private void Step_Click(object sender, EventArgs e)
        {
            if (null == contextMenuStep)
                initializeContextMenuStripEx();

            System.Drawing.Point pt = Cursor.Position;
            contextMenuStep.Show(pt);

            eb_pictureBoxStep.Focus();
        }
        #endregion eb_labelStep / eb_labelStepValue / eb_pictureBoxStep

        unsafe private void backgroundShotsCnt(object sender, DoWorkEventArgs e)
        {
            FFTCtrl_EnableSetShootNo_inc_dec(FFTCtrl, (int)e.Argument);
        }

        private void backgroundShotsCntCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UpdateShotsCnt();
        }

        unsafe private void contextMenuShotsCntItem_Click(object sender, EventArgs e)
        {
            ToolStripItem tsi = (ToolStripItem)sender;
            BackgroundWorker backgroundShotsCntProc = new BackgroundWorker();
            backgroundShotsCntProc.DoWork += new DoWorkEventHandler(backgroundShotsCnt);
            backgroundShotsCntProc.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundShotsCntCompleted);
            backgroundShotsCntProc.RunWorkerAsync(tsi.Tag);
        }
        #region eb_labelShots / eb_labelShotsCntValue / eb_pictureBoxShotsCnt
        private void ShotsCnt_Click(object sender, EventArgs e)
        {
            if (null == contextMenuShotsCnt)
                initializeContextMenuStripEx();

            System.Drawing.Point pt = Cursor.Position;
            contextMenuShotsCnt.Show(pt);

            eb_pictureBoxShotsCnt.Focus();
        }
        #endregion eb_labelShots / eb_labelShotsCntValue / eb_pictureBoxShotsCnt

        unsafe private void backgroundFocusBKTOn(object sender, DoWorkEventArgs e)
        {
            FFTCtrl_SequentialShooting_bSetFocusBktMode(FFTCtrl, (bool) e.Argument, true);
        }
        #endregion ContextMenuStripExBase
    }

    #region TimeLapse Timer Callback

    //callback declaration.
    unsafe partial class UiSequentialShootring
    {
         delegate int IntervalCallBackDelegate(int eventType, uint userParam);
    }
    #endregion TimeLapse Timer Callback
}
