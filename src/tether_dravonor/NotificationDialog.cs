/*
 * A fixed-border, topmost dialog with no control box or taskbar entry, showing a picture, a title
 * and a message whose layout and text come from the form's resources. The constructor builds the
 * controls and then sets the title in a bold version of the form's font. If any step fails, it
 * disposes the half-built form before rethrowing.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace tether_dravonor
{
    /// <summary>
    /// NotificationWindow の概要の説明です。
    /// </summary>
    public class NotificationDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelMsg;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public NotificationDialog()
        {
            try
            {
                //
                // Windows フォーム デザイナ サポートに必要です。
                //
                InitializeComponent();

                // 太文字表示
                var font = Font;
                Font = font;

                // The bold font keeps the form font's family and size, so only the weight of the
                // title differs from the message.
                var fontBold = new System.Drawing.Font(font.FontFamily, font.Size, System.Drawing.FontStyle.Bold);
                labelTitle.Font = fontBold;
            }
            catch
            {
                // Disposing here releases whatever InitializeComponent created before the failure;
                // the throw still reaches the caller.
                this.Dispose();
                throw;
            }
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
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
                // Sits in finally so the base form is released even if disposing the component
                // container throws.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationDialog));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.AutoEllipsis = true;
            this.labelTitle.Name = "labelTitle";
            // 
            // labelMsg
            // 
            resources.ApplyResources(this.labelMsg, "labelMsg");
            this.labelMsg.AutoEllipsis = true;
            this.labelMsg.Name = "labelMsg";
            // 
            // NotificationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotificationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
