#pragma warning disable 1591

namespace tether_dravonor
{
    public partial class FinderGrid
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        
        
        protected override unsafe void Dispose(bool disposing)
        {
            
            
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

				if (FFTCtrl != null)
				{
					FFTBase.FFT_Release(FFTCtrl);
					FFTCtrl = null;
				}
            }
            base.Dispose(disposing);
          
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinderGrid));
			this.btnSetting = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.imgGuidelineView = new System.Windows.Forms.PictureBox();
			this.lblHorizonPercent = new System.Windows.Forms.Label();
			this.lblVerticalPercent = new System.Windows.Forms.Label();
			this.chkHorizon = new System.Windows.Forms.CheckBox();
			this.btnHDFlaming = new System.Windows.Forms.Button();
			this.verticalSlider = new System.Windows.Forms.TrackBar();
			this.chkVertical = new System.Windows.Forms.CheckBox();
			this.horizonSlider = new System.Windows.Forms.TrackBar();
			this.cmbColor = new System.Windows.Forms.ComboBox();
			this.lblColor = new System.Windows.Forms.Label();
			this.lblTransmittance = new System.Windows.Forms.Label();
			this.cmbAlpha = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.imgGuidelineView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.verticalSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.horizonSlider)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSetting
			// 
			resources.ApplyResources(this.btnSetting, "btnSetting");
			this.btnSetting.BackColor = System.Drawing.Color.Transparent;
			this.btnSetting.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
			this.btnSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.btnSetting.Name = "btnSetting";
			this.btnSetting.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// imgGuidelineView
			// 
			resources.ApplyResources(this.imgGuidelineView, "imgGuidelineView");
			this.imgGuidelineView.BackColor = System.Drawing.Color.Black;
			this.imgGuidelineView.Name = "imgGuidelineView";
			this.imgGuidelineView.TabStop = false;
			// 
			// lblHorizonPercent
			// 
			resources.ApplyResources(this.lblHorizonPercent, "lblHorizonPercent");
			this.lblHorizonPercent.BackColor = System.Drawing.Color.Transparent;
			this.lblHorizonPercent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblHorizonPercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.lblHorizonPercent.Name = "lblHorizonPercent";
			// 
			// lblVerticalPercent
			// 
			resources.ApplyResources(this.lblVerticalPercent, "lblVerticalPercent");
			this.lblVerticalPercent.BackColor = System.Drawing.Color.Transparent;
			this.lblVerticalPercent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblVerticalPercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.lblVerticalPercent.Name = "lblVerticalPercent";
			// 
			// chkHorizon
			// 
			resources.ApplyResources(this.chkHorizon, "chkHorizon");
			this.chkHorizon.BackColor = System.Drawing.Color.Transparent;
			this.chkHorizon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.chkHorizon.Name = "chkHorizon";
			this.chkHorizon.CheckedChanged += new System.EventHandler(this.chkHorizon_CheckedChanged);
			// 
			// btnHDFlaming
			// 
			resources.ApplyResources(this.btnHDFlaming, "btnHDFlaming");
			this.btnHDFlaming.BackColor = System.Drawing.Color.Transparent;
			this.btnHDFlaming.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnHDFlaming.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
			this.btnHDFlaming.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnHDFlaming.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.btnHDFlaming.Name = "btnHDFlaming";
			this.btnHDFlaming.Click += new System.EventHandler(this.btnHDFlaming_Click);
			// 
			// verticalSlider
			// 
			resources.ApplyResources(this.verticalSlider, "verticalSlider");
			this.verticalSlider.BackColor = System.Drawing.Color.DimGray;
			this.verticalSlider.LargeChange = 1;
			this.verticalSlider.Maximum = 2;
			this.verticalSlider.Name = "verticalSlider";
			this.verticalSlider.TickStyle = System.Windows.Forms.TickStyle.None;
			this.verticalSlider.Value = 1;
			this.verticalSlider.Scroll += new System.EventHandler(this.verticalSlider_Scroll);
			// 
			// chkVertical
			// 
			resources.ApplyResources(this.chkVertical, "chkVertical");
			this.chkVertical.BackColor = System.Drawing.Color.Transparent;
			this.chkVertical.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.chkVertical.Name = "chkVertical";
			this.chkVertical.CheckedChanged += new System.EventHandler(this.chkVertical_CheckedChanged);
			// 
			// horizonSlider
			// 
			resources.ApplyResources(this.horizonSlider, "horizonSlider");
			this.horizonSlider.BackColor = System.Drawing.Color.DimGray;
			this.horizonSlider.LargeChange = 1;
			this.horizonSlider.Maximum = 2;
			this.horizonSlider.Name = "horizonSlider";
			this.horizonSlider.TickStyle = System.Windows.Forms.TickStyle.None;
			this.horizonSlider.Value = 1;
			this.horizonSlider.Scroll += new System.EventHandler(this.horizonSlider_Scroll);
			// 
			// cmbColor
			// 
			resources.ApplyResources(this.cmbColor, "cmbColor");
			this.cmbColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
			this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.cmbColor.FormattingEnabled = true;
			this.cmbColor.Name = "cmbColor";
			this.cmbColor.SelectionChangeCommitted += new System.EventHandler(this.cmbColor_SelectionChangeCommitted);
			// 
			// lblColor
			// 
			resources.ApplyResources(this.lblColor, "lblColor");
			this.lblColor.BackColor = System.Drawing.Color.Transparent;
			this.lblColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.lblColor.Name = "lblColor";
			// 
			// lblTransmittance
			// 
			resources.ApplyResources(this.lblTransmittance, "lblTransmittance");
			this.lblTransmittance.BackColor = System.Drawing.Color.Transparent;
			this.lblTransmittance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.lblTransmittance.Name = "lblTransmittance";
			// 
			// cmbAlpha
			// 
			resources.ApplyResources(this.cmbAlpha, "cmbAlpha");
			this.cmbAlpha.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
			this.cmbAlpha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAlpha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.cmbAlpha.FormattingEnabled = true;
			this.cmbAlpha.Name = "cmbAlpha";
			this.cmbAlpha.SelectionChangeCommitted += new System.EventHandler(this.cmbAlpha_SelectionChangeCommitted);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.btnSetting;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.DimGray;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.lblTransmittance);
			this.Controls.Add(this.cmbAlpha);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.cmbColor);
			this.Controls.Add(this.horizonSlider);
			this.Controls.Add(this.chkVertical);
			this.Controls.Add(this.verticalSlider);
			this.Controls.Add(this.btnHDFlaming);
			this.Controls.Add(this.chkHorizon);
			this.Controls.Add(this.lblVerticalPercent);
			this.Controls.Add(this.lblHorizonPercent);
			this.Controls.Add(this.imgGuidelineView);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSetting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FinderGrid";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FinderGrid_Load);
			this.Shown += new System.EventHandler(this.FinderGrid_Shown);
			((System.ComponentModel.ISupportInitialize)(this.imgGuidelineView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.verticalSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.horizonSlider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public unsafe FFTCtrlFinderGridWindow* FFTCtrl;
		public unsafe SDK_FrameGuideGridInfo* m_pFrameGuideGridInfo;

		private System.Windows.Forms.Button btnSetting;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.PictureBox imgGuidelineView;
		private System.Windows.Forms.Label lblHorizonPercent;
		private System.Windows.Forms.Label lblVerticalPercent;
		private System.Windows.Forms.CheckBox chkHorizon;
		private System.Windows.Forms.Button btnHDFlaming;
		private System.Windows.Forms.TrackBar verticalSlider;
		private System.Windows.Forms.CheckBox chkVertical;
		private System.Windows.Forms.TrackBar horizonSlider;
		private System.Windows.Forms.ComboBox cmbColor;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.Label lblTransmittance;
		private System.Windows.Forms.ComboBox cmbAlpha;

		private bool m_Init;


	}
}
#pragma warning restore 1591
