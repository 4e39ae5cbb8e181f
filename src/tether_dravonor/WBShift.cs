/*
 * Dialog for picking a red/blue shift on a grid, each axis running -9..9. SetCtrl must run before
 * the form is shown. It stores the camera control, reads the current shift into both the pick and
 * the original, and enables drawing. Each click on the picture maps the position to grid values,
 * redraws the marker and labels, and sends the pick to the camera from a background worker. OK
 * keeps the last sent pick, any other close sends the original back, and disposal deletes the
 * camera control under the same lock the workers use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace tether_dravonor
{
	public unsafe class WBShift : Form
	{
		/// <summary>
		/// After SetCtrl the form owns this control. ReleaseResources deletes it and sets this
		/// field to null.
		/// </summary>
		public unsafe FFTCtrlCamera* m_CtrlCamera;

		/// <summary>
		/// Stays false until SetCtrl, and Draw does nothing while it is false.
		/// </summary>
		private bool m_Init;
		private bool m_bButtonOK;
		/// <summary>
		/// m_Ri/m_Bi hold the current pick; m_Ro/m_Bo hold the shift read in SetCtrl, restored on a
		/// close without OK.
		/// </summary>
		private int m_Ri;
		private int m_Ro;
		private int m_Bi;
		private int m_Bo;
		// Orders the camera calls of the click workers, the restore and the release.
		private readonly object m_Send = new object();
		private Button buttonOK;
		private Button buttonCancel;
		private PictureBox pictureBox1;
		private Label labelR;
		private Label labelB;
		private System.ComponentModel.Container components;

		public WBShift()
		{
			this.m_Init = false;
			this.m_bButtonOK = false;
			this.m_Ri = 0;
			this.m_Ro = 0;
			this.m_Bi = 0;
			this.m_Bo = 0;
			// If InitializeComponent throws, the flag stays false and the partly built form is
			// disposed before the exception leaves the constructor.
			bool _initialize = false;
			try
			{
				this.InitializeComponent();
				_initialize = true;
			}
			finally
			{
				if (!_initialize)
				{
					base.Dispose(true);
				}
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Only the explicit Dispose path releases the components and the camera control; the
			// finalizer path goes straight to the base class.
			if (A_0)
			{
				try
				{
					this.ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(A_0);
			}
		}

		private unsafe void ReleaseResources()
		{
			IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
			// Taking the lock waits for a running worker's WBShiftSet to finish before the control
			// is deleted.
			lock (this.m_Send)
			{
				FFTCtrlCamera* camera = this.m_CtrlCamera;
				if (camera != null)
				{
					// The camera object is released together with the form; a worker still
					// pending finds m_CtrlCamera cleared and sends nothing.
					this.m_CtrlCamera = null;
					Module1.DeleteControl((FFTBase*)camera);
				}
			}
		}

		private void Draw()
		{
			if (this.m_Init)
			{
				// The grid is redrawn on a fresh copy of the resource image each time, so the
				// previous marker never lingers.
				ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(WBShift));
				Image source = (Image)componentResourceManager.GetObject("pictureBox1.Image");
				Bitmap bitmap = new Bitmap(source);
				source.Dispose();
				checked
				{
					Graphics graphics = null;
					try
					{
						graphics = Graphics.FromImage(bitmap);
						graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
						graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
						graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
						Pen pen = new Pen(Color.FromArgb(150, 150, 150));
						graphics.DrawLine(pen, 150, 15, 150, 285);
						graphics.DrawLine(pen, 15, 150, 285, 150);
						Pen pen2 = new Pen(Color.FromArgb(255, 255, 255));
						graphics.DrawLine(pen2, 150, 0, 150, 15);
						graphics.DrawLine(pen2, 150, 285, 150, 300);
						graphics.DrawLine(pen2, 0, 150, 15, 150);
						graphics.DrawLine(pen2, 285, 150, 300, 150);
						SolidBrush brush = new SolidBrush(Color.FromArgb(255, 255, 255));
						// Each step is 15 px from the centre at 150, and blue grows upward. With
						// m_Ri=2 and m_Bi=-3, the 12 px circle starts at (174,189) and is centred
						// on (180,195).
						graphics.FillEllipse(brush, this.m_Ri * 15 + 150 - 6, 150 - this.m_Bi * 15 - 6, 12, 12);
						pen.Dispose();
						pen2.Dispose();
						brush.Dispose();
					}
					finally
					{
						if (graphics != null)
						{
							graphics.Dispose();
						}
					}
					// The new image is set before the old one is disposed, so the picture box
					// never holds a disposed image.
					Image previous = this.pictureBox1.Image;
					this.pictureBox1.Image = bitmap;
					if (previous != null)
					{
						previous.Dispose();
					}
					string str = "R   ";
					string str2 = "B   ";
					str += this.m_Ri.ToString();
					str2 += this.m_Bi.ToString();
					this.labelR.Text = str;
					this.labelB.Text = str2;
				}
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(WBShift));
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.pictureBox1 = new PictureBox();
			this.labelR = new Label();
			this.labelB = new Label();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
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
			componentResourceManager.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackColor = Color.Black;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
			this.pictureBox1.MouseClick += new MouseEventHandler(this.pictureBox1_MouseClick);
			componentResourceManager.ApplyResources(this.labelR, "labelR");
			this.labelR.BackColor = Color.Transparent;
			this.labelR.ForeColor = Color.FromArgb(240, 240, 240);
			this.labelR.Name = "labelR";
			this.labelR.Click += new EventHandler(this.labelR_Click);
			componentResourceManager.ApplyResources(this.labelB, "labelB");
			this.labelB.BackColor = Color.Transparent;
			this.labelB.ForeColor = Color.FromArgb(240, 240, 240);
			this.labelB.Name = "labelB";
			this.labelB.Click += new EventHandler(this.labelB_Click);
			componentResourceManager.ApplyResources(this, "$this");
			base.AcceptButton = this.buttonOK;
			this.AutoScaleMode = AutoScaleMode.Dpi;
			base.BackColor = Color.DimGray;
			base.CancelButton = this.buttonCancel;
			base.Controls.Add(this.labelB);
			base.Controls.Add(this.labelR);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonOK);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "WBShift";
			base.ShowInTaskbar = false;
			base.FormClosing += new FormClosingEventHandler(this.WBShift_FormClosing);
			base.FormClosed += new FormClosedEventHandler(this.WBShift_FormClosed);
			base.Load += new EventHandler(this.WBShift_Load);
			base.Shown += new EventHandler(this.WBShift_Shown);
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			this.m_bButtonOK = true;
			base.Close();
		}

		/// <summary>
		/// Sends the original shift at once; closing then runs WBShift_FormClosed.
		/// </summary>
		private unsafe void buttonCancel_Click(object sender, EventArgs e)
		{
			Module1.WBShiftSet(this.m_CtrlCamera, this.m_Ro, this.m_Bo);
			base.Close();
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Worker body that reads m_Ri/m_Bi when it runs, not when the click happened, and sends
		/// nothing once the control is released.
		/// </summary>
		private unsafe void backgroundpictureBox1(object sender, DoWorkEventArgs e)
		{
			lock (this.m_Send)
			{
				if (this.m_CtrlCamera != null)
				{
					Module1.WBShiftSet(this.m_CtrlCamera, this.m_Ri, this.m_Bi);
				}
			}
		}

		private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
		{
			checked
			{
				// Clicks accepted run from 8 to 293 on each axis in 15 px bands, with a 16 px
				// centre band (143..158). For example, X=160 falls in 159..173 and gives R 1.
				if (e.X > 7 && e.X <= 293 && e.Y > 7 && e.Y <= 293)
				{
					if (e.X >= 7 && e.X <= 22)
					{
						this.m_Ri = -9;
					}
					else if (e.X > 22 && e.X <= 37)
					{
						this.m_Ri = -8;
					}
					else if (e.X > 37 && e.X <= 52)
					{
						this.m_Ri = -7;
					}
					else if (e.X > 52 && e.X <= 67)
					{
						this.m_Ri = -6;
					}
					else if (e.X > 67 && e.X <= 82)
					{
						this.m_Ri = -5;
					}
					else if (e.X > 82 && e.X <= 97)
					{
						this.m_Ri = -4;
					}
					else if (e.X > 97 && e.X <= 112)
					{
						this.m_Ri = -3;
					}
					else if (e.X > 112 && e.X <= 127)
					{
						this.m_Ri = -2;
					}
					else if (e.X > 127 && e.X <= 142)
					{
						this.m_Ri = -1;
					}
					else if (e.X > 142 && e.X <= 158)
					{
						this.m_Ri = 0;
					}
					else if (e.X > 158 && e.X <= 173)
					{
						this.m_Ri = 1;
					}
					else if (e.X > 173 && e.X <= 188)
					{
						this.m_Ri = 2;
					}
					else if (e.X > 188 && e.X <= 203)
					{
						this.m_Ri = 3;
					}
					else if (e.X > 203 && e.X <= 218)
					{
						this.m_Ri = 4;
					}
					else if (e.X > 218 && e.X <= 233)
					{
						this.m_Ri = 5;
					}
					else if (e.X > 233 && e.X <= 248)
					{
						this.m_Ri = 6;
					}
					else if (e.X > 248 && e.X <= 263)
					{
						this.m_Ri = 7;
					}
					else if (e.X > 263 && e.X <= 278)
					{
						this.m_Ri = 8;
					}
					else if (e.X > 278 && e.X <= 293)
					{
						this.m_Ri = 9;
					}
					// Rows count down from the top, matching Draw's 150 - m_Bi*15. For example,
					// Y=100 falls in 98..112 and gives B 3.
					if (e.Y > 7 && e.Y <= 22)
					{
						this.m_Bi = 9;
					}
					else if (e.Y > 22 && e.Y <= 37)
					{
						this.m_Bi = 8;
					}
					else if (e.Y > 37 && e.Y <= 52)
					{
						this.m_Bi = 7;
					}
					else if (e.Y > 52 && e.Y <= 67)
					{
						this.m_Bi = 6;
					}
					else if (e.Y > 67 && e.Y <= 82)
					{
						this.m_Bi = 5;
					}
					else if (e.Y > 82 && e.Y <= 97)
					{
						this.m_Bi = 4;
					}
					else if (e.Y > 97 && e.Y <= 112)
					{
						this.m_Bi = 3;
					}
					else if (e.Y > 112 && e.Y <= 127)
					{
						this.m_Bi = 2;
					}
					else if (e.Y > 127 && e.Y <= 142)
					{
						this.m_Bi = 1;
					}
					else if (e.Y > 142 && e.Y <= 158)
					{
						this.m_Bi = 0;
					}
					else if (e.Y > 158 && e.Y <= 173)
					{
						this.m_Bi = -1;
					}
					else if (e.Y > 173 && e.Y <= 188)
					{
						this.m_Bi = -2;
					}
					else if (e.Y > 188 && e.Y <= 203)
					{
						this.m_Bi = -3;
					}
					else if (e.Y > 203 && e.Y <= 218)
					{
						this.m_Bi = -4;
					}
					else if (e.Y > 218 && e.Y <= 233)
					{
						this.m_Bi = -5;
					}
					else if (e.Y > 233 && e.Y <= 248)
					{
						this.m_Bi = -6;
					}
					else if (e.Y > 248 && e.Y <= 263)
					{
						this.m_Bi = -7;
					}
					else if (e.Y > 263 && e.Y <= 278)
					{
						this.m_Bi = -8;
					}
					else if (e.Y > 278 && e.Y <= 293)
					{
						this.m_Bi = -9;
					}
					this.Draw();
					// The camera call runs on a worker thread so the dialog stays responsive;
					// quick clicks can start several workers, which send one at a time whatever
					// m_Ri/m_Bi hold when each runs, so the last one sends the latest pick.
					BackgroundWorker backgroundWorker = new BackgroundWorker();
					backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundpictureBox1);
					backgroundWorker.RunWorkerAsync(new object());
				}
			}
		}

		private void labelB_Click(object sender, EventArgs e)
		{
		}

		private void labelR_Click(object sender, EventArgs e)
		{
		}

		private void WBShift_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private unsafe void WBShift_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Any close other than OK, including the title bar or Escape, puts the original shift
			// back. After the Cancel button this runs as a second restore call. The pick becomes
			// the original as well, so a worker still pending sends that too.
			if (!this.m_bButtonOK)
			{
				this.m_Ri = this.m_Ro;
				this.m_Bi = this.m_Bo;
				lock (this.m_Send)
				{
					Module1.WBShiftSet(this.m_CtrlCamera, this.m_Ro, this.m_Bo);
				}
			}
		}

		private void WBShift_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The first draw waits for Shown, so SetCtrl must be called before the form appears;
		/// otherwise m_Init is false and the resource image stays unmarked.
		/// </summary>
		private void WBShift_Shown(object sender, EventArgs e)
		{
			this.Draw();
		}

		/// <summary>
		/// Hands the dialog its shooting control (released with the form) and the camera's shift,
		/// which Cancel or a close without OK sends back.
		/// </summary>
		public unsafe void SetCtrl(FFTCtrlCamera* ctrl)
		{
			this.m_CtrlCamera = ctrl;
			int r = 0;
			int b = 0;
			// The values are read into locals because taking the address of a field of a managed
			// object would need a fixed statement.
			Module1.WBShiftGet(ctrl, &r, &b);
			this.m_Ri = r;
			this.m_Ro = r;
			this.m_Bi = b;
			this.m_Bo = b;
			// Set last, so Draw only runs once the pick and the original are filled in.
			this.m_Init = true;
		}
	}
}
