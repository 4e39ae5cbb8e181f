/*
 * A Windows Forms confirmation dialog that runs a settings reset on a worker thread. SetCtrl is
 * called first to store the native set-up control pointer and the reset mode, and to pick the
 * message text. OK disables the form and starts threadCtrlEvent, which reads the mode from a
 * static field and calls Module1.SetupCtrl_ResetSettings. It then marshals back to the UI thread
 * with Invoke to show an error dialog or close the form. Cancel closes the form without a reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace tether_dravonor
{
    public class ResetMenu : Form
    {
        private Label lbl_ResetMenu;
        private Button buttonOK;
        private Button buttonCancel;
        private bool m_Init;
        public unsafe FFTCtrlSetUp* FFTCtrl;
        /// <summary>
        /// Static, so it is shared by every instance: the worker reads this field rather than a
        /// per-form value, and the last SetCtrl call on any instance decides the mode.
        /// </summary>
        public static int resetMenuNo = 0;
        private Container components = null;

        public ResetMenu()
        {
            this.m_Init = false;
            bool _initialize = false;
            try
            {
                this.InitializeComponent();
                _initialize = true;
            }
            finally
            {
                // If InitializeComponent throws, the partly built form is disposed before the
                // exception leaves the constructor.
                if (!_initialize)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The set-up control and the reset that OK runs: 1 the shooting menu, 2 the set-up; the
        /// message says which.
        /// </summary>
        public unsafe void SetCtrl(FFTBase* ctrl, int mode)
        {
            this.FFTCtrl = (FFTCtrlSetUp*)ctrl;
            ResetMenu.resetMenuNo = mode;
            // The resource key is "Message." plus the mode; for example, mode 2 looks up
            // "Message.2". If no such string exists, the label keeps its designer-applied text.
            string message = new ComponentResourceManager(typeof(ResetMenu)).GetString("Message." + mode);
            if (message != null)
            {
                this.lbl_ResetMenu.Text = message;
            }
            this.m_Init = true;
        }

        public static unsafe void threadCtrlEvent(object Arguments)
        {
            ResetMenu resetMenu = (ResetMenu)Arguments;
            int setUpMode;
            // Any mode other than 1 or 2, including the initial 0 when SetCtrl was never called,
            // skips the reset and only closes the form.
            switch (ResetMenu.resetMenuNo)
            {
                case 1:
                    {
                        setUpMode = 1;
                        break;
                    }
                case 2:
                    {
                        setUpMode = 2;
                        break;
                    }
                default:
                    {
                        // This runs on a worker thread, so controls must be touched through Invoke
                        // on the UI thread; Invoke blocks until closeResetMenu returns.
                        resetMenu.Invoke(new voidDelegate(resetMenu.closeResetMenu));
                        return;
                    }
            }
            // A nonzero return from Module1.SetupCtrl_ResetSettings is treated as failure and shows the error dialog;
            // zero closes the form. Either way the form closes.
            if (Module1.SetupCtrl_ResetSettings(resetMenu.FFTCtrl, unchecked((uint)setUpMode)) != 0)
            {
                resetMenu.Invoke(new voidDelegate(resetMenu.showErrorDialog));
            }
            else
            {
                resetMenu.Invoke(new voidDelegate(resetMenu.closeResetMenu));
            }
        }

        public void showErrorDialog()
        {
            ResetMenuError resetMenuError = new ResetMenuError();
            // With this form as owner, ShowDialog blocks until the error dialog is dismissed, so
            // the reset menu closes only afterwards.
            resetMenuError.ShowDialog(this);
            if (resetMenuError != null)
            {
                ((IDisposable)resetMenuError).Dispose();
            }
            this.closeResetMenu();
        }

        public void closeResetMenu()
        {
            // Re-enables the form, undoing the disable done in buttonOK_Click.
            base.Enabled = true;
            base.Close();
        }

        private void disposeComponents()
        {
            Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ResetMenu));
            this.lbl_ResetMenu = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            componentResourceManager.ApplyResources(this.lbl_ResetMenu, "lbl_ResetMenu");
            this.lbl_ResetMenu.BackColor = Color.Transparent;
            this.lbl_ResetMenu.ForeColor = Color.FromArgb(240, 240, 240);
            this.lbl_ResetMenu.Name = "lbl_ResetMenu";
            componentResourceManager.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = Color.Transparent;
            this.buttonOK.FlatAppearance.BorderColor = Color.Black;
            this.buttonOK.FlatAppearance.MouseDownBackColor = Color.DarkGray;
            this.buttonOK.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.buttonOK.ForeColor = Color.FromArgb(240, 240, 240);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            componentResourceManager.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = Color.Transparent;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderColor = Color.Black;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = Color.DarkGray;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.buttonCancel.ForeColor = Color.FromArgb(240, 240, 240);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            componentResourceManager.ApplyResources(this, "$this");
            base.AcceptButton = this.buttonOK;
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.DimGray;
            base.CancelButton = this.buttonCancel;
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.lbl_ResetMenu);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "ResetMenu";
            base.ShowInTaskbar = false;
            base.Shown += new EventHandler(this.ResetMenu_Shown);
            this.ResumeLayout(false);
            base.PerformLayout();
        }

        private void ResetMenu_Shown(object sender, EventArgs e)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Disabling the form stops a second OK press from starting another reset thread while
            // the first is still running.
            base.Enabled = false;
            new Thread(new ParameterizedThreadStart(ResetMenu.threadCtrlEvent)).Start(this);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
            }
            else
            {
                // The finally block makes sure the base dispose runs even if disposing the
                // components container throws.
                try
                {
                    this.disposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
        }
    }
}
