using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Timers;
using System.Runtime.InteropServices;

namespace tether_dravonor
{
	/// <summary>
	/// tether_dravonor:メインフォーム
	/// </summary>
	public partial class NotifyIconForm : Form
	{
		/// <summary>
		/// Camera handle obtained from Module1.GlobalCamera in the constructor; DisposeManage passes it back
		/// to Module1.RemoveCameraEventHandler together with m_CameraCB.
		/// </summary>
		unsafe private CFFCamera * m_FFCamera;

		//操作パネルフォーム
		private ProControlPanel m_ProControlPanel;
		private StdControlPanel m_StdControlPanel;
		private SettingsDialog m_SettingsDialog;
		private NotificationDialog m_NotificationDialog;
		private System.Timers.Timer m_Timer;

		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem2;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 通知ダイアログ表示
		/// </summary>
		private void ShowNotificationDialog()
		{
			// Only one notification popup exists at a time. A visible one is just activated, and a
			// hidden one is disposed and rebuilt so the new window gets its position again.
			if (m_NotificationDialog != null)
			{
				if (m_NotificationDialog.Visible)
				{
					m_NotificationDialog.Activate();
				}
				else
				{
					if (m_NotificationDialog != null) m_NotificationDialog.Dispose();
					m_NotificationDialog = null;

					m_NotificationDialog = new NotificationDialog();
					// Bottom-right corner of the primary screen's working area. For example, an
					// area of 1920x1040 and a popup of 300x100 give a position of (1620, 940).
					int posX = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - m_NotificationDialog.Width;
					int posY = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - m_NotificationDialog.Height;
					m_NotificationDialog.SetDesktopLocation(posX, posY);
					m_NotificationDialog.Show(this);
				}
			}
			else
			{
				m_NotificationDialog = new NotificationDialog();
				int posX = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - m_NotificationDialog.Width;
				int posY = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - m_NotificationDialog.Height;
				m_NotificationDialog.SetDesktopLocation(posX, posY);
				m_NotificationDialog.Show(this);
			}

			// リセットしてから開始
			if (m_Timer != null)
			{
				// Toggling Enabled off and on restarts the countdown, so each new notification
				// gets a full 5000 ms before it hides.
				m_Timer.Enabled = false;
				m_Timer.Interval = 5000;
				m_Timer.Enabled = true;
			}
			else
			{
				m_Timer = new System.Timers.Timer(5000);
				m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerDisplayClear);
				// Elapsed is marshalled onto this form's UI thread, so TimerDisplayClear can close
				// the popup directly.
				m_Timer.SynchronizingObject = this;
				// The timer fires once per ShowNotificationDialog call. Without this it would keep
				// calling HideNotificationDialog every 5 seconds.
				m_Timer.AutoReset = false;
				m_Timer.Enabled = true;
			}
		}

		/// <summary>
		/// 通知ダイアログ非表示
		/// </summary>
		private void HideNotificationDialog()
		{
			// Stops any pending timeout so a later Elapsed does not close a popup that was shown
			// after this call.
			if (m_Timer != null)
			{
				m_Timer.Enabled = false;
			}

			if (m_NotificationDialog != null)
			{
				if (m_NotificationDialog.Visible)
				{
					m_NotificationDialog.Close();
				}
			}
		}

		/// <summary>
		/// フォームコンストラクタ
		/// </summary>
		unsafe public NotifyIconForm()
		{
			// Stays false if any step throws. The finally block then disposes the partly built
			// form before the exception propagates.
			bool b_initFin = false;

			try
			{

				// 設計書き出しメソッドを実行
				InitializeComponent();

				//ビューアフォーム
				m_ProControlPanel = null;
				m_StdControlPanel = null;
				m_SettingsDialog = null;
				m_NotificationDialog = null;

				// カメラの取得
				m_FFCamera = Module1.GlobalCamera();

				// カメラハンドラ設定
				SetFFCameraFunc();

				ComponentResourceManager resources = new ComponentResourceManager(typeof(NotifyIconForm));
				// A non-zero result from Module1.IsCameraConnected selects the notifyIcon1 resource icon, and
				// zero selects the notifyIcon2 resource icon.
				if (Module1.IsCameraConnected(m_FFCamera) != 0)
				{
					notifyIcon1.Icon = (Icon)resources.GetObject("notifyIcon1.Icon");
				}
				else
				{
					notifyIcon1.Icon = (Icon)resources.GetObject("notifyIcon2.Icon");
				}
				b_initFin = true;
			}
			finally
			{
				if (!b_initFin)
				{
					base.Dispose(true);
				}
			}

		}

		/// <summary>
		/// フォーム破棄時の処理
		/// オーバーライドしたメソッドの最後でbase.Disposeを呼び出すのを忘れないこと。
		/// </summary>
		unsafe private void DisposeManage()
		{
			// Runs before components are disposed, so m_CameraCB is handed back while notifyIcon1
			// and the rest still exist.
			Module1.RemoveCameraEventHandler(m_FFCamera, (void *)m_CameraCB);
			this.Visible = false;

			// 使用されているリソースに後処理を実行します
			if (components != null)
			{
				((IDisposable)components).Dispose();
			}
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifyIconForm));
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// notifyIcon1
			// 
			resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
			this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
			this.notifyIcon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDown);
			this.notifyIcon1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseUp);
			// 
			// contextMenuStrip1
			// 
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolStripMenuItem1,
			this.ToolStripMenuItem2});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.MouseLeave += new System.EventHandler(this.contextMenuStrip1_MouseLeave);
			// 
			// ToolStripMenuItem1
			// 
			resources.ApplyResources(this.ToolStripMenuItem1, "ToolStripMenuItem1");
			this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
			this.ToolStripMenuItem1.Click += new System.EventHandler(this.ToolStripMenuItem1_Click);
			// 
			// ToolStripMenuItem2
			// 
			resources.ApplyResources(this.ToolStripMenuItem2, "ToolStripMenuItem2");
			this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
			this.ToolStripMenuItem2.Click += new System.EventHandler(this.ToolStripMenuItem2_Click);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "NotifyIconForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NotifyIconForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NotifyIconForm_FormClosed);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// notifyIcon1 左クリック検知
		/// </summary>
		private void notifyIcon1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// notifyIcon1 左クリック検知
		/// 左クリックでコンテキストメニュー表示
		/// </summary>
		private void notifyIcon1_MouseUp(object sender, MouseEventArgs e)
		{
			// Left click opens the same context menu as right click. NotifyIcon's non-public
			// ShowContextMenu is called through reflection because there is no public way to show
			// it.
			if (e.Button == MouseButtons.Left)
			{
				//①表示の閉じをしてから
				if (contextMenuStrip1.Visible)
				{
					contextMenuStrip1.Visible = false;
				}

				//②表示させる(メソッドの取得にリフレクションを使う)
				System.Reflection.MethodInfo mi =
					notifyIcon1.GetType().GetMethod(
						"ShowContextMenu",
						System.Reflection.BindingFlags.NonPublic |
						System.Reflection.BindingFlags.Instance |
						System.Reflection.BindingFlags.InvokeMethod);
				// The reflected method may be absent, and then left click does nothing.
				if (mi != null)
				{
					mi.Invoke(notifyIcon1, null);    //メソッドを実行する
				}
			}
		}

		/// <summary>
		/// 境界線になるのでMouseLeave検知してメニュー非表示
		/// </summary>
		private void contextMenuStrip1_MouseLeave(object sender, System.EventArgs e)
		{
			// Hides the menu when the pointer leaves it, because a menu opened this way stays open
			// otherwise.
			if (contextMenuStrip1.Visible)
			{
				contextMenuStrip1.Hide();
			}
		}

		/// <summary>
		/// 設定画面表示
		/// </summary>
		private void ToolStripMenuItem2_Click(object sender, System.EventArgs e)
		{
			// Same single-instance pattern as the notification popup: activate a visible dialog,
			// or replace a hidden or closed one.
			if (m_SettingsDialog != null)
			{
				if (m_SettingsDialog.Visible)
				{
					m_SettingsDialog.Activate();
				}
				else
				{
					if (m_SettingsDialog != null) m_SettingsDialog.Dispose();
					m_SettingsDialog = null;

					m_SettingsDialog = new SettingsDialog();
					m_SettingsDialog.Show(this);
				}
			}
			else
			{
				m_SettingsDialog = new SettingsDialog();
				m_SettingsDialog.Show(this);
			}
		}
		/// <summary>
		/// フォームクローズ中
		/// </summary>
		private void NotifyIconForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Each owned window is closed and disposed and its field cleared before the main form
			// goes away, and then the timer is stopped and disposed so no Elapsed arrives
			// afterward.
			if (m_SettingsDialog != null)
			{
				if (m_SettingsDialog.Visible)
				{
					m_SettingsDialog.Close();
				}
				if (m_SettingsDialog != null) m_SettingsDialog.Dispose();
				m_SettingsDialog = null;
			}
			if (m_ProControlPanel != null)
			{
				if (m_ProControlPanel.Visible)
				{
					m_ProControlPanel.Close();
				}
				if (m_ProControlPanel != null) m_ProControlPanel.Dispose();
				m_ProControlPanel = null;
			}
			if (m_StdControlPanel != null)
			{
				if (m_StdControlPanel.Visible)
				{
					m_StdControlPanel.Close();
				}
				if (m_StdControlPanel != null) m_StdControlPanel.Dispose();
				m_StdControlPanel = null;
			}

			if (m_NotificationDialog != null)
			{
				if (m_NotificationDialog.Visible)
				{
					m_NotificationDialog.Close();
				}
				if (m_NotificationDialog != null) m_NotificationDialog.Dispose();
				m_NotificationDialog = null;
			}
			if (m_Timer != null)
			{
				m_Timer.Enabled = false;
				if (m_Timer != null) m_Timer.Dispose();
				m_Timer = null;
			}
		}

		/// <summary>
		/// フォームクローズ後
		/// </summary>
		private void NotifyIconForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Hiding the icon on close keeps a stale icon from staying in the tray after the
			// process ends.
			notifyIcon1.Visible = false;
		}

		private void TimerDisplayClear(object sender, System.Timers.ElapsedEventArgs e)
		{
			HideNotificationDialog();
		}

		/// <summary>
		/// Lets the process recover from a corrupted-state exception during disposal of the native
		/// camera resources.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		unsafe override protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// マネージリソースとアンマネージリソースを解放
			if (disposing)
			{
				try
				{
					// フォーム破棄時の処理
					DisposeManage();
				}
				finally
				{
					// Runs even if DisposeManage throws, so the base Form is always disposed.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// The camera handler, kept here so that the function pointer m_CameraCB stays valid.
		/// </summary>
		private FFCameraDelegate m_CameraDelegate;
		private IntPtr m_CameraCB;

		/// <summary>
		/// カメラハンドラ設定
		/// </summary>
		unsafe private void SetFFCameraFunc()
		{
			m_CameraDelegate = new FFCameraDelegate(CameraEvent);
			m_CameraCB = Marshal.GetFunctionPointerForDelegate(m_CameraDelegate);
			Module1.AddCameraEventHandler(m_FFCamera, (void *)m_CameraCB, 0);
		}

		/// <summary>
		/// Camera events arrive on the camera's thread; the popup, the panel and the icon are
		/// changed on the form's thread.
		/// </summary>
		unsafe private int CameraEvent(void *hCamera, int eventType, uint userParam)
		{
			if (!IsHandleCreated)
			{
				return 0;
			}
			if (eventType == Module1.CameraEventConnected)
			{
				BeginInvoke(new ShowNotificationDialogDelegate(ShowNotificationDialog));
				BeginInvoke(new MethodInvoker(ShowControlPanel));
			}
			else if (eventType == Module1.CameraEventDisconnected)
			{
				BeginInvoke(new HideNotificationDialogDelegate(HideNotificationDialog));
				BeginInvoke(new MethodInvoker(CloseControlPanels));
			}
			return 0;
		}

		/// <summary>
		/// A camera that arrived before the handle existed, whose event CameraEvent dropped, gets
		/// the popup and the panel of an arrival now.
		/// </summary>
		unsafe protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (Module1.IsCameraConnected(m_FFCamera) != 0)
			{
				CameraEvent(m_FFCamera, Module1.CameraEventConnected, 0);
			}
		}

		/// <summary>
		/// The icon of the connection state: notifyIcon1's while a camera is connected, otherwise
		/// notifyIcon2's.
		/// </summary>
		unsafe private void UpdateIcon()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NotifyIconForm));
			notifyIcon1.Icon = (Icon)resources.GetObject(Module1.IsCameraConnected(m_FFCamera) != 0 ? "notifyIcon1.Icon" : "notifyIcon2.Icon");
		}

		/// <summary>
		/// Opens the control panel that suits the connected camera: the Pro panel when the
		/// computer leads the shooting (priority mode 2), the standard one when the camera does.
		/// </summary>
		unsafe private void ShowControlPanel()
		{
			UpdateIcon();
			if (Module1.IsCameraConnected(m_FFCamera) == 0)
			{
				return;
			}
			CloseControlPanels();
			if (Module1.CameraPriorityMode(m_FFCamera, 1) == 2)
			{
				m_ProControlPanel = new ProControlPanel();
				m_ProControlPanel.Show();
			}
			else
			{
				m_StdControlPanel = new StdControlPanel();
				m_StdControlPanel.Show();
			}
		}

		/// <summary>
		/// Closes and disposes an open control panel, as the form does when it closes.
		/// </summary>
		private void CloseControlPanels()
		{
			UpdateIcon();
			if (m_ProControlPanel != null)
			{
				if (m_ProControlPanel.Visible)
				{
					m_ProControlPanel.Close();
				}
				m_ProControlPanel.Dispose();
				m_ProControlPanel = null;
			}
			if (m_StdControlPanel != null)
			{
				if (m_StdControlPanel.Visible)
				{
					m_StdControlPanel.Close();
				}
				m_StdControlPanel.Dispose();
				m_StdControlPanel = null;
			}
		}

		/// <summary>
		/// A press on the tray icon dismisses the notification popup.
		/// </summary>
		private void notifyIcon1_MouseDown(object sender, MouseEventArgs e)
		{
			HideNotificationDialog();
		}

		/// <summary>
		/// 終了: the form closes first, which closes the panels and takes the icon out of the
		/// tray, then the program's quit path ends the message loops.
		/// </summary>
		private void ToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			Close();
			Module1.ShutdownCallback();
		}

		/// <summary>
		/// カメライベント
		/// </summary>
		unsafe private delegate int FFCameraDelegate(void *hCamera, int eventType, uint userParam);
		private delegate void HideNotificationDialogDelegate();	// 通知領域ウィンドウを非表示にする
		private delegate void ShowNotificationDialogDelegate(); // 通知領域ウィンドウを表示する
	}
}
