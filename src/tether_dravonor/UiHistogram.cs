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
        /// Native control pointer; null until assigned elsewhere, and released in Dispose only when
        /// non-null.
        /// </summary>
        public FFTCtrlHistogram* FFTCtrl = null;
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
                    if (this.FFTCtrl != null)
                        FlashFaves.FFTBase_CtrlRelease((FFTBase*)this.FFTCtrl);
                    // Clearing the histogram here hides the value labels and disposes the current
                    // histogram bitmap.
                    ui_ClearHistogram();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        void ui_initialize()
        {
            // コントロールのコールバックに関数を登録
            setCtrlCallBackFunc();

            //輝度スケールを作成
            DrawLuminanceScale();

            // init only becomes true after callbacks are registered and the scale is drawn.
            init = true;
        }

        //ヒストグラムのインジケーター類を消す
        void ui_ClearHistogram()
        {
            labelYValue.Hide();
            labelRValue.Hide();
            labelGValue.Hide();
            labelBValue.Hide();
            var image = this.pictureBoxHistogram.Image;
            // Image is detached from the picture box before disposal so the control never paints a
            // disposed bitmap.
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

        // 輝度スケールを生成
        private void DrawLuminanceScale()
        {
            try
            {
                //輝度スケール用ビットマップとGraphics
                Bitmap bitmap = new Bitmap(pictureBoxLuminanceScale.Width, pictureBoxLuminanceScale.Height, PixelFormat.Format24bppRgb);
                Graphics Graph = Graphics.FromImage(bitmap);

                //グラフィック設定
                Graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                Graph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                Graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                //輝度スケールを描画
                for (int i = 0; i < 256; i++)
                {
                    // A new Pen is created for each of the 256 levels and not disposed here.
                    Pen pen = new Pen(Color.FromArgb(i, i, i));
                    Graph.DrawLine(pen, i, 0, i, pictureBoxLuminanceScale.Height);
                }

                //ピクチャボックスに表示
                Graph.Dispose();
                // The bitmap now belongs to the picture box; any previous scale image is replaced
                // without being disposed.
                this.pictureBoxLuminanceScale.Image = bitmap;
            }
            catch (Exception e)
            {
                // Drawing errors are reported to the user instead of being thrown, so the scale
                // may simply be left empty.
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
