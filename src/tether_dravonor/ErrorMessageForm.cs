/*
 * Enter and Escape both press OK, which closes the dialog with DialogResult.OK. The resources are
 * looked up by GetType, so each derived form supplies its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tether_dravonor
{
	/// <summary>
	/// A plain modal message with an OK button, which its caller shows with ShowDialog. The message
	/// and the places come from the resources of the derived form.
	/// </summary>
	public class ErrorMessageForm : Form
	{
		private Label lbl_Message;
		private Button buttonOK;

		public ErrorMessageForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(GetType());
			this.lbl_Message = new Label();
			this.buttonOK = new Button();
			this.SuspendLayout();
			resources.ApplyResources(this.lbl_Message, "lbl_Message");
			this.lbl_Message.BackColor = Color.Transparent;
			this.lbl_Message.ForeColor = Color.FromArgb(240, 240, 240);
			this.lbl_Message.Name = "lbl_Message";
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.FlatAppearance.BorderColor = Color.Black;
			this.buttonOK.FlatAppearance.MouseDownBackColor = Color.DarkGray;
			this.buttonOK.FlatAppearance.MouseOverBackColor = Color.Gray;
			this.buttonOK.ForeColor = Color.FromArgb(240, 240, 240);
			this.buttonOK.Name = "buttonOK";
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonOK;
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.DimGray;
			this.Controls.Add(this.lbl_Message);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = GetType().Name;
			this.ResumeLayout(false);
		}
	}
}
