/*
 * StdControlPanel is a borderless window that the user drags by its background panel. It shows the
 * connected camera's name and firmware, a thumbnail of the last shot and a bar of the shots left.
 * On Load it takes the global camera, builds the native detail-settings list and title pane,
 * applies the saved background and position, and then registers handlers with the title pane, the
 * list and the camera, in that order. Each native callback is forwarded with BeginInvoke, so the
 * labels, bar and thumbnail are only touched on the form's thread. On close it saves the position,
 * unregisters its handlers and deletes the native objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace tether_dravonor
{
	/// <summary>
	/// StdControlPanel の概要の説明です。
	/// </summary>
	public partial class StdControlPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null until Load assigns Module1.GlobalCamera, so any handler registration and
		/// priority-mode read must come after Load.
		/// </summary>
		private unsafe CFFCamera* m_FFCamera;
		private unsafe FFTWinPane* m_StdControlPanelPane;
		/// <summary>
		/// Holds -1 until UpdateReferenceCameraPropKeys first stores the priority mode read from
		/// the title pane.
		/// </summary>
		private int m_lastPriorityMode = -1;
		/// <summary>
		/// Becomes true only once the camera handler is added and false again on close; CameraEvent
		/// drops every event while it is false.
		/// </summary>
		private bool m_bAddCameraDelegate;
		/// <summary>
		/// Drag state: m_iFormX and m_iFormY are where the press landed, in panelBase client
		/// coordinates.
		/// </summary>
		private bool m_bFormMove;
		private int m_iFormX;
		private int m_iFormY;
		/// <summary>
		/// Both native objects are created in Load and deleted in the Closed handler; each may be
		/// null if its allocation returned null.
		/// </summary>
		public unsafe FFTContainerDetailSettings* m_DetailSettings;
		public unsafe FFTCtrlTitlePain* m_CtrlTitlePain;
		private System.Windows.Forms.Panel panelBase;
		private System.Windows.Forms.PictureBox cameraIcon;
		private System.Windows.Forms.Label lblCameraInfo;
		private System.Windows.Forms.ProgressBar progressBarImageBuffer;
		private System.Windows.Forms.PictureBox pictureBoxThumbnail;
		private System.Windows.Forms.Button buttonFormMinimize;
		private System.Windows.Forms.Button buttonFormClose;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// StdControlPanel コンストラクタ
		/// </summary>
		unsafe public StdControlPanel()
		{
			// If InitializeComponent throws, the flag stays false and the finally block disposes
			// the half-built form before the exception propagates.
			bool b_initFin = false;

			try
			{
				// 設計書き出しメソッドを実行
				InitializeComponent();

				System.Drawing.Font dummyFont = this.Font;
				this.Font = dummyFont;

				m_lastPriorityMode = -1;

				//プロパティ設定画面用フラグ
				m_bAddCameraDelegate = false;
				//フォーム移動用フラグ
				m_bFormMove = false;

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
		/// すべて使用中のリソースをクリーンアップします。
		/// </summary>
		private void DisposeManage()
		{
			// 使用されているリソースに後処理を実行します
			if (components != null)
			{
				components.Dispose();
			}
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdControlPanel));
			this.panelBase = new System.Windows.Forms.Panel();
			this.buttonFormClose = new System.Windows.Forms.Button();
			this.buttonFormMinimize = new System.Windows.Forms.Button();
			this.pictureBoxThumbnail = new System.Windows.Forms.PictureBox();
			this.progressBarImageBuffer = new System.Windows.Forms.ProgressBar();
			this.lblCameraInfo = new System.Windows.Forms.Label();
			this.cameraIcon = new System.Windows.Forms.PictureBox();
			this.panelBase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbnail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cameraIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBase
			// 
			resources.ApplyResources(this.panelBase, "panelBase");
			this.panelBase.BackColor = System.Drawing.Color.Transparent;
			this.panelBase.Controls.Add(this.buttonFormClose);
			this.panelBase.Controls.Add(this.buttonFormMinimize);
			this.panelBase.Controls.Add(this.pictureBoxThumbnail);
			this.panelBase.Controls.Add(this.progressBarImageBuffer);
			this.panelBase.Controls.Add(this.lblCameraInfo);
			this.panelBase.Controls.Add(this.cameraIcon);
			this.panelBase.ForeColor = System.Drawing.Color.White;
			this.panelBase.Name = "panelBase";
			this.panelBase.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBase_MouseDown);
			this.panelBase.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelBase_MouseMove);
			this.panelBase.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelBase_MouseUp);
			// 
			// buttonFormClose
			// 
			resources.ApplyResources(this.buttonFormClose, "buttonFormClose");
			this.buttonFormClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.buttonFormClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
			this.buttonFormClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.buttonFormClose.ForeColor = System.Drawing.Color.White;
			this.buttonFormClose.Name = "buttonFormClose";
			this.buttonFormClose.Click += new System.EventHandler(this.buttonFormClose_Click);
			// 
			// buttonFormMinimize
			// 
			resources.ApplyResources(this.buttonFormMinimize, "buttonFormMinimize");
			this.buttonFormMinimize.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.buttonFormMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
			this.buttonFormMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.buttonFormMinimize.ForeColor = System.Drawing.Color.White;
			this.buttonFormMinimize.Name = "buttonFormMinimize";
			this.buttonFormMinimize.Click += new System.EventHandler(this.buttonFormMinimize_Click);
			// 
			// pictureBoxThumbnail
			// 
			resources.ApplyResources(this.pictureBoxThumbnail, "pictureBoxThumbnail");
			this.pictureBoxThumbnail.Name = "pictureBoxThumbnail";
			this.pictureBoxThumbnail.TabStop = false;
			// 
			// progressBarImageBuffer
			// 
			resources.ApplyResources(this.progressBarImageBuffer, "progressBarImageBuffer");
			this.progressBarImageBuffer.BackColor = System.Drawing.Color.White;
			this.progressBarImageBuffer.ForeColor = System.Drawing.Color.LimeGreen;
			this.progressBarImageBuffer.Name = "progressBarImageBuffer";
			this.progressBarImageBuffer.Step = 1;
			this.progressBarImageBuffer.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			// 
			// lblCameraInfo
			// 
			resources.ApplyResources(this.lblCameraInfo, "lblCameraInfo");
			this.lblCameraInfo.ForeColor = System.Drawing.Color.White;
			this.lblCameraInfo.Name = "lblCameraInfo";
			// 
			// cameraIcon
			// 
			resources.ApplyResources(this.cameraIcon, "cameraIcon");
			this.cameraIcon.Name = "cameraIcon";
			this.cameraIcon.TabStop = false;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.Controls.Add(this.panelBase);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.Name = "StdControlPanel";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StdControlPanel_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StdControlPanel_Closed);
			this.Load += new System.EventHandler(this.StdControlPanel_Load);
			this.Shown += new System.EventHandler(this.StdControlPanel_Shown);
			this.panelBase.ResumeLayout(false);
			this.panelBase.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbnail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cameraIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// マウスダウン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panelBase_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Starts a drag and remembers the press point relative to panelBase.
			m_bFormMove = true;
			m_iFormX = e.Location.X;
			m_iFormY = e.Location.Y;
		}

		/// <summary>
		/// マウス移動(ウィンドウの移動）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panelBase_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Moves the form by the pointer's shift from the press point. For example, with Left
			// 100, a press at X 20 and a move to X 30, rX is 80 and Left becomes 110. The panel
			// moves with the form, so the pointer is back at X 20.
			if (m_bFormMove)
			{
				var rX = this.Left - m_iFormX;
				this.Left = e.Location.X + rX;
				var rY = this.Top - m_iFormY;
				this.Top = e.Location.Y + rY;
			}
		}

		/// <summary>
		/// マウスアップ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panelBase_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_bFormMove = false;
		}
		
		/// <summary>
		/// フォーム閉じる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonFormClose_Click(object sender, EventArgs e)
		{
			// Closing raises FormClosing and then FormClosed, which do the native cleanup.
			this.Close();
		}

		/// <summary>
		/// フォーム最小化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonFormMinimize_Click(object sender, EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// フォームクローズ中処理
		/// </summary>
		private void StdControlPanel_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Releases the thumbnail bitmap before the form closes.
			imageDisplayClear();
		}

		/// <summary>
		/// フォームクローズ処理
		/// </summary>
		unsafe private void StdControlPanel_Closed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// The position is saved first. The flag is then cleared so CameraEvent ignores late
			// events, and the handlers are removed before the controls they were set on are
			// deleted.
			SaveSettings();

			// プロパティ設定画面用フラグ
			m_bAddCameraDelegate = false;

			// カメライベントデリゲートの削除
			Module1.RemoveCameraEventHandler(m_FFCamera, (void*)m_CameraCB);

			// 選択状態変更コールバック登録解除
			UnRegisterDetailSettingsFunc();

			// コントロールパネルペイン破棄
			Module1.DeleteWinBase((FFTWinBase*)m_StdControlPanelPane);
			// 詳細設定リスト破棄
			Module1.DeleteControl((FFTBase*)m_DetailSettings);
			// 上部メニュー破棄
			Module1.DeleteControl((FFTBase*)m_CtrlTitlePain);
		}

		/// <summary>
		/// フォームロード処理
		/// </summary>
		unsafe private void StdControlPanel_Load(object sender, System.EventArgs e)
		{
			// カメラの取得
			m_FFCamera = Module1.GlobalCamera();
			// DetailSettingsの作成
			FFTContainerDetailSettings* pDetailSettings = (FFTContainerDetailSettings*)Module1.@new(108u);
			// If Module1.InitDetailSettings throws, the 108-byte block from Module1.@new is freed in the finally
			// block. A null allocation leaves m_DetailSettings null.
			bool b_initFin = false;
			FFTContainerDetailSettings* pDetailSettings2;
			try
			{
				if (pDetailSettings != null)
				{
					pDetailSettings2 = Module1.InitDetailSettings(pDetailSettings);
					b_initFin = true;
				}
				else
				{
					pDetailSettings2 = (FFTContainerDetailSettings*)null;
					b_initFin = true;
				}
			}
			finally
			{
				if (!b_initFin)
				{
					Module1.delete((void*)pDetailSettings, 108u);
				}
			}
			// On success this holds whatever InitDetailSettings returned, which is what is later
			// cast and deleted.
			m_DetailSettings = pDetailSettings2;

			// 上部メニューの作成
			FFTCtrlTitlePain* pCtrlTitlePain = (FFTCtrlTitlePain*)Module1.@new(124u);
			// Same pattern for the title pane: if TitlePaneInit throws, the 124-byte block is
			// freed; a null allocation leaves m_CtrlTitlePain null.
			bool b_initFin2 = false;
			FFTCtrlTitlePain* pCtrlTitlePain2;
			try
			{
				if (pCtrlTitlePain != null)
				{
					pCtrlTitlePain2 = Module1.TitlePaneInit(pCtrlTitlePain);
					b_initFin2 = true;
				}
				else
				{
					pCtrlTitlePain2 = (FFTCtrlTitlePain*)null;
					b_initFin2 = true;
				}
			}
			finally
			{
				if (!b_initFin2)
				{
					Module1.delete((void*)pCtrlTitlePain, 124u);
				}
			}
			m_CtrlTitlePain = pCtrlTitlePain2;

			// ユーザ設定値読込
			ReadPreferenceSettings();
			// Load runs before the form is first shown, so a restored Location with a Manual start
			// position takes effect on the first display.
			LoadSettings();

			// ControlTitlePainFunc
			SetCtrlTitlePainFunc();

			// DetailSettings
			// 選択状態変更コールバック登録
			RegisterDetailSettingsFunc();
			// 内部状態の初期化
			initDetailSettings();

			// カメラハンドラ設定
			SetFFCameraFunc();
		}

		/// <summary>
		/// フォーム表示処理
		/// </summary>
		private void StdControlPanel_Shown(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// 表示クリア管理タイマー
		/// </summary>
		private void TimerDisplayClear(object sender, System.Timers.ElapsedEventArgs e)
		{
			imageDisplayClear();
		}

		/// <summary>
		/// 項目オブジェクトの更新
		/// </summary>
		unsafe private void ReloadDetailSettings()
		{
			Module1.DetailSettingsRebuild((FFTContainerDataSource*)m_DetailSettings);
		}

		/// <summary>
		/// 優先モードを変える
		/// </summary>
		/// <param name="priorityMode">FFTCMD_PORIORITYMODE_XX</param>
		private void SetPriorityMode(Int32 priorityMode)
		{
		}

		/// <summary>
		/// 詳細設定リストで必要な情報取得
		/// </summary>
		unsafe private void initDetailSettings()
		{
			// Reads the camera's priority mode, passing 0 as the second argument, before the
			// connection state is refreshed.
			int priorityMode = Module1.CameraPriorityMode(m_FFCamera, 0);
			SetPriorityMode(priorityMode);

			// カメラとの接続状態に応じて詳細設定リストの表示を調整する
			UpdateCameraConnect(100);
		}

		/// <summary>
		/// 設定項目の展開通知
		/// </summary>
		/// <param name="sender">FFTContainerBase*</param>
		private void SettingControlExpand(object sender)
		{
			UpdateReferenceCameraPropKeys();
		}

		/// <summary>
		/// 設定項目がクローズされたことの通知(コントロールで選択されていた要素が不明な場合)
		/// </summary>
		/// <param name="sender">FFTContainerBase*</param>
		private void SettingControlClosed(object sender)
		{
			UpdateReferenceCameraPropKeys();
		}

		/// <summary>
		/// 画像のクリア
		/// </summary>
		private void imageDisplayClear()
		{
			// Detaches the image before disposing it so the PictureBox never holds a disposed
			// bitmap; with no image this does nothing.
			Image image = pictureBoxThumbnail.Image;
			pictureBoxThumbnail.Image = null;
			if (image != null)
			{
				image.Dispose();
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// マネージリソースとアンマネージリソースを解放
			if (disposing)
			{
				// base.Dispose(true) runs even if DisposeManage throws.
				try
				{
					DisposeManage();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// These fields keep the delegates reachable for as long as native code holds the function
		/// pointers made from them; m_CameraCB is kept so the same pointer can be removed on close.
		/// </summary>
		private FFCameraDelegate m_CameraDelegate;
		private IntPtr m_CameraCB;
		private CtrlTitlePainDelegate m_CtrlTitlePainDelegate;
		private CtrlTitlePainDelegate m_DetailSettingsDelegate;

		/// <summary>
		/// ユーザ設定値の読込: the background that Settings chose.
		/// </summary>
		private void ReadPreferenceSettings()
		{
			// Applied on Load and again on any camera event that is neither a capture nor a
			// property change.
			BackColor = Preferences.BackgroundColor;
		}

		/// <summary>
		/// The panel opens where it was last closed.
		/// </summary>
		private void LoadSettings()
		{
			Point location;
			// With no saved point, the start position and location from the designer resources
			// stay in force.
			if (Preferences.TryGetPoint("StdControlPanel.Location", out location))
			{
				StartPosition = FormStartPosition.Manual;
				Location = location;
			}
		}

		private void SaveSettings()
		{
			// Written on every close, so the next panel opens where this one was.
			Preferences.SetPoint("StdControlPanel.Location", Location);
			Preferences.Save();
		}

		/// <summary>
		/// The title pane tells of changes to what it shows: the camera information is shown again.
		/// </summary>
		unsafe private void SetCtrlTitlePainFunc()
		{
			m_CtrlTitlePainDelegate = new CtrlTitlePainDelegate(CtrlTitlePainEvent);
			Module1.SetControlHandler((FFTBase*)m_CtrlTitlePain, (void*)Marshal.GetFunctionPointerForDelegate(m_CtrlTitlePainDelegate), null);
		}

		unsafe private int CtrlTitlePainEvent(int eventType, void* userParam, int lParam1, void* lParam2)
		{
			// Forwards the title pane's event type to UpdateCameraConnect on the form's thread and
			// always returns 0.
			BeginInvoke(new UpdateCameraConnectDelegate(UpdateCameraConnect), eventType);
			return 0;
		}

		unsafe private void RegisterDetailSettingsFunc()
		{
			m_DetailSettingsDelegate = new CtrlTitlePainDelegate(DetailSettingsEvent);
			Module1.SetControlHandler((FFTBase*)m_DetailSettings, (void*)Marshal.GetFunctionPointerForDelegate(m_DetailSettingsDelegate), null);
		}

		unsafe private void UnRegisterDetailSettingsFunc()
		{
			// A null handler detaches this form from the list before the list is deleted.
			Module1.SetControlHandler((FFTBase*)m_DetailSettings, null, null);
		}

		/// <summary>
		/// The list of settings that the camera offers changed: the camera's state is read again.
		/// </summary>
		unsafe private int DetailSettingsEvent(int eventType, void* userParam, int lParam1, void* lParam2)
		{
			// Without a window handle, BeginInvoke has no thread to post to, so the event is
			// dropped.
			if (IsHandleCreated)
			{
				BeginInvoke(new MethodInvoker(UpdateReferenceCameraPropKeys));
			}
			return 0;
		}

		/// <summary>
		/// カメラハンドラ設定
		/// </summary>
		unsafe private void SetFFCameraFunc()
		{
			m_CameraDelegate = new FFCameraDelegate(CameraEvent);
			m_CameraCB = Marshal.GetFunctionPointerForDelegate(m_CameraDelegate);
			Module1.AddCameraEventHandler(m_FFCamera, (void*)m_CameraCB, 0);
			// The flag is set only after registration, so CameraEvent acts only once Load has
			// finished its setup.
			m_bAddCameraDelegate = true;
		}

		/// <summary>
		/// Camera events arrive on the camera's thread and are handled on the form's.
		/// </summary>
		unsafe private int CameraEvent(void* hCamera, int eventType, uint userParam)
		{
			// Returns 0 in every case, whether or not the event was used.
			if (!m_bAddCameraDelegate || !IsHandleCreated)
			{
				return 0;
			}
			// A capture refreshes both the thumbnail and the count of shots left.
			if (eventType == Module1.CameraEventImageCaptured)
			{
				BeginInvoke(new ImageCapturedDelegate(ImageCaptured));
				BeginInvoke(new UpdateBufferCapacityDelegate(UpdateBufferCapacity));
			}
			else if (eventType == Module1.CameraEventPropertyChanged)
			{
				// The priority mode is read here, on the calling thread, and passed as the
				// argument of the queued call.
				BeginInvoke(new SetPriorityModeDelegate(SetPriorityMode), Module1.CameraPriorityMode(m_FFCamera, 0));
				BeginInvoke(new ReloadDetailSettingsDelegate(ReloadDetailSettings));
			}
			else
			{
				// Any other event type re-reads the preferences and the connection state, passing
				// the event type along.
				BeginInvoke(new ReadPreferenceSettingsDelegate(ReadPreferenceSettings));
				BeginInvoke(new UpdateCameraConnectDelegate(UpdateCameraConnect), eventType);
			}
			return 0;
		}

		/// <summary>
		/// 撮影完了: the last shot's thumbnail.
		/// </summary>
		private void ImageCaptured()
		{
			string path = Module1.cameraLastImage;
			// With no recorded path, or a file that is not there, the current thumbnail is left as
			// it is.
			if (path == null || !System.IO.File.Exists(path))
			{
				return;
			}
			imageDisplayClear();
			// The file image is disposed at once and a copy scaled to the PictureBox size is kept,
			// so the file is not held open.
			using (Image image = Image.FromFile(path))
			{
				pictureBoxThumbnail.Image = new Bitmap(image, pictureBoxThumbnail.Size);
			}
		}

		/// <summary>
		/// バッファの空き枚数: the bar shows the shots left of all the card holds.
		/// </summary>
		unsafe private void UpdateBufferCapacity()
		{
			// For example, with a total of 500 and 120 shots taken, the bar gets Maximum 500 and
			// Value 380. A total of 0 still gives Maximum 1, and more shots than the total give
			// Value 0.
			int shootNum, totalNum;
			Module1.TitlePaneShotCounts(m_CtrlTitlePain, &shootNum, &totalNum);
			progressBarImageBuffer.Maximum = Math.Max(totalNum, 1);
			progressBarImageBuffer.Value = Math.Max(totalNum - shootNum, 0);
		}

		/// <summary>
		/// カメラ接続状態: the camera's name and firmware while one is connected.
		/// </summary>
		unsafe private void UpdateCameraConnect(int eventType)
		{
			XSDK_DeviceInformation info;
			// Both the connection check and a zero return from the info read are needed before the
			// label is filled.
			if (Module1.TitlePaneIsConnected(m_CtrlTitlePain) != 0 && Module1.TitlePaneDeviceInfo(m_CtrlTitlePain, &info) == 0)
			{
				// The name is read as a null-terminated string at the start of the info struct,
				// and the firmware as a second string 256 bytes into it.
				lblCameraInfo.Text = new string((sbyte*)&info) + " " + new string((sbyte*)&info + 256);
				UpdateReferenceCameraPropKeys();
			}
			else
			{
				// When disconnected, or when the info cannot be read, the label is emptied and the
				// thumbnail released.
				lblCameraInfo.Text = "";
				imageDisplayClear();
			}
		}

		/// <summary>
		/// Reads again what the panel shows of the camera: the priority mode and the card's room.
		/// </summary>
		unsafe private void UpdateReferenceCameraPropKeys()
		{
			// The mode is cached in m_lastPriorityMode before it is applied, and the shot counts
			// are then read again.
			m_lastPriorityMode = Module1.TitlePanePriorityMode(m_CtrlTitlePain);
			SetPriorityMode(m_lastPriorityMode);
			UpdateBufferCapacity();
		}

		/// <summary>
		/// ControlTitlePainイベント
		/// </summary>
		unsafe private delegate int CtrlTitlePainDelegate(int eventType, void* userParam, int lParam1, void* lParam2);

		/// <summary>
		/// カメライベント
		/// </summary>
		unsafe private delegate int FFCameraDelegate(void* hCamera, int eventType, uint userParam);

		/// <summary>
		/// 撮影完了イベント
		/// </summary>
		private delegate void ImageCapturedDelegate();

		/// <summary>
		/// ユーザ設定値の読込
		/// </summary>
		private delegate void ReadPreferenceSettingsDelegate();

		/// <summary>
		/// 個別設定項目の再描画
		/// </summary>
		private delegate void ReloadDetailSettingsDelegate();

		/// <summary>
		/// 優先モードを変える
		/// </summary>
		private delegate void SetPriorityModeDelegate(int priorityMode);

		/// <summary>
		/// バッファの空き枚数変更
		/// </summary>
		private delegate void UpdateBufferCapacityDelegate();

		/// <summary>
		/// カメラ接続状態変更
		/// </summary>
		private delegate void UpdateCameraConnectDelegate(int eventType);
	}
}
