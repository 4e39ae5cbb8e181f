/*
 * A labelled track bar with a number box beside it, whose value is reported to listeners through
 * FuncEvent. Dragging the bar writes each value into the box, but FuncEvent is raised only when
 * the mouse is released over the bar or when a typed number is committed. The bar ignores arrow
 * keys and the mouse wheel, so it moves only by mouse. Typing is filtered on each change into
 * tmpNum, which textValue_LostFocus later checks against the bar's range and applies.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace tether_dravonor
{
    /// <summary>
    /// スライダーコントロール
    /// </summary>
    public partial class Slider : UserControl
    {
        public Label myName;
        public TrackBar trackBar;
        public TextBox textValue;
        /// <summary>
        /// The number last parsed from the box, or the bar's value when the box holds no number;
        /// textValue_LostFocus commits it.
        /// </summary>
        private int tmpNum;
        private System.ComponentModel.Container components = null;

        //===============================================
        // デリゲート
        //===============================================
        public delegate void EventHandler(Object sender, int val);

        //===============================================
        // デリゲートイベント
        //===============================================
        public event EventHandler FuncEvent;

        //===============================================
        // コンストラクタ
        //===============================================
        public Slider()
        {
            InitializeComponent();

            tmpNum = 0;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //===============================================
        // イベント
        //===============================================
        private void trackBar_ValueChanged(Object sender, EventArgs e)
        {
            // Also fires when textValue_LostFocus sets the value, which keeps box and bar in step;
            // during a drag only the box follows, and listeners wait for MouseUp.
            textValue.Text = "" + trackBar.Value;
        }

        private void trackBar_KeyDown(Object sender, KeyEventArgs e)
        {
            // A handled KeyDown is not passed on to the track bar, so arrow and page keys cannot
            // move it or skip FuncEvent.
            e.Handled = true;
        }

        private void trackBar_MouseUp(Object sender, MouseEventArgs e)
        {
            if (FuncEvent != null)
                FuncEvent(this, this.trackBar.Value);
        }

        /// <summary>
        /// Wheel events arrive as HandledMouseEventArgs; marking them handled stops the bar from
        /// scrolling.
        /// </summary>
        private void trackBar_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Keeps only digits (and a leading minus when the range allows negatives) and holds the
        /// typed number in tmpNum; an empty or unfinished entry holds the current value.
        /// </summary>
        private void textValue_TextChanged(Object sender, EventArgs e)
        {
            string text = textValue.Text;
            string digits = "";
            foreach (char c in text)
            {
                if ('0' <= c && c <= '9')
                    digits += c;
            }
            // A minus sign survives only at the front and only for a range with negatives: "-1a2"
            // becomes "-12" when Minimum is below 0, and "12" otherwise.
            if (text.StartsWith("-") && trackBar.Minimum < 0)
                digits = "-" + digits;
            if (digits != text)
            {
                // Writing the filtered text raises TextChanged again; on that pass digits equals
                // the text, so it stops. The caret goes to the end so typing carries on after the
                // last digit.
                textValue.Text = digits;
                textValue.SelectionStart = digits.Length;
            }

            int val;
            // TryParse fails on "" and on a lone "-", and tmpNum then holds the bar's value;
            // MaxLength 4 keeps any parsed number well inside int.
            if (int.TryParse(digits, out val))
                tmpNum = val;
            else
                tmpNum = trackBar.Value;
        }

        /// <summary>
        /// Leaving the box commits the typed number: inside the track bar's range it becomes the
        /// value and FuncEvent is raised if it changed; outside it is refused and the box shows
        /// the current value again.
        /// </summary>
        private void textValue_LostFocus(Object sender, EventArgs e)
        {
            int val = tmpNum;
            // With Maximum 100 and the value at 50, typing 150 is refused and the box shows 50
            // again; typing 50 changes nothing and raises no event.
            if (textValue.Text.Length != 0 && trackBar.Minimum <= val && val <= trackBar.Maximum && val != trackBar.Value)
            {
                trackBar.Value = val;
                if (FuncEvent != null)
                    FuncEvent(this, val);
            }
            // Rewriting the box also normalises entries such as "007" to "7".
            textValue.Text = "" + trackBar.Value;
        }

        private void InitializeComponent()
        {
            this.myName = new System.Windows.Forms.Label();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.textValue = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // myName
            // 
            this.myName.AutoEllipsis = true;
            this.myName.BackColor = System.Drawing.Color.Transparent;
            this.myName.ForeColor = System.Drawing.Color.White;
            this.myName.Location = new System.Drawing.Point(3, 0);
            this.myName.Name = "myName";
            this.myName.Size = new System.Drawing.Size(119, 23);
            this.myName.TabIndex = 0;
            this.myName.Text = "Text";
            this.myName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // trackBar
            // 
            this.trackBar.AutoSize = false;
            this.trackBar.BackColor = System.Drawing.Color.DimGray;
            this.trackBar.Location = new System.Drawing.Point(125, 0);
            this.trackBar.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar.Maximum = 100;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(150, 23);
            this.trackBar.TabIndex = 1;
            this.trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar.Value = 50;
            this.trackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            this.trackBar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trackBar_KeyDown);
            this.trackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseUp);
            this.trackBar.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseWheel);
            // 
            // textValue
            // 
            this.textValue.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.textValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textValue.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue.Location = new System.Drawing.Point(278, 3);
            this.textValue.MaxLength = 4;
            this.textValue.Name = "textValue";
            this.textValue.Size = new System.Drawing.Size(30, 19);
            this.textValue.TabIndex = 2;
            this.textValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textValue.TextChanged += new System.EventHandler(this.textValue_TextChanged);
            this.textValue.Leave += new System.EventHandler(this.textValue_LostFocus);
            // 
            // Slider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.myName);
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.textValue);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Slider";
            this.Size = new System.Drawing.Size(400, 25);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
