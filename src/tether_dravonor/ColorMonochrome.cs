/*
 * Shows a dialog where a click on a chart image picks a pair of monochrome tunes, which a
 * BackgroundWorker then sends to the camera control. Unless the dialog closes through OK, the
 * tunes it had at open are restored. SetCtrl must run before the form is shown, because Draw and
 * the click handler both do nothing until it sets m_Init. After each successful send the worker
 * queues Draw onto the UI thread. The m_Send lock and m_bClosed stop any camera call once the
 * dialog is closed or released. Small helper types follow.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FFTCamera.DeviceFunctions;
using System.Windows.Forms.VisualStyles;

namespace tether_dravonor
{
    public partial class ColorMonochrome : Form
    {
        /// <summary>
        /// When non-null, Dispose releases this through Module1.DeleteControl, so the form owns the pointer
        /// once it is assigned.
        /// </summary>
        unsafe public FFTCtrlImageQualitySettings* m_CtrlImageQualitySettings;
        bool m_Init;
        bool m_bButtonOK;
        /// <summary>
        /// Tunes read in SetCtrl; FormClosed sends them back on a close without OK.
        /// </summary>
        int m_previousWC;
        int m_previousRG;
        /// <summary>
        /// Set by a click and cleared in RunWorkerCompleted, both on the UI thread, so at most one
        /// worker sends at a time and clicks during a send are dropped.
        /// </summary>
        bool m_bProcessing;
        /// <summary>
        /// Written under m_Send by FormClosed and Dispose and read under it by the worker, so once
        /// it is true no camera call or Draw is queued.
        /// </summary>
        bool m_bClosed;
        // Orders the worker's camera call and redraw against the restore on close and the release.
        readonly object m_Send = new object();

        public ColorMonochrome()
        {
            m_Init = false;
            m_bButtonOK = false;
            m_previousWC = 0;
            m_previousRG = 0;
            m_bProcessing = false;
            m_bClosed = false;

            bool success = false;
            try
            {
                InitializeComponent();
                success = true;
            }
            finally
            {
                // If InitializeComponent throws, the half-built form is disposed before the
                // exception propagates.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelWC;
        private System.Windows.Forms.Label labelRG;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelWarm;
        private System.Windows.Forms.Label labelCool;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelR;

        private System.ComponentModel.Container components = null;

        unsafe protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null) components.Dispose();
                    lock (m_Send)
                    {
                        m_bClosed = true;
                        // A worker already inside the lock finishes with the control before it is
                        // released here; any later worker sees m_bClosed and returns.
                        if (m_CtrlImageQualitySettings != null) Module1.DeleteControl((FFTBase*)m_CtrlImageQualitySettings);
                    }
                }
            }
            finally
            {
                // Placed in finally so the form's own resources are released even if DeleteControl
                // throws.
                base.Dispose(disposing);
            }
        }

        unsafe private void Draw()
        {
            if (m_Init == true)
            {
                // The position record is reached through a pointer at a fixed offset in the
                // control and is read afresh on every call, not cached.
                ColorMonochromeSelectPosition* m_ptr = *(ColorMonochromeSelectPosition**)(((int)m_CtrlImageQualitySettings) + 120);

                // Each call starts from a new copy of the chart resource, so only one marker is
                // drawn; copying into a Bitmap lets the resource image be disposed straight away.
                System.Drawing.Image source = (System.Drawing.Image)new System.ComponentModel.ComponentResourceManager(typeof(ColorMonochrome)).GetObject("pictureBox1.Image");
                Bitmap image = new Bitmap(source);
                source.Dispose();
                Graphics g = Graphics.FromImage(image);
                g.InterpolationMode = InterpolationMode.High;
                g.PixelOffsetMode = PixelOffsetMode.None;
                g.SmoothingMode = SmoothingMode.None;

                Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))))); //白
                // Adding 0.5 before the int cast rounds non-negative values to nearest: 12.6
                // becomes 13 and 12.4 becomes 12.
                System.Drawing.Rectangle rect = new Rectangle((int)(m_ptr->w + 0.5), (int)(m_ptr->y + 0.5), (int)(m_ptr->width + 0.5), (int)(m_ptr->height + 0.5));
                g.FillEllipse(brush, rect);
                brush.Dispose();

                if (g != null) g.Dispose();

                // The old image is disposed only after the new one is assigned, so the picture box
                // never holds a disposed bitmap.
                System.Drawing.Image previous = pictureBox1.Image;
                pictureBox1.Image = image;
                if (previous != null) previous.Dispose();

                // Integer division truncates toward zero, so stored values of 35 and -35 are shown
                // as 3 and -3.
                int w = m_ptr->t / 10;
                labelWC.Text = "WC  " + w.ToString();

                int r = m_ptr->lTune / 10;
                labelRG.Text = "MG  " + r.ToString();
            }
        }
    
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorMonochrome));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelWC = new System.Windows.Forms.Label();
            this.labelRG = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelWarm = new System.Windows.Forms.Label();
            this.labelCool = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            // 
            // labelWC
            // 
            resources.ApplyResources(this.labelWC, "labelWC");
            this.labelWC.BackColor = System.Drawing.Color.Transparent;
            this.labelWC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelWC.Name = "labelWC";
            // 
            // labelRG
            // 
            resources.ApplyResources(this.labelRG, "labelRG");
            this.labelRG.BackColor = System.Drawing.Color.Transparent;
            this.labelRG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelRG.Name = "labelRG";
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.buttonCancel.Name = "buttonCancel";
            // 
            // labelWarm
            // 
            resources.ApplyResources(this.labelWarm, "labelWarm");
            this.labelWarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelWarm.Name = "labelWarm";
            // 
            // labelCool
            // 
            resources.ApplyResources(this.labelCool, "labelCool");
            this.labelCool.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelCool.Name = "labelCool";
            // 
            // labelG
            // 
            resources.ApplyResources(this.labelG, "labelG");
            this.labelG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelG.Name = "labelG";
            // 
            // labelR
            // 
            resources.ApplyResources(this.labelR, "labelR");
            this.labelR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelR.Name = "labelR";
            // 
            // ColorMonochrome
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DimGray;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelR);
            this.Controls.Add(this.labelG);
            this.Controls.Add(this.labelCool);
            this.Controls.Add(this.labelWarm);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelRG);
            this.Controls.Add(this.labelWC);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ColorMonochrome";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ColorMonochrome_FormClosed);
            this.Shown += new System.EventHandler(this.ColorMonochrome_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
        private void buttonOK_Click(object sender, EventArgs e)
        {
            m_bButtonOK = true;
            Close();
        }

        unsafe private void backgroundpictureBox1(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a thread-pool thread and receives the tunes boxed in e.Argument.
            ColorMonochromeTunes tunes = (ColorMonochromeTunes)e.Argument;

            lock (m_Send)
            {
                // Once the form is closed (its tunes sent back) or released, nothing is sent.
                if (m_bClosed) return;

                // A return of -1 skips both the chart update and the redraw.
                if (-1 != Module1.ImageQualitySetMonochromeTunes(m_CtrlImageQualitySettings, tunes.lTuneWC, tunes.lTuneRG, true, false))
                {
                    Module1.ImageQualitySetChartPosition(m_CtrlImageQualitySettings, tunes.lTuneRG, tunes.lTuneWC);

                    // Draw touches controls, so it is marshalled to the UI thread. The lock keeps
                    // the close and the release waiting, so the form still has its handle here.
                    if (m_bClosed == false) this.BeginInvoke(new voidDelegate(this.Draw));
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after every DoWork, including one that returned early because the
        /// form was closed, so clicks are accepted again.
        /// </summary>
        private void backgroundpictureBox1Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            m_bProcessing = false;
        }
    
        private void ColorMonochrome_Shown(object sender, EventArgs e)
        {
            Draw();
        }

        /// <summary>
        /// Hands the dialog its control (released with the form) and the camera's tunes, which
        /// Cancel or a close without OK sends back.
        /// </summary>
        unsafe public void SetCtrl(FFTCtrlImageQualitySettings* ctrl)
        {
            m_CtrlImageQualitySettings = ctrl;
            ColorMonochromeSelectPosition* m_ptr = *(ColorMonochromeSelectPosition**)(((int)m_CtrlImageQualitySettings) + 120);
            m_previousWC = m_ptr->t;
            m_previousRG = m_ptr->lTune;
            m_Init = true;
        }

        /// <summary>
        /// A click on the chart picks the tunes of the step under it (warm to the right, magenta
        /// upwards, -9..9 each) and sends them on a worker; clicks while one is sent, or off the
        /// chart's steps, are ignored.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_Init == false || m_bProcessing == true) return;

            // With a step of 20, half is 9*20 + 20/2 = 190, so x is accepted in (-190, 190] and y
            // in [-190, 190).
            int half = 9 * Module1.ChartStep + Module1.ChartStep / 2;
            int x = e.X - Module1.ChartCentre;
            // Screen Y grows downward, so subtracting from the centre makes clicks above it
            // positive.
            int y = Module1.ChartCentre - e.Y;
            if (x <= -half || half < x || y < -half || half <= y) return;

            ColorMonochromeTunes tunes = new ColorMonochromeTunes();
            // Math.Round rounds halves to even: with a step of 20, x = 70 gives 3.5, which rounds
            // to 4 and a tune of 40, and y = -30 gives -1.5, which rounds to -2 and a tune of -20.
            tunes.lTuneWC = (int)Math.Round((double)x / Module1.ChartStep) * 10;
            tunes.lTuneRG = (int)Math.Round((double)y / Module1.ChartStep) * 10;

            m_bProcessing = true;
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(backgroundpictureBox1);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundpictureBox1Completed);
            bw.RunWorkerAsync(tunes);
        }

        /// <summary>
        /// OK keeps the tunes on the camera; any other close sends back the ones it had when the
        /// dialog opened.
        /// </summary>
        unsafe private void ColorMonochrome_FormClosed(object sender, FormClosedEventArgs e)
        {
            lock (m_Send)
            {
                m_bClosed = true;
                // Because this runs under the lock, any send already in progress finishes first,
                // so the starting tunes are the last ones this form sends.
                if (m_bButtonOK == false && m_Init == true)
                {
                    Module1.ImageQualitySetMonochromeTunes(m_CtrlImageQualitySettings, m_previousWC, m_previousRG, true, false);
                }
            }
        }
    
    }
    
    /// <summary>
    /// Carries one click's pair to the worker; each value is a chart step index times 10.
    /// </summary>
    public class ColorMonochromeTunes
    {
        public int lTuneWC;
        public int lTuneRG;
    }
    
    public class CmbMenuItem
    {
        public string Text;
        public object Value;

        /// <summary>
        /// Returning Text lets a ComboBox with no DisplayMember show Text, while Value stays
        /// available to code.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
    
    public class CustomizeLabel : Label
    {
        System.ComponentModel.Container components = null;

        /// <summary>
        /// _text keeps the last assigned text while the label is blanked, so Show and Enable can
        /// restore it.
        /// </summary>
        private string _text;
        private bool _visible;

        public CustomizeLabel(string name)
        {
            bool success = false;
            try
            {
                _visible = true;
                _text = String.Empty;
                this.Name = name;
                this.BorderStyle = BorderStyle.None;
                this.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
                this.BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
                this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.Margin = new Padding(1, 1, 1, 1);
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// These are declared new, not override, so they run only through a CustomizeLabel
        /// reference; a call through Label or Control goes to the base method and leaves _visible
        /// unchanged.
        /// </summary>
        public new void Hide()
        {
            _visible = false;
            base.Text = String.Empty;
            base.Hide();
        }

        public new void Show()
        {
            _visible = true;
            base.Text = _text;
            base.Show();
        }

        /// <summary>
        /// Unlike Hide, this keeps the label shown with its background, only without text.
        /// </summary>
        public void Disable()
        {
            _visible = false;
            base.Text = String.Empty;
            base.Show();
        }

        public void Enable()
        {
            _visible = true;
            base.Text = _text;
            base.Show();
        }

        public override string Text
        {
            // Only the setter is overridden, so reading Text returns base.Text, which is empty
            // while the label is hidden or disabled rather than the stored _text.
            set
            {
                _text = value;
                if (_visible) base.Text = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
