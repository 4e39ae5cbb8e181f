/*
 * Shows four camera shooting settings, one row each, and lets the user change them through a
 * context menu or the mouse wheel on the row. updateControls is the entry point: its first call
 * creates the native control and runs ui_initialize once, which finds the camera, builds the menus
 * and registers ctrlEvent; from then on, each event the control reports queues updateControls on
 * the panel's thread. Each refresh enables the rows the camera supports, or clears and disables
 * all of them when no camera is connected. A chosen value goes to the camera from a
 * BackgroundWorker, and Dispose finalizes the native control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace tether_dravonor
{
	/// <summary>
	/// UiShootingSettings の概説です。
	/// </summary>
	public partial class UiShootingSettings : UserControl
	{
		private System.Windows.Forms.TableLayoutPanel design_LayoutTable;
		private System.Windows.Forms.Panel panel_0_0;
		private System.Windows.Forms.Label lbl_SportsFinder;
		private System.Windows.Forms.Panel panel_1_0;
		private System.Windows.Forms.Label lbl_SportsFinderModeValue;
		private System.Windows.Forms.PictureBox pictureBoxSportsFinderMode;
		private System.Windows.Forms.Panel panel_0_1;
		private System.Windows.Forms.Panel panel_0_1_line;
		private System.Windows.Forms.Label lbl_MeteringMode;
		private System.Windows.Forms.Panel panel_1_1;
		private System.Windows.Forms.Panel panel_1_1_line;
		private System.Windows.Forms.Label lbl_MeteringModeValue;
		private System.Windows.Forms.PictureBox pictureBoxMeteringMode;
		private System.Windows.Forms.Panel panel_0_2;
		private System.Windows.Forms.Panel panel_0_2_line;
		private System.Windows.Forms.Label lbl_ISMode;
		private System.Windows.Forms.Panel panel_1_2;
		private System.Windows.Forms.Panel panel_1_2_line;
		private System.Windows.Forms.Label lbl_ISModeValue;
		private System.Windows.Forms.PictureBox pictureBoxISMode;
		private System.Windows.Forms.Panel panel_0_3;
		private System.Windows.Forms.Panel panel_0_3_line;
		private System.Windows.Forms.Label lbl_CropMode;
		private System.Windows.Forms.Panel panel_1_3;
		private System.Windows.Forms.Panel panel_1_3_line;
		private System.Windows.Forms.Label lbl_CropModeValue;
		private System.Windows.Forms.PictureBox pictureBoxCropMode;
		private ContextMenuStripEx contextMenuSportsFinderMode;
		private ContextMenuStripEx contextMenuMeteringMode;
		private ContextMenuStripEx contextMenuISMode;
		private ContextMenuStripEx contextMenuCropMode;
		private IContainer components;
		/// <summary>
		/// Native control the rows read and write; it is created on the first updateControls call
		/// and finalized in Dispose.
		/// </summary>
		public unsafe FFTCtrlShootingSettings* FFTCtrl;
		/// <summary>
		/// Set before ui_initialize runs, so the initialisation happens once per panel.
		/// </summary>
		private bool init;
		/// <summary>
		/// Camera found in ui_initialize; ui_enable and the stabiliser handlers read its
		/// m_cameraInfo.m_ISMode directly, so it must be set before any of them run.
		/// </summary>
		private unsafe CFFCamera* m_FFCamera;

		public UiShootingSettings()
		{
			init = false;
			InitializeComponent();
		}
		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// Disposes the designer components, then hands the native control to its finalize call;
		/// base.Dispose sits in finally, so it runs even if either step throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		unsafe protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				try
				{
					// 構成要素の Dispose
					if(components != null)
					{
						components.Dispose();
					}
					if (FFTCtrl != null)
					{
						Callback.FFTCtrlShootingSettings_Finalize(FFTCtrl);
					}
				}
				finally {
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		unsafe private void ui_initialize()
		{
			// The camera comes first because ui_enable, called next, dereferences m_FFCamera.
			m_FFCamera = Callback.CFFCamera_GetCamera();
			initializeContextMenuStripEx();
			ui_enable();
			ui_reset();
			// Registering the callback last means ctrlEvent cannot fire before the menus and rows
			// are set up.
			setCtrlCallBackFunc();
		}

		/// <summary>
		/// The sports finder and crop rows follow the camera's availability queries. The metering
		/// row is always on, and the stabiliser row is off only when m_ISMode equals 2, the value
		/// ISModeNone names.
		/// </summary>
		unsafe private void ui_enable()
		{
			if (Callback.CFFCamera_getAvailableSportsFinderMode(m_FFCamera) != 0)
			{
				lbl_SportsFinder.Enabled = true;
				lbl_SportsFinderModeValue.Enabled = true;
				pictureBoxSportsFinderMode.Enabled = true;
			}
			else
			{
				lbl_SportsFinder.Enabled = false;
				lbl_SportsFinderModeValue.Enabled = false;
				pictureBoxSportsFinderMode.Enabled = false;
			}
			lbl_MeteringMode.Enabled = true;
			lbl_MeteringModeValue.Enabled = true;
			pictureBoxMeteringMode.Enabled = true;
			if (m_FFCamera->m_cameraInfo.m_ISMode != 2)
			{
				lbl_ISMode.Enabled = true;
				lbl_ISModeValue.Enabled = true;
				pictureBoxISMode.Enabled = true;
			}
			else
			{
				lbl_ISMode.Enabled = false;
				lbl_ISModeValue.Enabled = false;
				pictureBoxISMode.Enabled = false;
			}
			if (Callback.CFFCamera_getAvailableCropMode(m_FFCamera) != 0)
			{
				lbl_CropMode.Enabled = true;
				lbl_CropModeValue.Enabled = true;
				pictureBoxCropMode.Enabled = true;
			}
			else
			{
				lbl_CropMode.Enabled = false;
				lbl_CropModeValue.Enabled = false;
				pictureBoxCropMode.Enabled = false;
			}
		}

		private void ui_disable()
		{
			lbl_SportsFinder.Enabled = false;
			lbl_SportsFinderModeValue.Enabled = false;
			pictureBoxSportsFinderMode.Enabled = false;
			lbl_MeteringMode.Enabled = false;
			lbl_MeteringModeValue.Enabled = false;
			pictureBoxMeteringMode.Enabled = false;
			lbl_ISMode.Enabled = false;
			lbl_ISModeValue.Enabled = false;
			pictureBoxISMode.Enabled = false;
			lbl_CropMode.Enabled = false;
			lbl_CropModeValue.Enabled = false;
			pictureBoxCropMode.Enabled = false;
		}

		/// <summary>
		/// Each menu is hidden if shown, then closed, disposed and its field set to null; the Click
		/// handlers rebuild it through initializeContextMenuStripEx, which only creates menus whose
		/// field is null.
		/// </summary>
		private void close_childWindow()
		{
			if (contextMenuSportsFinderMode != null)
			{
				if (contextMenuSportsFinderMode.Visible == true) {
					contextMenuSportsFinderMode.Hide();
				}
				contextMenuSportsFinderMode.Close();
				contextMenuSportsFinderMode.Dispose();
				contextMenuSportsFinderMode = null;
			}
			if (contextMenuMeteringMode != null)
			{
				if (contextMenuMeteringMode.Visible == true) {
					contextMenuMeteringMode.Hide();
				}
				contextMenuMeteringMode.Close();
				contextMenuMeteringMode.Dispose();
				contextMenuMeteringMode = null;
			}
			if (contextMenuISMode != null)
			{
				if (contextMenuISMode.Visible == true) {
					contextMenuISMode.Hide();
				}
				contextMenuISMode.Close();
				contextMenuISMode.Dispose();
				contextMenuISMode = null;
			}
			if (contextMenuCropMode != null)
			{
				if (contextMenuCropMode.Visible == true) {
					contextMenuCropMode.Hide();
				}
				contextMenuCropMode.Close();
				contextMenuCropMode.Dispose();
				contextMenuCropMode = null;
			}
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiShootingSettings));
			this.design_LayoutTable = new System.Windows.Forms.TableLayoutPanel();
			this.panel_0_0 = new System.Windows.Forms.Panel();
			this.lbl_SportsFinder = new System.Windows.Forms.Label();
			this.panel_1_0 = new System.Windows.Forms.Panel();
			this.lbl_SportsFinderModeValue = new System.Windows.Forms.Label();
			this.pictureBoxSportsFinderMode = new System.Windows.Forms.PictureBox();
			this.panel_0_1 = new System.Windows.Forms.Panel();
			this.panel_0_1_line = new System.Windows.Forms.Panel();
			this.lbl_MeteringMode = new System.Windows.Forms.Label();
			this.panel_1_1 = new System.Windows.Forms.Panel();
			this.panel_1_1_line = new System.Windows.Forms.Panel();
			this.lbl_MeteringModeValue = new System.Windows.Forms.Label();
			this.pictureBoxMeteringMode = new System.Windows.Forms.PictureBox();
			this.panel_0_2 = new System.Windows.Forms.Panel();
			this.panel_0_2_line = new System.Windows.Forms.Panel();
			this.lbl_ISMode = new System.Windows.Forms.Label();
			this.panel_1_2 = new System.Windows.Forms.Panel();
			this.panel_1_2_line = new System.Windows.Forms.Panel();
			this.lbl_ISModeValue = new System.Windows.Forms.Label();
			this.pictureBoxISMode = new System.Windows.Forms.PictureBox();
			this.panel_0_3 = new System.Windows.Forms.Panel();
			this.panel_0_3_line = new System.Windows.Forms.Panel();
			this.lbl_CropMode = new System.Windows.Forms.Label();
			this.panel_1_3 = new System.Windows.Forms.Panel();
			this.panel_1_3_line = new System.Windows.Forms.Panel();
			this.lbl_CropModeValue = new System.Windows.Forms.Label();
			this.pictureBoxCropMode = new System.Windows.Forms.PictureBox();
			this.design_LayoutTable.SuspendLayout();
			this.panel_0_0.SuspendLayout();
			this.panel_1_0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSportsFinderMode)).BeginInit();
			this.panel_0_1.SuspendLayout();
			this.panel_1_1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMeteringMode)).BeginInit();
			this.panel_0_2.SuspendLayout();
			this.panel_1_2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxISMode)).BeginInit();
			this.panel_0_3.SuspendLayout();
			this.panel_1_3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCropMode)).BeginInit();
			this.SuspendLayout();
			// 
			// design_LayoutTable
			// 
			resources.ApplyResources(this.design_LayoutTable, "design_LayoutTable");
			this.design_LayoutTable.BackColor = System.Drawing.Color.Transparent;
			this.design_LayoutTable.Controls.Add(this.panel_0_0, 0, 0);
			this.design_LayoutTable.Controls.Add(this.panel_1_0, 1, 0);
			this.design_LayoutTable.Controls.Add(this.panel_0_1, 0, 1);
			this.design_LayoutTable.Controls.Add(this.panel_1_1, 1, 1);
			this.design_LayoutTable.Controls.Add(this.panel_0_2, 0, 2);
			this.design_LayoutTable.Controls.Add(this.panel_1_2, 1, 2);
			this.design_LayoutTable.Controls.Add(this.panel_0_3, 0, 3);
			this.design_LayoutTable.Controls.Add(this.panel_1_3, 1, 3);
			this.design_LayoutTable.Name = "design_LayoutTable";
			// 
			// panel_0_0
			// 
			resources.ApplyResources(this.panel_0_0, "panel_0_0");
			this.panel_0_0.Controls.Add(this.lbl_SportsFinder);
			this.panel_0_0.Name = "panel_0_0";
			// 
			// lbl_SportsFinder
			// 
			this.lbl_SportsFinder.AutoEllipsis = true;
			this.lbl_SportsFinder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			resources.ApplyResources(this.lbl_SportsFinder, "lbl_SportsFinder");
			this.lbl_SportsFinder.Name = "lbl_SportsFinder";
			this.lbl_SportsFinder.UseMnemonic = false;
			// 
			// panel_1_0
			// 
			resources.ApplyResources(this.panel_1_0, "panel_1_0");
			this.panel_1_0.Controls.Add(this.lbl_SportsFinderModeValue);
			this.panel_1_0.Controls.Add(this.pictureBoxSportsFinderMode);
			this.panel_1_0.Name = "panel_1_0";
			// 
			// lbl_SportsFinderModeValue
			// 
			this.lbl_SportsFinderModeValue.AutoEllipsis = true;
			this.lbl_SportsFinderModeValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			resources.ApplyResources(this.lbl_SportsFinderModeValue, "lbl_SportsFinderModeValue");
			this.lbl_SportsFinderModeValue.Name = "lbl_SportsFinderModeValue";
			this.lbl_SportsFinderModeValue.UseMnemonic = false;
			this.lbl_SportsFinderModeValue.Click += new System.EventHandler(this.SportsFinderMode_Click);
			// 
			// pictureBoxSportsFinderMode
			// 
			resources.ApplyResources(this.pictureBoxSportsFinderMode, "pictureBoxSportsFinderMode");
			this.pictureBoxSportsFinderMode.Name = "pictureBoxSportsFinderMode";
			this.pictureBoxSportsFinderMode.TabStop = false;
			this.pictureBoxSportsFinderMode.Click += new System.EventHandler(this.SportsFinderMode_Click);
			this.pictureBoxSportsFinderMode.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.SportsFinderMode_MouseWheel);
			// 
			// panel_0_1
			// 
			resources.ApplyResources(this.panel_0_1, "panel_0_1");
			this.panel_0_1.Controls.Add(this.panel_0_1_line);
			this.panel_0_1.Controls.Add(this.lbl_MeteringMode);
			this.panel_0_1.Name = "panel_0_1";
			// 
			// panel_0_1_line
			// 
			this.panel_0_1_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			resources.ApplyResources(this.panel_0_1_line, "panel_0_1_line");
			this.panel_0_1_line.Name = "panel_0_1_line";
			// 
			// lbl_MeteringMode
			// 
			this.lbl_MeteringMode.AutoEllipsis = true;
			this.lbl_MeteringMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			resources.ApplyResources(this.lbl_MeteringMode, "lbl_MeteringMode");
			this.lbl_MeteringMode.Name = "lbl_MeteringMode";
			this.lbl_MeteringMode.UseMnemonic = false;
			// 
			// panel_1_1
			// 
			resources.ApplyResources(this.panel_1_1, "panel_1_1");
			this.panel_1_1.Controls.Add(this.panel_1_1_line);
			this.panel_1_1.Controls.Add(this.lbl_MeteringModeValue);
			this.panel_1_1.Controls.Add(this.pictureBoxMeteringMode);
			this.panel_1_1.Name = "panel_1_1";
			// 
			// panel_1_1_line
			// 
			this.panel_1_1_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			resources.ApplyResources(this.panel_1_1_line, "panel_1_1_line");
			this.panel_1_1_line.Name = "panel_1_1_line";
			// 
			// lbl_MeteringModeValue
			// 
			this.lbl_MeteringModeValue.AutoEllipsis = true;
			this.lbl_MeteringModeValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			resources.ApplyResources(this.lbl_MeteringModeValue, "lbl_MeteringModeValue");
			this.lbl_MeteringModeValue.Name = "lbl_MeteringModeValue";
			this.lbl_MeteringModeValue.UseMnemonic = false;
			this.lbl_MeteringModeValue.Click += new System.EventHandler(this.MeteringMode_Click);
			// 
			// pictureBoxMeteringMode
			// 
			resources.ApplyResources(this.pictureBoxMeteringMode, "pictureBoxMeteringMode");
			this.pictureBoxMeteringMode.Name = "pictureBoxMeteringMode";
			this.pictureBoxMeteringMode.TabStop = false;
			this.pictureBoxMeteringMode.Click += new System.EventHandler(this.MeteringMode_Click);
			this.pictureBoxMeteringMode.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MeteringMode_MouseWheel);
			// 
			// panel_0_2
			// 
			resources.ApplyResources(this.panel_0_2, "panel_0_2");
			this.panel_0_2.Controls.Add(this.panel_0_2_line);
			this.panel_0_2.Controls.Add(this.lbl_ISMode);
			this.panel_0_2.Name = "panel_0_2";
			// 
			// panel_0_2_line
			// 
			this.panel_0_2_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			resources.ApplyResources(this.panel_0_2_line, "panel_0_2_line");
			this.panel_0_2_line.Name = "panel_0_2_line";
			// 
			// lbl_ISMode
			// 
			this.lbl_ISMode.AutoEllipsis = true;
			this.lbl_ISMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			resources.ApplyResources(this.lbl_ISMode, "lbl_ISMode");
			this.lbl_ISMode.Name = "lbl_ISMode";
			this.lbl_ISMode.UseMnemonic = false;
			// 
			// panel_1_2
			// 
			resources.ApplyResources(this.panel_1_2, "panel_1_2");
			this.panel_1_2.Controls.Add(this.panel_1_2_line);
			this.panel_1_2.Controls.Add(this.lbl_ISModeValue);
			this.panel_1_2.Controls.Add(this.pictureBoxISMode);
			this.panel_1_2.Name = "panel_1_2";
			// 
			// panel_1_2_line
			// 
			this.panel_1_2_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			resources.ApplyResources(this.panel_1_2_line, "panel_1_2_line");
			this.panel_1_2_line.Name = "panel_1_2_line";
			// 
			// lbl_ISModeValue
			// 
			this.lbl_ISModeValue.AutoEllipsis = true;
			this.lbl_ISModeValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			resources.ApplyResources(this.lbl_ISModeValue, "lbl_ISModeValue");
			this.lbl_ISModeValue.Name = "lbl_ISModeValue";
			this.lbl_ISModeValue.UseMnemonic = false;
			this.lbl_ISModeValue.Click += new System.EventHandler(this.ISMode_Click);
			// 
			// pictureBoxISMode
			// 
			resources.ApplyResources(this.pictureBoxISMode, "pictureBoxISMode");
			this.pictureBoxISMode.Name = "pictureBoxISMode";
			this.pictureBoxISMode.TabStop = false;
			this.pictureBoxISMode.Click += new System.EventHandler(this.ISMode_Click);
			this.pictureBoxISMode.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ISMode_MouseWheel);
			// 
			// panel_0_3
			// 
			resources.ApplyResources(this.panel_0_3, "panel_0_3");
			this.panel_0_3.Controls.Add(this.panel_0_3_line);
			this.panel_0_3.Controls.Add(this.lbl_CropMode);
			this.panel_0_3.Name = "panel_0_3";
			// 
			// panel_0_3_line
			// 
			this.panel_0_3_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			resources.ApplyResources(this.panel_0_3_line, "panel_0_3_line");
			this.panel_0_3_line.Name = "panel_0_3_line";
			// 
			// lbl_CropMode
			// 
			this.lbl_CropMode.AutoEllipsis = true;
			this.lbl_CropMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			resources.ApplyResources(this.lbl_CropMode, "lbl_CropMode");
			this.lbl_CropMode.Name = "lbl_CropMode";
			this.lbl_CropMode.UseMnemonic = false;
			// 
			// panel_1_3
			// 
			resources.ApplyResources(this.panel_1_3, "panel_1_3");
			this.panel_1_3.Controls.Add(this.panel_1_3_line);
			this.panel_1_3.Controls.Add(this.lbl_CropModeValue);
			this.panel_1_3.Controls.Add(this.pictureBoxCropMode);
			this.panel_1_3.Name = "panel_1_3";
			// 
			// panel_1_3_line
			// 
			this.panel_1_3_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			resources.ApplyResources(this.panel_1_3_line, "panel_1_3_line");
			this.panel_1_3_line.Name = "panel_1_3_line";
			// 
			// lbl_CropModeValue
			// 
			this.lbl_CropModeValue.AutoEllipsis = true;
			this.lbl_CropModeValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			resources.ApplyResources(this.lbl_CropModeValue, "lbl_CropModeValue");
			this.lbl_CropModeValue.Name = "lbl_CropModeValue";
			this.lbl_CropModeValue.Click += new System.EventHandler(this.CropMode_Click);
			// 
			// pictureBoxCropMode
			// 
			resources.ApplyResources(this.pictureBoxCropMode, "pictureBoxCropMode");
			this.pictureBoxCropMode.Name = "pictureBoxCropMode";
			this.pictureBoxCropMode.TabStop = false;
			this.pictureBoxCropMode.Click += new System.EventHandler(this.CropMode_Click);
			this.pictureBoxCropMode.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.CropMode_MouseWheel);
			// 
			// UiShootingSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.DimGray;
			this.Controls.Add(this.design_LayoutTable);
			this.Name = "UiShootingSettings";
			this.Tag = "UiShootingSettingsTitle";
			this.design_LayoutTable.ResumeLayout(false);
			this.design_LayoutTable.PerformLayout();
			this.panel_0_0.ResumeLayout(false);
			this.panel_1_0.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSportsFinderMode)).EndInit();
			this.panel_0_1.ResumeLayout(false);
			this.panel_1_1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMeteringMode)).EndInit();
			this.panel_0_2.ResumeLayout(false);
			this.panel_1_2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxISMode)).EndInit();
			this.panel_0_3.ResumeLayout(false);
			this.panel_1_3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCropMode)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Creates only the menus that are still null, so calling it again leaves existing menus
		/// untouched. Each menu is attached to both the value label and the picture box of its row,
		/// so a right-click on either opens it, and its Opening handler refills the items every
		/// time it opens.
		/// </summary>
		private void initializeContextMenuStripEx()
		{
			// SportsFinderMode
			if (contextMenuSportsFinderMode == null)
			{
				contextMenuSportsFinderMode = new ContextMenuStripEx();
				contextMenuSportsFinderMode.Name = "contextMenuSportsFinderMode";
				contextMenuSportsFinderMode.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuSportsFinderMode_Opening);
				contextMenuSportsFinderMode.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.contextMenuSportsFinderMode.MouseWheelEx);
				this.lbl_SportsFinderModeValue.ContextMenuStrip = this.contextMenuSportsFinderMode;
				this.pictureBoxSportsFinderMode.ContextMenuStrip = this.contextMenuSportsFinderMode;
			}
			// MeteringMode
			if (contextMenuMeteringMode == null)
			{
				contextMenuMeteringMode = new ContextMenuStripEx();
				contextMenuMeteringMode.Name = "contextMenuMeteringMode";
				contextMenuMeteringMode.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuMeteringMode_Opening);
				contextMenuMeteringMode.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.contextMenuMeteringMode.MouseWheelEx);
				this.lbl_MeteringModeValue.ContextMenuStrip = this.contextMenuMeteringMode;
				this.pictureBoxMeteringMode.ContextMenuStrip = this.contextMenuMeteringMode;
			}
			// ISMode
			if (contextMenuISMode == null)
			{
				contextMenuISMode = new ContextMenuStripEx();
				contextMenuISMode.Name = "contextMenuISMode";
				contextMenuISMode.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuISMode_Opening);
				contextMenuISMode.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.contextMenuISMode.MouseWheelEx);
				this.lbl_ISModeValue.ContextMenuStrip = this.contextMenuISMode;
				this.pictureBoxISMode.ContextMenuStrip = this.contextMenuISMode;
			}
			// CropMode
			if (contextMenuCropMode == null)
			{
				contextMenuCropMode = new ContextMenuStripEx();
				contextMenuCropMode.Name = "contextMenuCropMode";
				contextMenuCropMode.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuCropMode_Opening);
				contextMenuCropMode.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.contextMenuCropMode.MouseWheelEx);
				this.lbl_CropModeValue.ContextMenuStrip = this.contextMenuCropMode;
				this.pictureBoxCropMode.ContextMenuStrip = this.contextMenuCropMode;
			}
		}

		/// <summary>
		/// Splits a wheel delta into a direction and a size. A positive delta sets direction true
		/// and keeps its value; zero or a negative delta sets false and is negated, so -120 becomes
		/// 120 with false, and 0 stays 0 with false.
		/// </summary>
		unsafe private void calculationMouseWheelAction(int* val, bool *direction)
		{
			if (*val > 0) {
				*direction = true;
			} else {
				*direction = false;
				*val = -*val;
			}
		}

		/// <summary>
		/// Runs on a BackgroundWorker thread. e.Argument is the boxed int given to RunWorkerAsync
		/// in sendValue, and it is passed to the native call as an unsigned value; the other three
		/// background methods follow the same pattern for their setting.
		/// </summary>
		unsafe private void backgroundSportsFinderMode(Object sender, DoWorkEventArgs e)
		{
			int set_val;
			set_val = (Int32)e.Argument;
			Callback.FFTCtrlShootingSettings_changeSportsFinderModeInfinity(FFTCtrl,(System.UInt32)set_val);
		}

		/// <summary>
		/// Rebuilds the menus if close_childWindow has cleared them, opens this row's menu at the
		/// screen position of the mouse pointer, then focuses the row's picture box, whose
		/// MouseWheel handler steps the value.
		/// </summary>
		private void SportsFinderMode_Click(object sender, System.EventArgs e)
		{
			if (contextMenuSportsFinderMode == null) {
				initializeContextMenuStripEx();
			}
			
			Cursor cursor = this.Cursor;
			Point pt = System.Windows.Forms.Cursor.Position;
			{
				contextMenuSportsFinderMode.Show(pt);
			}
			pictureBoxSportsFinderMode.Focus();
		}

		unsafe private void backgroundMeteringMode(Object sender, DoWorkEventArgs e)
		{
			int set_val;
			set_val = (Int32)e.Argument;
			Callback.FFTCtrlShootingSettings_changeMeteringMode(FFTCtrl,(System.UInt32)set_val);
		}

		private void MeteringMode_Click(object sender, System.EventArgs e)
		{
			if (contextMenuMeteringMode == null) {
				initializeContextMenuStripEx();
			}
			
			Cursor cursor = this.Cursor;
			Point pt = System.Windows.Forms.Cursor.Position;
			{
				contextMenuMeteringMode.Show(pt);
			}
			pictureBoxMeteringMode.Focus();
		}

		unsafe private void backgroundISMode(Object sender, DoWorkEventArgs e)
		{
			int set_val;
			set_val = (Int32)e.Argument;
			Callback.FFTCtrlShootingSettings_changeISMode(FFTCtrl,(System.UInt32)set_val);
		}

		private void ISMode_Click(object sender, System.EventArgs e)
		{
			if (contextMenuISMode == null) {
				initializeContextMenuStripEx();
			}
			
			Cursor cursor = this.Cursor;
			Point pt = System.Windows.Forms.Cursor.Position;
			{
				contextMenuISMode.Show(pt);
			}
			pictureBoxISMode.Focus();
		}

		unsafe private void backgroundCropMode(Object sender, DoWorkEventArgs e)
		{
			int set_val;
			set_val = (Int32)e.Argument;
			Callback.FFTCtrlShootingSettings_changeCropMode(FFTCtrl,(System.UInt32)set_val);
		}

		private void CropMode_Click(object sender, System.EventArgs e)
		{
			if (contextMenuCropMode == null) {
				initializeContextMenuStripEx();
			}
			
			Cursor cursor = this.Cursor;
			Point pt = System.Windows.Forms.Cursor.Position;
			{
				contextMenuCropMode.Show(pt);
			}
			pictureBoxCropMode.Focus();
		}

		/// <summary>
		/// Empties the values; the rows show again what updateControls reads from the camera.
		/// </summary>
		private void ui_reset()
		{
			lbl_SportsFinderModeValue.Text = string.Empty;
			lbl_MeteringModeValue.Text = string.Empty;
			lbl_ISModeValue.Text = string.Empty;
			lbl_CropModeValue.Text = string.Empty;
		}

		/// <summary>
		/// Registers the panel's handler on its control, which then tells every change of the
		/// camera.
		/// </summary>
		unsafe private void setCtrlCallBackFunc()
		{
			// The delegate is kept in ctrlCallBack because the native side holds only the function
			// pointer from GetFunctionPointerForDelegate; a delegate reachable from nowhere else
			// could be collected while that pointer is still being called.
			ctrlCallBack = new CtrlCallBackDelegate(ctrlEvent);
			Module1.SetControlHandler((FFTBase*)FFTCtrl, (void*)System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(ctrlCallBack), null);
			Module1.FollowCamera((FFTBase*)FFTCtrl);
		}

		/// <summary>
		/// The control tells its changes on the thread that made them; the panel is refreshed on
		/// its own thread.
		/// </summary>
		unsafe private int ctrlEvent(int eventType, void* userParam, int lParam1, void* lParam2)
		{
			try
			{
				// BeginInvoke needs a window handle and returns without waiting, so the native
				// caller always gets 0 at once and the refresh runs later on the panel's thread.
				if (IsHandleCreated)
				{
					BeginInvoke(new voidDelegate(updateControls));
				}
			}
			catch (InvalidOperationException)
			{
				// The panel's window went away meanwhile.
			}
			return 0;
		}

		/// <summary>
		/// Makes the native control on the first call, initialises the panel once, and shows the
		/// camera's shooting settings in the rows the camera offers.
		/// </summary>
		unsafe public void updateControls()
		{
			// Created lazily here, so the first updateControls call, not the constructor, brings
			// the native control into being.
			if (FFTCtrl == null)
			{
				FFTCtrl = Module1.NewShootingSettings();
			}
			if (init == false)
			{
				init = true;
				ui_initialize();
			}
			// A zero from IsCameraConnected means no camera: all values are emptied and every row
			// is disabled before anything is read.
			if (Module1.IsCameraConnected(m_FFCamera) == 0)
			{
				ui_reset();
				ui_disable();
				return;
			}
			ui_enable();
			// The Enabled flags that ui_enable has just set decide whether sports finder and crop
			// are read; a disabled row shows empty text. The stabiliser value comes from the
			// camera info rather than from ControlGet.
			lbl_SportsFinderModeValue.Text = lbl_SportsFinderModeValue.Enabled ? valueText(BodyProp.SportsFinderMode, Module1.ControlGet(FFTCtrl, BodyProp.SportsFinderMode)) : string.Empty;
			lbl_MeteringModeValue.Text = valueText(BodyProp.MeteringMode, Module1.ControlGet(FFTCtrl, BodyProp.MeteringMode));
			lbl_ISModeValue.Text = valueText(BodyProp.ISMode, m_FFCamera->m_cameraInfo.m_ISMode);
			lbl_CropModeValue.Text = lbl_CropModeValue.Enabled ? valueText(BodyProp.CropMode, Module1.ControlGet(FFTCtrl, BodyProp.CropMode)) : string.Empty;
		}

		/// <summary>
		/// The text of a value of a setting, from the resources ("MeteringMode.1"); the number
		/// itself when they have none.
		/// </summary>
		private string valueText(string prop, int value)
		{
			// The resource manager is made on first use and reused for every later lookup.
			if (valueNames == null)
			{
				valueNames = new ComponentResourceManager(typeof(UiShootingSettings));
			}
			// The key is prop, a dot and the number; when the resources have no string for that
			// key, value 7 comes back as "7".
			string text = valueNames.GetString(prop + "." + value);
			return text != null ? text : value.ToString();
		}

		/// <summary>
		/// The values of a setting that the camera allows and the panel offers. The stabiliser's
		/// "none" is the body's own state (a lens without one), never offered.
		/// </summary>
		unsafe private int[] allowedValues(string prop)
		{
			CrCapability caps;
			// caps is filled by the control with count values, and the loop copies them in order,
			// so the menu and wheel order follow the camera's order. For the stabiliser, values
			// {0, 1, 2} become {0, 1} because 2 is ISModeNone.
			Module1.ControlAllowed(FFTCtrl, prop, &caps);
			System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
			for (int i = 0; i < caps.count; i++)
			{
				if (prop == BodyProp.ISMode && caps.values[i] == ISModeNone)
				{
					continue;
				}
				values.Add(caps.values[i]);
			}
			return values.ToArray();
		}

		/// <summary>
		/// Fills a menu with the allowed values of a setting, the current one checked; picking one
		/// sends it to the camera through work on a background worker. Without values the menu
		/// does not open.
		/// </summary>
		private void fillMenu(ContextMenuStripEx menu, CancelEventArgs e, string prop, int current, DoWorkEventHandler work)
		{
			// Items are rebuilt at each opening, so the list and the check mark follow the
			// camera's current state. picked holds this item's own value for its Click delegate.
			menu.Items.Clear();
			foreach (int value in allowedValues(prop))
			{
				ToolStripMenuItem item = new ToolStripMenuItem(valueText(prop, value));
				item.Checked = value == current;
				int picked = value;
				item.Click += delegate(object s, EventArgs a) { sendValue(work, picked); };
				menu.Items.Add(item);
			}
			e.Cancel = menu.Items.Count == 0;
		}

		private void sendValue(DoWorkEventHandler work, int value)
		{
			// Each send gets a new worker, so the native change call runs off the UI thread and a
			// slow call does not freeze the panel. Nothing waits for the worker, and the label
			// changes only when updateControls runs again.
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += work;
			backgroundWorker.RunWorkerAsync(value);
		}

		/// <summary>
		/// A wheel notch on an enabled row sends the next allowed value (down) or the previous one
		/// (up), stopping at the first and the last.
		/// </summary>
		unsafe private void stepValue(object sender, MouseEventArgs e, string prop, int current, DoWorkEventHandler work)
		{
			// Marking the wheel event handled keeps it from being processed further, for example
			// by a scrolling parent.
			HandledMouseEventArgs handled = e as HandledMouseEventArgs;
			if (handled != null)
			{
				handled.Handled = true;
			}
			int delta = e.Delta;
			bool up = false;
			// After this call, delta is the notch size, and up is true for a positive delta, which
			// means the wheel was turned away from the user.
			calculationMouseWheelAction(&delta, &up);
			if (delta == 0 || ((Control)sender).Enabled == false)
			{
				return;
			}
			int[] values = allowedValues(prop);
			int index = Array.IndexOf(values, current);
			// Example with allowed values {0, 1, 3}: current 1 sits at index 1, so up picks index
			// 0 and sends 0, and down picks index 2 and sends 3. With current 3, down gives index
			// 3, which is out of range, so nothing is sent. A current value missing from the list
			// jumps to the last value on up and the first on down, and an empty list sends
			// nothing.
			int next = index < 0 ? (up ? values.Length - 1 : 0) : (up ? index - 1 : index + 1);
			if (next >= 0 && next < values.Length)
			{
				sendValue(work, values[next]);
			}
		}

		/// <summary>
		/// Opening handlers read the current value at the moment the menu opens; the stabiliser
		/// handler reads it from the camera info instead of the control.
		/// </summary>
		unsafe private void contextMenuSportsFinderMode_Opening(object sender, CancelEventArgs e)
		{
			fillMenu(contextMenuSportsFinderMode, e, BodyProp.SportsFinderMode, Module1.ControlGet(FFTCtrl, BodyProp.SportsFinderMode), backgroundSportsFinderMode);
		}

		unsafe private void contextMenuMeteringMode_Opening(object sender, CancelEventArgs e)
		{
			fillMenu(contextMenuMeteringMode, e, BodyProp.MeteringMode, Module1.ControlGet(FFTCtrl, BodyProp.MeteringMode), backgroundMeteringMode);
		}

		unsafe private void contextMenuISMode_Opening(object sender, CancelEventArgs e)
		{
			fillMenu(contextMenuISMode, e, BodyProp.ISMode, m_FFCamera->m_cameraInfo.m_ISMode, backgroundISMode);
		}

		unsafe private void contextMenuCropMode_Opening(object sender, CancelEventArgs e)
		{
			fillMenu(contextMenuCropMode, e, BodyProp.CropMode, Module1.ControlGet(FFTCtrl, BodyProp.CropMode), backgroundCropMode);
		}

		unsafe private void SportsFinderMode_MouseWheel(object sender, MouseEventArgs e)
		{
			stepValue(sender, e, BodyProp.SportsFinderMode, Module1.ControlGet(FFTCtrl, BodyProp.SportsFinderMode), backgroundSportsFinderMode);
		}

		unsafe private void MeteringMode_MouseWheel(object sender, MouseEventArgs e)
		{
			stepValue(sender, e, BodyProp.MeteringMode, Module1.ControlGet(FFTCtrl, BodyProp.MeteringMode), backgroundMeteringMode);
		}

		unsafe private void ISMode_MouseWheel(object sender, MouseEventArgs e)
		{
			stepValue(sender, e, BodyProp.ISMode, m_FFCamera->m_cameraInfo.m_ISMode, backgroundISMode);
		}

		unsafe private void CropMode_MouseWheel(object sender, MouseEventArgs e)
		{
			stepValue(sender, e, BodyProp.CropMode, Module1.ControlGet(FFTCtrl, BodyProp.CropMode), backgroundCropMode);
		}

		/// <summary>The stabiliser mode of a lens without one, which disables its row.</summary>
		private const int ISModeNone = 2;

		private CtrlCallBackDelegate ctrlCallBack;

		private ComponentResourceManager valueNames;

		/// <summary>
		/// The native control calls ctrlEvent through this delegate type using the cdecl
		/// convention, so the signature and the convention must match what the control expects.
		/// </summary>
		[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		unsafe private delegate int CtrlCallBackDelegate(int eventType, void* userParam, int lParam1, void* lParam2);
	}
}
