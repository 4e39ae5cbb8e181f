/*
 * A live histogram panel that reads its data straight from the memory of a native histogram
 * object. updateControls creates that object when first called, hooks histogramEvent to it as a
 * callback, draws the grey scale once, starts the live view when needed, and then draws. The
 * callback runs on the live view's thread and hands drawing to the UI thread with BeginInvoke.
 * drawPending keeps at most one draw queued. ui_DrawHistogram reads the counts, peaks, pixel
 * values and warning settings at fixed byte offsets, renders a new bitmap and swaps it in,
 * disposing the old one. Dispose releases the native object and both bitmaps.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace tether_dravonor
{
    public unsafe partial class UiHistogram : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Null until updateControls creates it; every read in ui_DrawHistogram goes through this
        /// pointer.
        /// </summary>
        public FFTCtrlHistogram* FFTCtrl = null;
        /// <summary>
        /// Set by ui_initialize so that callback registration and the scale drawing happen once.
        /// </summary>
        private bool init = false;

        private System.Windows.Forms.TableLayoutPanel design_LayoutTable;
        private System.Windows.Forms.Panel panel_0_0;
        private System.Windows.Forms.Panel panel_0_1;
        private System.Windows.Forms.Panel panel_1_0;
        private System.Windows.Forms.PictureBox pictureBoxHistogram;
        private System.Windows.Forms.Panel panel_1_1;
        private System.Windows.Forms.PictureBox pictureBoxLuminanceScale;
        private System.Windows.Forms.Panel panel_2_0;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label labelYValue;
        private System.Windows.Forms.Label labelR;
        private System.Windows.Forms.Label labelRValue;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelGValue;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelBValue;
        private System.Windows.Forms.Panel panel_2_1;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        private bool whiteBlackWarnShow = false;
        private Int32 dataMode = 0;
        /// <summary>
        /// Kept in a field so the delegate behind the native function pointer is not
        /// garbage-collected while the native side can still call it.
        /// </summary>
        private CtrlCallBackDelegate ctrlCallBack;
        /// <summary>
        /// True from the moment a draw is queued until ui_DrawHistogram starts; histogramEvent
        /// queues no more draws while it is set.
        /// </summary>
        private bool drawPending = false;

        public UiHistogram()
        {
            try
            {
                // この呼び出しは、Windows.Forms フォーム デザイナで必要です。
                InitializeComponent();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override unsafe void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    // Releases the native object through its base-pointer form; this runs before
                    // the bitmaps are cleared.
                    if (this.FFTCtrl != null)
                        FlashFaves.FFTBase_CtrlRelease((FFTBase*)this.FFTCtrl);
                    // Clearing the histogram here hides the value labels and disposes the current
                    // histogram bitmap; the scale's bitmap goes with it.
                    ui_ClearHistogram();
                    // The scale bitmap is not touched by ui_ClearHistogram, so it is disposed
                    // here.
                    if (pictureBoxLuminanceScale.Image != null)
                        pictureBoxLuminanceScale.Image.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Needs FFTCtrl to be non-null, because the callback is registered on it; updateControls
        /// creates it before calling this.
        /// </summary>
        void ui_initialize()
        {
            // コントロールのコールバックに関数を登録
            setCtrlCallBackFunc();

            //輝度スケールを作成
            DrawLuminanceScale();

            init = true;
        }

        //ヒストグラムのインジケーター類を消す
        void ui_ClearHistogram()
        {
            // Only the value labels are hidden; the captions Y, R, G and B keep their state.
            labelYValue.Hide();
            labelRValue.Hide();
            labelGValue.Hide();
            labelBValue.Hide();
            // The image is detached from the picture box before it is disposed, so the box never
            // paints a disposed bitmap.
            var image = this.pictureBoxHistogram.Image;
            this.pictureBoxHistogram.Image = null;
            if (image != null)
                image.Dispose();
        }

        /// <summary>
        /// ヒストグラムコントロールからのコールバック
        /// </summary>
        /// <param name="id"></param>
        /// <param name="val"></param>
        void ctrlEvent(int id, int val)
        {
        }

        /// <summary>
        /// Makes the histogram on the first call (and starts the live view when a body is there),
        /// then shows the histogram of the latest frame.
        /// </summary>
        public unsafe void updateControls()
        {
            if (this.FFTCtrl == null)
            {
                this.FFTCtrl = Module1.NewHistogram();
            }
            if (!this.init)
            {
                ui_initialize();
            }
            // Starts the live view only when the camera check returns exactly 1 and the live view
            // is not already running, so repeated calls do not restart it.
            if (Module1.IsCameraConnected(Module1.GlobalCamera()) == 1 && Module1.LiveviewRunning(Module1.SharedLiveview()) != 1)
            {
                Module1.LiveviewStart(Module1.SharedLiveview(), 0);
            }
            // Draws immediately as well, so the panel does not wait for the next callback.
            ui_DrawHistogram();
        }

        private unsafe void setCtrlCallBackFunc()
        {
            this.ctrlCallBack = new CtrlCallBackDelegate(histogramEvent);
            // No user parameter is passed, so the callback's userParam argument is not used.
            Module1.SetControlHandler((FFTBase*)this.FFTCtrl, (void*)System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(this.ctrlCallBack), null);
        }

        /// <summary>
        /// The histogram tells of new data (1) on the live view's thread; it is drawn on the
        /// control's, and data that comes while the last is still waiting to be drawn is left out.
        /// </summary>
        private unsafe int histogramEvent(int eventType, void* userParam, int lParam1, void* lParam2)
        {
            // Only event type 1 triggers a draw; BeginInvoke needs a created handle on a control
            // that is not being disposed.
            if (eventType == 1 && !this.drawPending && this.IsHandleCreated && !this.IsDisposed && !this.Disposing)
            {
                // Set before queuing, so events arriving before the draw runs are dropped rather
                // than piling up.
                this.drawPending = true;
                try
                {
                    this.BeginInvoke(new MethodInvoker(ui_DrawHistogram));
                }
                catch (InvalidOperationException)
                {
                    // If the handle went away between the check and BeginInvoke, the flag is
                    // cleared so a later event can try again.
                    this.drawPending = false;
                }
            }
            return 0;
        }

        /// <summary>
        /// Draws the counts of the frame's levels (luminance, or red, green and blue together, as
        /// the preferences say), each scaled to the highest, and shows the values of the pixel under
        /// the focus point. While the white/black warning is on, the levels it marks are tinted.
        /// </summary>
        private unsafe void ui_DrawHistogram()
        {
            // Cleared first, so a new frame can queue its draw while this one runs; updateControls
            // also calls this method directly.
            this.drawPending = false;
            if (this.FFTCtrl == null || this.IsDisposed)
            {
                return;
            }
            byte* histogram = (byte*)this.FFTCtrl;
            // A value of zero or below at this offset clears the display instead of drawing.
            if (*(long*)(histogram + 10424) <= 0L)
            {
                ui_ClearHistogram();
                return;
            }
            // Read on every draw, so a change of preference shows on the next frame; any value
            // other than "RGB" means luminance.
            this.dataMode = Preferences.Get("Histogram", "Luminance") == "RGB" ? 1 : 0;
            this.whiteBlackWarnShow = Module1.LiveviewWhiteBlackWarnOn(Module1.SharedLiveview());
            bool rgb = this.dataMode == 1;
            // Four tables of 256 long counts back to back; table k, level n is at index k*256+n.
            // Table 0 is used in luminance mode, and tables 1 to 3 in RGB mode.
            long* table = (long*)(histogram + 120);
            // Starting at 1 keeps the divisor below above zero when every peak is zero.
            long peak = 1L;
            // Luminance mode looks only at peak 0; RGB mode takes the largest of peaks 1 to 3, so
            // the three channels share one scale.
            for (int k = rgb ? 1 : 0; k <= (rgb ? 3 : 0); k++)
            {
                peak = Math.Max(peak, *(long*)(histogram + 10384 + k * 8));
            }

            // At least 1 pixel in each direction, because Bitmap rejects a zero width or height.
            int width = Math.Max(1, pictureBoxHistogram.Width);
            int height = Math.Max(1, pictureBoxHistogram.Height);
            // Mono shows 32-bit images with alpha in a picture box, not 24-bit ones.
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                int[] bars = new int[4];
                for (int x = 0; x < width; x++)
                {
                    // Maps each column to a level: with a width of 512, each level gets two
                    // columns; with a width of 100, column 99 gives level 253 and some levels are
                    // never drawn.
                    int level = x * 256 / width;
                    for (int k = 0; k < 4; k++)
                    {
                        // Counts above the peak are clamped, then scaled to the height. For
                        // example, a count of 500 with a peak of 1000 and a height of 80 gives a
                        // 40-pixel bar.
                        bars[k] = (int)(Math.Min(table[k * 256 + level], peak) * height / peak);
                    }
                    // Default background for columns outside both warning ranges.
                    byte[] back = { 0, 0, 0 };
                    // The high range is checked first, so a level that is in both ranges gets the
                    // first tint.
                    if (this.whiteBlackWarnShow && *(histogram + 10687) != 0 && level >= *(int*)(histogram + 10680))
                    {
                        // The three stored colour bytes are divided by 3 to dim them (240 becomes
                        // 80) and put in reverse order, since back maps to pixel bytes 0, 1 and 2.
                        back = new byte[] { (byte)(*(histogram + 10686) / 3), (byte)(*(histogram + 10685) / 3), (byte)(*(histogram + 10684) / 3) };
                    }
                    else if (this.whiteBlackWarnShow && *(histogram + 10695) != 0 && level <= *(int*)(histogram + 10688))
                    {
                        back = new byte[] { (byte)(*(histogram + 10694) / 3), (byte)(*(histogram + 10693) / 3), (byte)(*(histogram + 10692) / 3) };
                    }
                    for (int y = 0; y < height; y++)
                    {
                        // Rows are filled from the bottom (y = 0 is the last scan line), so bars
                        // grow upward.
                        byte* pixel = (byte*)bits.Scan0 + (height - 1 - y) * bits.Stride + x * 4;
                        // Every pixel is fully opaque, so nothing of the picture box's background
                        // shows through.
                        pixel[3] = 255;
                        if (rgb)
                        {
                            // Bytes 0 to 2 of a 32bppArgb pixel are blue, green and red. Each
                            // channel lights up on its own, so overlapping bars mix: red and green
                            // give yellow, and all three give white.
                            pixel[0] = y < bars[3] ? (byte)255 : back[0];
                            pixel[1] = y < bars[2] ? (byte)255 : back[1];
                            pixel[2] = y < bars[1] ? (byte)255 : back[2];
                        }
                        else if (y < bars[0])
                        {
                            // In luminance mode the bar is a light grey (220) over the background.
                            pixel[0] = pixel[1] = pixel[2] = 220;
                        }
                        else
                        {
                            pixel[0] = back[0];
                            pixel[1] = back[1];
                            pixel[2] = back[2];
                        }
                    }
                }
            }
            finally
            {
                // In finally, so the bits are unlocked even if filling the pixels throws.
                bitmap.UnlockBits(bits);
            }
            // The new bitmap is shown before the old one is disposed, so the box always holds a
            // live image.
            Image old = this.pictureBoxHistogram.Image;
            this.pictureBoxHistogram.Image = bitmap;
            if (old != null)
            {
                old.Dispose();
            }

            // The four ints starting at this offset fill the Y, R, G and B value labels in that
            // order.
            this.labelYValue.Text = (*(int*)(histogram + 10360)).ToString();
            this.labelRValue.Text = (*(int*)(histogram + 10364)).ToString();
            this.labelGValue.Text = (*(int*)(histogram + 10368)).ToString();
            this.labelBValue.Text = (*(int*)(histogram + 10372)).ToString();
            this.labelYValue.Show();
            // The Y value always shows; the R, G and B captions and values show only in RGB mode.
            this.labelR.Visible = this.labelRValue.Visible = rgb;
            this.labelG.Visible = this.labelGValue.Visible = rgb;
            this.labelB.Visible = this.labelBValue.Visible = rgb;
        }

        /// <summary>
        /// Its signature has to match what the native control calls through the pointer passed to
        /// SetControlHandler.
        /// </summary>
        private unsafe delegate int CtrlCallBackDelegate(int eventType, void* userParam, int lParam1, void* lParam2);

        // 輝度スケールを生成
        private void DrawLuminanceScale()
        {
            // Any failure here is reported in a message box and is not passed on, so ui_initialize
            // still sets init.
            try
            {
                //輝度スケール用ビットマップとGraphics
                Bitmap bitmap = new Bitmap(pictureBoxLuminanceScale.Width, pictureBoxLuminanceScale.Height, PixelFormat.Format32bppArgb);
                Graphics Graph = Graphics.FromImage(bitmap);

                //グラフィック設定
                Graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                Graph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                Graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                //輝度スケールを描画
                for (int i = 0; i < 256; i++)
                {
                    // A Pen for each of the 256 levels, released once its line is drawn.
                    Pen pen = new Pen(Color.FromArgb(i, i, i));
                    // One vertical line per level at x = level, from 0 to 255; columns beyond 255
                    // in a wider box stay unpainted.
                    Graph.DrawLine(pen, i, 0, i, pictureBoxLuminanceScale.Height);
                    pen.Dispose();
                }

                //ピクチャボックスに表示
                Graph.Dispose();
                // The bitmap stays owned by the picture box until Dispose releases it.
                this.pictureBoxLuminanceScale.Image = bitmap;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tether_dravonor.UiHistogram));
            this.design_LayoutTable = new System.Windows.Forms.TableLayoutPanel();
            this.panel_0_0 = new System.Windows.Forms.Panel();
            this.panel_0_1 = new System.Windows.Forms.Panel();
            this.panel_1_0 = new System.Windows.Forms.Panel();
            this.pictureBoxHistogram = new System.Windows.Forms.PictureBox();
            this.panel_1_1 = new System.Windows.Forms.Panel();
            this.pictureBoxLuminanceScale = new System.Windows.Forms.PictureBox();
            this.panel_2_0 = new System.Windows.Forms.Panel();
            this.labelY = new System.Windows.Forms.Label();
            this.labelYValue = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            this.labelRValue = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelGValue = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelBValue = new System.Windows.Forms.Label();
            this.panel_2_1 = new System.Windows.Forms.Panel();
            this.design_LayoutTable.SuspendLayout();
            this.panel_1_0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHistogram)).BeginInit();
            this.panel_1_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLuminanceScale)).BeginInit();
            this.panel_2_0.SuspendLayout();
            this.SuspendLayout();
            // 
            // design_LayoutTable
            // 
            resources.ApplyResources(this.design_LayoutTable, "design_LayoutTable");
            this.design_LayoutTable.BackColor = System.Drawing.Color.Transparent;
            this.design_LayoutTable.Controls.Add(this.panel_0_0, 0, 0);
            this.design_LayoutTable.Controls.Add(this.panel_0_1, 0, 1);
            this.design_LayoutTable.Controls.Add(this.panel_1_0, 1, 0);
            this.design_LayoutTable.Controls.Add(this.panel_1_1, 1, 1);
            this.design_LayoutTable.Controls.Add(this.panel_2_0, 2, 0);
            this.design_LayoutTable.Controls.Add(this.panel_2_1, 2, 1);
            this.design_LayoutTable.Name = "design_LayoutTable";
            // 
            // panel_0_0
            // 
            resources.ApplyResources(this.panel_0_0, "panel_0_0");
            this.panel_0_0.Name = "panel_0_0";
            // 
            // panel_0_1
            // 
            resources.ApplyResources(this.panel_0_1, "panel_0_1");
            this.panel_0_1.Name = "panel_0_1";
            // 
            // panel_1_0
            // 
            this.panel_1_0.Controls.Add(this.pictureBoxHistogram);
            resources.ApplyResources(this.panel_1_0, "panel_1_0");
            this.panel_1_0.Name = "panel_1_0";
            // 
            // pictureBoxHistogram
            // 
            this.pictureBoxHistogram.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pictureBoxHistogram, "pictureBoxHistogram");
            this.pictureBoxHistogram.Name = "pictureBoxHistogram";
            this.pictureBoxHistogram.TabStop = false;
            // 
            // panel_1_1
            // 
            this.panel_1_1.Controls.Add(this.pictureBoxLuminanceScale);
            resources.ApplyResources(this.panel_1_1, "panel_1_1");
            this.panel_1_1.Name = "panel_1_1";
            // 
            // pictureBoxLuminanceScale
            // 
            this.pictureBoxLuminanceScale.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pictureBoxLuminanceScale, "pictureBoxLuminanceScale");
            this.pictureBoxLuminanceScale.Name = "pictureBoxLuminanceScale";
            this.pictureBoxLuminanceScale.TabStop = false;
            // 
            // panel_2_0
            // 
            this.panel_2_0.Controls.Add(this.labelY);
            this.panel_2_0.Controls.Add(this.labelYValue);
            this.panel_2_0.Controls.Add(this.labelR);
            this.panel_2_0.Controls.Add(this.labelRValue);
            this.panel_2_0.Controls.Add(this.labelG);
            this.panel_2_0.Controls.Add(this.labelGValue);
            this.panel_2_0.Controls.Add(this.labelB);
            this.panel_2_0.Controls.Add(this.labelBValue);
            resources.ApplyResources(this.panel_2_0, "panel_2_0");
            this.panel_2_0.Name = "panel_2_0";
            // 
            // labelY
            // 
            resources.ApplyResources(this.labelY, "labelY");
            this.labelY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelY.Name = "labelY";
            // 
            // labelYValue
            // 
            resources.ApplyResources(this.labelYValue, "labelYValue");
            this.labelYValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelYValue.Name = "labelYValue";
            // 
            // labelR
            // 
            resources.ApplyResources(this.labelR, "labelR");
            this.labelR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelR.Name = "labelR";
            // 
            // labelRValue
            // 
            resources.ApplyResources(this.labelRValue, "labelRValue");
            this.labelRValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelRValue.Name = "labelRValue";
            // 
            // labelG
            // 
            resources.ApplyResources(this.labelG, "labelG");
            this.labelG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelG.Name = "labelG";
            // 
            // labelGValue
            // 
            resources.ApplyResources(this.labelGValue, "labelGValue");
            this.labelGValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelGValue.Name = "labelGValue";
            // 
            // labelB
            // 
            resources.ApplyResources(this.labelB, "labelB");
            this.labelB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelB.Name = "labelB";
            // 
            // labelBValue
            // 
            resources.ApplyResources(this.labelBValue, "labelBValue");
            this.labelBValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.labelBValue.Name = "labelBValue";
            // 
            // panel_2_1
            // 
            resources.ApplyResources(this.panel_2_1, "panel_2_1");
            this.panel_2_1.Name = "panel_2_1";
            // 
            // UiHistogram
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.design_LayoutTable);
            this.Name = "UiHistogram";
            this.Tag = "UiHistogramTitle";
            this.design_LayoutTable.ResumeLayout(false);
            this.panel_1_0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHistogram)).EndInit();
            this.panel_1_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLuminanceScale)).EndInit();
            this.panel_2_0.ResumeLayout(false);
            this.panel_2_0.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
