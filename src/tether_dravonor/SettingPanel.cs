/*
 * A collapsible section that hosts one UserControl under a header line. Clicking the header text
 * or either arrow flips showSwitch, and changeShow applies it. When opening, changeShow raises
 * Expand, shows the down arrow and shows pnlShow, which holds the hosted control; when closing, it
 * raises Closed and reverses each of these. The header text comes from this class's resources,
 * keyed by the hosted control's Tag. A new panel starts collapsed, and its constructor runs
 * changeShow before any handler can be attached.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace tether_dravonor
{
	/// <summary>
	/// SettingPanel の概要の説明です。
	/// </summary>
	public class SettingPanel : System.Windows.Forms.UserControl
	{
        //大項目の表示追加
        public System.Windows.Forms.UserControl view;
        //展開したとき
        public delegate void SettingPanelExpand(Object sender);
        /// <summary>
        /// Raised by changeShow just before the panel is shown, so handlers still see the old,
        /// collapsed layout.
        /// </summary>
        public event SettingPanelExpand Expand;
        //閉じたとき
        public delegate void SettingPanelClosed(Object sender);
        /// <summary>
        /// Raised by changeShow just before the panel is hidden, including once during
        /// construction, when it has no handlers.
        /// </summary>
        public event SettingPanelClosed Closed;

        private System.Windows.Forms.Label designLine;
        private System.Windows.Forms.Label toggleText;
        private System.Windows.Forms.PictureBox toggleMarkRight;
        private System.Windows.Forms.PictureBox toggleMarkUnder;
        private System.Windows.Forms.Panel pnlShow;
        private TableLayoutPanel tableLayoutPanel;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// The open state: true shows the hosted control, false collapses to the header only.
        /// </summary>
        private bool showSwitch = false;
        

		/// <summary>
		/// Chains to the parameterless constructor first, so the controls exist before ui is added
		/// to pnlShow.
		/// </summary>
		public SettingPanel( UserControl ui ) : this()
		{
            try
            {
                this.view = ui;
                this.pnlShow.Controls.Add(ui);

                //Resource Manager
                System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(tether_dravonor.SettingPanel));
                // The Tag must be a string naming a resource; any other Tag type fails the cast,
                // and the catch below disposes the panel.
                toggleText.Text = resources.GetString((string)ui.Tag);

                // Applies the initial collapsed state, hiding pnlShow and the down arrow.
                changeShow();
            }
            catch
            {
                this.Dispose();
                throw;
            }
		}

		public SettingPanel()
		{
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            try
            {
                InitializeComponent();
            }
            catch
            {
                Dispose();
                throw;
            }
		}

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(tether_dravonor.SettingPanel));
            this.pnlShow = new System.Windows.Forms.Panel();
            this.toggleText = new System.Windows.Forms.Label();
            this.designLine = new System.Windows.Forms.Label();
            this.toggleMarkRight = new System.Windows.Forms.PictureBox();
            this.toggleMarkUnder = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();

            ((System.ComponentModel.ISupportInitialize)(this.toggleMarkRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleMarkUnder)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlShow
            // 
            this.pnlShow.AutoSize = true;
            this.pnlShow.BackColor = System.Drawing.Color.Transparent;
            this.pnlShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlShow.Location = new System.Drawing.Point(0, 0);
            this.pnlShow.Margin = new System.Windows.Forms.Padding(0);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Size = new System.Drawing.Size(0, 0);
            this.pnlShow.TabIndex = 0;
            // 
            // toggleText
            // 
            this.toggleText.AutoEllipsis = true;
            this.toggleText.BackColor = System.Drawing.Color.Transparent;
            this.toggleText.ForeColor = System.Drawing.Color.White;
            this.toggleText.Location = new System.Drawing.Point(19, 5);
            this.toggleText.Margin = new System.Windows.Forms.Padding(1);
            this.toggleText.Name = "toggleText";
            this.toggleText.Size = new System.Drawing.Size(380, 20);
            this.toggleText.TabIndex = 0;
            this.toggleText.Text = "tglBtn";
            this.toggleText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toggleText.Click += new System.EventHandler(this.switchChange);
            // 
            // designLine
            // 
            this.designLine.BackColor = System.Drawing.Color.Gray;
            this.designLine.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.designLine.Location = new System.Drawing.Point(0, 0);
            this.designLine.Margin = new System.Windows.Forms.Padding(0);
            this.designLine.Name = "designLine";
            this.designLine.Size = new System.Drawing.Size(400, 1);
            this.designLine.TabIndex = 0;
            // 
            // toggleMarkRight
            // 
            this.toggleMarkRight.BackColor = System.Drawing.Color.Transparent;
            this.toggleMarkRight.Image = ((System.Drawing.Image)(resources.GetObject("toggleMarkRight.Image")));
            this.toggleMarkRight.Location = new System.Drawing.Point(3, 8);
            this.toggleMarkRight.Margin = new System.Windows.Forms.Padding(0);
            this.toggleMarkRight.Name = "toggleMarkRight";
            this.toggleMarkRight.Size = new System.Drawing.Size(13, 13);
            this.toggleMarkRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.toggleMarkRight.TabIndex = 0;
            this.toggleMarkRight.TabStop = false;
            this.toggleMarkRight.Click += new System.EventHandler(this.switchChange);
            // 
            // toggleMarkUnder
            // 
            this.toggleMarkUnder.BackColor = System.Drawing.Color.Transparent;
            this.toggleMarkUnder.Image = ((System.Drawing.Image)(resources.GetObject("toggleMarkUnder.Image")));
            this.toggleMarkUnder.Location = new System.Drawing.Point(3, 8);
            this.toggleMarkUnder.Margin = new System.Windows.Forms.Padding(0);
            this.toggleMarkUnder.Name = "toggleMarkUnder";
            this.toggleMarkUnder.Size = new System.Drawing.Size(13, 13);
            this.toggleMarkUnder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.toggleMarkUnder.TabIndex = 0;
            this.toggleMarkUnder.TabStop = false;
            this.toggleMarkUnder.Click += new System.EventHandler(this.switchChange);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.BackColor = System.Drawing.Color.DimGray;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.designLine, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.pnlShow, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(400, 1);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // SettingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.toggleMarkUnder);
            this.Controls.Add(this.toggleMarkRight);
            this.Controls.Add(this.toggleText);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SettingPanel";
            this.Size = new System.Drawing.Size(400, 30);
            ((System.ComponentModel.ISupportInitialize)(this.toggleMarkRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleMarkUnder)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

        /// <summary>
        /// The argument, not this, is what handlers receive as sender; changeShow always passes
        /// this.
        /// </summary>
        public void fireExpand(SettingPanel @object)
        {
            // イベントを発生させる
            if (Expand != null)
            {
                Expand(@object);
            }
        }

        /// <summary>
        /// Virtual, so a subclass can change what closing reports; changeShow calls it through this
        /// method.
        /// </summary>
        public virtual void fireClosed(SettingPanel @object)
        {
            if (Closed != null)
            {
                Closed(@object);
            }
        }

        /// <summary>
        /// Forces the open state; on a panel that is already open it raises Expand again.
        /// </summary>
        public void openShow()
        {
            showSwitch = true;
            changeShow();
        }

        void changeShow()
        {
            //サイズ
            {
                if (showSwitch)
                {
                    fireExpand(this);
                    toggleMarkRight.Hide();
                    toggleMarkUnder.Show();
                    pnlShow.Show();
                }
                else
                {
                    fireClosed(this);
                    toggleMarkRight.Show();
                    toggleMarkUnder.Hide();
                    pnlShow.Hide();
                }
            }
        }

        /// <summary>
        /// Shared Click handler for the header text and both arrow images, so clicking any of them
        /// toggles the section.
        /// </summary>
        void switchChange(object sender, EventArgs e)
        {
            bool b = !showSwitch;
            showSwitch = b;
            changeShow();
        }

        }
}
