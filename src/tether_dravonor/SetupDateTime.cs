/*
 * Reads the computer's local time once on load, appends it to the question label, and on OK passes
 * that same stored time to the native set-up control given through SetCtrl, so the time sent is
 * the one shown, not the time of the click. A nonzero result opens SetupDateTimeError before the
 * dialog closes; Cancel or Escape closes without sending.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace tether_dravonor
{
	/// <summary>
	/// Summary description for SetupDateTime.
	/// </summary>
	public partial class SetupDateTime : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label lbl_SetupDateTime;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		public unsafe FFTCtrlSetUp* FFTCtrl;
		private bool m_Init;
		unsafe tm *local;

		public SetupDateTime()
		{
			//
			// Required for Windows Form Designer support
			//
			m_Init = false;
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		[HandleProcessCorruptedStateExceptions]
		unsafe protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				try
				{
					if( components != null )
						components.Dispose();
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupDateTime));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.lbl_SetupDateTime = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.BackColor = System.Drawing.Color.Transparent;
			this.buttonOK.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
			this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.buttonOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
			this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.buttonCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// lbl_SetupDateTime
			// 
			resources.ApplyResources(this.lbl_SetupDateTime, "lbl_SetupDateTime");
			this.lbl_SetupDateTime.BackColor = System.Drawing.Color.Transparent;
			this.lbl_SetupDateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.lbl_SetupDateTime.Name = "lbl_SetupDateTime";
			// 
			// SetupDateTime
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.DimGray;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.lbl_SetupDateTime);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SetupDateTime";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SetupDateTime_Load);
			this.Shown += new System.EventHandler(this.SetupDateTime_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The set-up control that OK sends the time through.
		/// </summary>
		public unsafe void SetCtrl(FFTBase* ctrl)
		{
			FFTCtrl = (FFTCtrlSetUp*)ctrl;
			m_Init = true;
		}

		/// <summary>
		/// Takes the computer's local time, which OK sends, and shows it under the question.
		/// </summary>
		unsafe private void SetupDateTime_Load(object sender, System.EventArgs e)
		{
			long now = Module1.CurrentTime(null);
			// local holds the returned tm pointer; when it is null the label is left as it was,
			// and OK passes the null pointer on.
			local = Module1.LocalTime(&now);
			if (local != null)
			{
				int* t = (int*)local;
				// The structure is read as ints in C tm order: t[0] seconds, t[1] minutes, t[2]
				// hours, t[3] day of month, t[4] month counted from 0, t[5] years since 1900; so
				// t[4] = 0 prints as month 01 and t[5] = 100 as year 2000.
				lbl_SetupDateTime.Text += Environment.NewLine + String.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", t[5] + 1900, t[4] + 1, t[3], t[2], t[1], t[0]);
			}
		}

		private void SetupDateTime_Shown(object sender, System.EventArgs e)
		{
		}

		unsafe private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (Callback.FFTCtrlSetUp_changeSetupDateTime(FFTCtrl, local) != 0)
			{
				SetupDateTimeError f = new SetupDateTimeError();
				f.ShowDialog(this);
				f.Dispose();
				f = null;
			}
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
