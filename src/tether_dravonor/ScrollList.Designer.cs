#pragma warning disable 1591

namespace tether_dravonor
{
    partial class ScrollList
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScrollList));
            this.listScroll = new tether_dravonor.ScrollListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ilCheckMark = new System.Windows.Forms.ImageList(this.components);
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listScroll
            // 
            this.listScroll.BackgroundImageTiled = true;
            this.listScroll.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listScroll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listScroll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listScroll.FullRowSelect = true;
            this.listScroll.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listScroll.HideSelection = false;
            this.listScroll.Location = new System.Drawing.Point(0, 0);
            this.listScroll.MultiSelect = false;
            this.listScroll.Name = "listScroll";
            this.listScroll.Size = new System.Drawing.Size(120, 400);
            this.listScroll.SmallImageList = this.ilCheckMark;
            this.listScroll.TabIndex = 0;
            this.listScroll.UseCompatibleStateImageBehavior = false;
            this.listScroll.View = System.Windows.Forms.View.Details;
            this.listScroll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnListKeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 20;
            // 
            // ilCheckMark
            // 
            this.ilCheckMark.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCheckMark.ImageStream")));
            this.ilCheckMark.TransparentColor = System.Drawing.Color.Transparent;
            this.ilCheckMark.Images.SetKeyName(0, "S_CHECK_OFF.png");
            this.ilCheckMark.Images.SetKeyName(1, "check.png");
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 80;
            // 
            // ScrollList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listScroll);
            this.Name = "ScrollList";
            this.Size = new System.Drawing.Size(120, 400);
            this.ResumeLayout(false);

        }

        #endregion
        private ScrollListView listScroll;
        private System.Windows.Forms.ImageList ilCheckMark;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;

    }
}

#pragma warning restore 1591
