/*
 * Shows the live view through a native navigator held in FFTCtrl: the latest frame fills a picture
 * box, four border labels mark the zoomed area, and a slider with plus and minus buttons picks the
 * zoom step. updateControls has to run first, since it creates the navigator, registers
 * naviCtrlEvent as its callback and sizes the viewport. Callbacks arrive on another thread and are
 * queued with BeginInvoke to naviEvent, which either draws a frame in showImageData or recomputes
 * the layout through naviUpdate, setNaviPosition and setNaviUiLocate. Dragging the frame sends its
 * position through setNaviLocate; releasing the slider sends the zoom from a BackgroundWorker, and
 * naviUpdate follows once it completes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace tether_dravonor
{
    public partial class SubScreen : UserControl
    {
        /// <summary>
        /// Assigned from outside. The constructor leaves it null, but Load already calls
        /// naviUpdate, which reads through it with no null check, so it must be set before the
        /// control is shown. Dispose hands it to Module1.DeleteControl when it is non-null.
        /// </summary>
        public unsafe FFTCtrlLiveviewNav* FFTCtrl;

        /// <summary>
        /// Viewport size, read once from imgBase in updateControls; always given to the navigator
        /// unswapped, whatever the rotation.
        /// </summary>
        private int scrWidth;                  // ビューポートサイズ
        private int scrHeight;                 // ビューポートサイズ
        private int zoomFocusPointX;           // ズーム実行時の基準点(X座標)
        private int zoomFocusPointY;           // ズーム実行時の基準点(Y座標)

        /// <summary>
        /// Size of the last decoded frame before it is rotated, passed to LiveviewNavSetAreaSize.
        /// </summary>
        private double m_ScreenImageWidth;     // ソース画像サイズ
        private double m_ScreenImageHeight;    // ソース画像サイズ

        private Boolean bImageCaptured;         // 画像を取得したフラグ
        /// <summary>
        /// True while a frame callback is queued and not yet drawn; naviCtrlEvent drops further
        /// frames until naviEvent clears it.
        /// </summary>
        private Boolean bNaviUpdate;            // 更新処理中フラグ
        private Boolean bReceiveLiveStop;       // LiveViewStop受信フラグ
        
        private unsafe CFFCamera* m_FFCamera;

        /// <summary>
        /// The same bitmap that screenImage shows; Dispose releases it.
        /// </summary>
        private Bitmap m_NavBmp;

        /// <summary>
        /// Starts at -1 so the first frame always differs and triggers naviUpdate.
        /// </summary>
        private int     lOldImageSize;          // 以前のイメージサイズ
        /// <summary>
        /// The frame's box in picture-box coordinates, taken from the navigator by setNaviPosition
        /// with X and Y exchanged for quarter turns.
        /// </summary>
        private double  naviTop, naviLeft;      // ナビゲーション枠の位置
        private double  naviWidth, naviHeight;  // ナビゲーション枠の大きさ

        private int displayPointMoveX, displayPointMoveY;   // ナビゲーション枠の移動量

        /// <summary>
        /// Set by showNavi; the mouse handlers act only while it is true.
        /// </summary>
        private Boolean isShow;
        private Boolean isDraggable;
        /// <summary>
        /// Distance from the frame's top-left corner to the pointer at mouse down, so the grabbed
        /// point stays under the pointer while dragging.
        /// </summary>
        private double moveLeft, moveTop;
        private double saveLeft, saveTop;

        /// <summary>
        /// Guards the one-time setup in updateControls.
        /// </summary>
        private bool init;
        /// <summary>
        /// Held in a field because the native side keeps only a function pointer, which does not
        /// keep the delegate alive for the garbage collector.
        /// </summary>
        private CtrlCallBackDelegate ctrlCallBack;
        private Image overlayImage;
        // The zoom position last asked for by the slider or its buttons.
        private volatile int zoomRequest;
        /// <summary>
        /// The path whose image is currently held in overlayImage.
        /// </summary>
        private string overlayImagePath;

        private System.Windows.Forms.TableLayoutPanel layoutBase;
        private System.Windows.Forms.Panel imgBase;
        private System.Windows.Forms.PictureBox screenImage;
        private System.Windows.Forms.Label naviBorderTop;
        private System.Windows.Forms.Label naviBorderLeft;
        private System.Windows.Forms.Label naviBorderBottom;
        private System.Windows.Forms.Label naviBorderRight;
        private System.Windows.Forms.Panel panelZoom;
        private System.Windows.Forms.TrackBar zoomSlider;
        private System.Windows.Forms.Button btnPlus;
        private System.Windows.Forms.Button btnMinus;
        private System.ComponentModel.Container components = null;

        public unsafe SubScreen()
        {
            // 初期化
            FFTCtrl = null;

            scrWidth = 0;
            scrHeight = 0;
            zoomFocusPointX = 0;
            zoomFocusPointY = 0;

            m_ScreenImageWidth = 0.0;
            m_ScreenImageHeight = 0.0;

            bImageCaptured = false;
            bNaviUpdate = false;
            bReceiveLiveStop = false;

            m_NavBmp = null;

            lOldImageSize = -1;
            naviTop = 0;
            naviLeft = 0;
            naviWidth = 0;
            naviHeight = 0;

            this.displayPointMoveX = 0;
            this.displayPointMoveY = 0;

            isShow = false;
            isDraggable = false;
            moveLeft = 0.0;
            moveTop = 0.0;
            saveLeft = 0;
            saveTop = 0;

            InitializeComponent();
        }

        protected override unsafe void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();

                    // Releases the native navigator; FFTCtrl is not reset afterwards.
                    if (FFTCtrl != null)
                        Module1.DeleteControl((FFTBase*)FFTCtrl);

                    if (m_NavBmp != null)
                    {
                        m_NavBmp.Dispose();
                        m_NavBmp = null;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// 画面の調整、開始エリアの計算をする
        /// </summary>
        private unsafe void resetUI()
        {
            // 回転の方向
            switch (Module1.LiveviewNavRotation(FFTCtrl))
            {
                // Quarter turns 1 and 3 swap the picture box's sides so the turned frame fills it:
                // a 320x240 viewport gives a 240x320 box.
                case 0:
                case 2:
                    screenImage.Width = this.scrWidth;
                    screenImage.Height = this.scrHeight;
                    this.zoomFocusPointX = Module1.LiveviewNavDisplayHeight(FFTCtrl);
                    this.zoomFocusPointY = Module1.LiveviewNavDisplayWidth(FFTCtrl);
                    break;
                case 1:
                case 3:
                    screenImage.Width = this.scrHeight;
                    screenImage.Height = this.scrWidth;
                    this.zoomFocusPointX = Module1.LiveviewNavDisplayWidth(FFTCtrl);
                    this.zoomFocusPointY = Module1.LiveviewNavDisplayHeight(FFTCtrl);
                    break;
            }

            // 画像ビューエリア設定（ズーム値は変更なし）
            Module1.LiveviewNavSetImageSize(FFTCtrl, this.scrWidth, this.scrHeight);
            // LiveviewNavSetImageSize always gets the unswapped viewport size. Only the picture box itself is turned.
            Module1.LiveviewNavSetAreaSize(FFTCtrl, this.m_ScreenImageWidth, this.m_ScreenImageHeight);

            // ズーム値を初期化して画像ビューエリアと一致させる
            Module1.LiveviewNavTakeZoom(FFTCtrl, 100);

            // ズームバー最大値を取得
            this.zoomSlider.Maximum = Module1.LiveviewNavZoomStepCount(FFTCtrl);

            // ズームバーを最小位置に設定
            this.zoomSlider.Value = 1;

            // After the zoom is reset to 100 and the slider to its first step, the frame is shown
            // covering the whole view.
            showNavi(true);
        }

        /// <summary>
        /// [UI]ライブビューに関わるUIを有効
        /// </summary>
        private void ui_enable()
        {
            this.screenImage.Enabled = true;
            this.zoomSlider.Enabled = true;
            this.btnMinus.Enabled = true;
            this.btnPlus.Enabled = true;
        }

        /// <summary>
        /// [UI]ライブビューに関わるUIを無効
        /// </summary>
        private void ui_disable()
        {
            this.screenImage.Enabled = false;
            this.zoomSlider.Enabled = false;
            this.btnMinus.Enabled = false;
            this.btnPlus.Enabled = false;
        }

        /// <summary>
        /// [UI]ライブビューに関わるUIを等倍表示で無効
        /// </summary>
        private void ui_disable_Zoom1X()
        {
            this.screenImage.Enabled = false;
            this.zoomSlider.Enabled = false;
            this.btnMinus.Enabled = false;
            this.btnPlus.Enabled = false;

            // 等倍表示にする
            if(this.zoomSlider.Value != 1)
            {
                // The slider's ValueChanged handler is empty and the zoom is sent only on MouseUp,
                // so this moves the slider without changing the camera's zoom.
                this.zoomSlider.Value = 1;
            }
        }

        /// <summary>
        /// ナビゲーション制御イベントの処理
        /// </summary>
        /// <param name="eventId"></param>
        /// <param name="val"></param>
        private unsafe void ctrlEvent(int eventId, int val)
        {
            switch (eventId)
            {
                // Called from the UI thread while dragging and from the zoom worker's thread; both
                // cases only call into the navigator and touch no controls.
                case 1005:
                    Module1.LiveviewNavSetPosition(FFTCtrl, this.naviTop, this.naviLeft, false);
                    break;
                case 1007:
                    // ズーム値更新
                    Module1.LiveviewNavSetZoom(FFTCtrl, val, true);
                    break;
            }
        }

        /// <summary>
        /// ナビゲーションエリア再計算 Width/Height/Top/Left
        /// </summary>
        private unsafe void naviUpdate()
        {
            // Layout is suspended while the box and borders are resized, then Update repaints at
            // once instead of waiting for the next paint. The sizes are set before
            // LiveviewNavUpdateFrame so the box read afterwards by setNaviPosition comes from the
            // current sizes.
            this.imgBase.SuspendLayout();
            this.panelZoom.SuspendLayout();
            // 回転の方向
            switch (Module1.LiveviewNavRotation(FFTCtrl))
            {
                case 0:
                case 2:
                    screenImage.Width = this.scrWidth;
                    screenImage.Height = this.scrHeight;
                    this.zoomFocusPointX = Module1.LiveviewNavDisplayHeight(FFTCtrl);
                    this.zoomFocusPointY = Module1.LiveviewNavDisplayWidth(FFTCtrl);
                    break;
                case 1:
                case 3:
                    screenImage.Width = this.scrHeight;
                    screenImage.Height = this.scrWidth;
                    this.zoomFocusPointX = Module1.LiveviewNavDisplayWidth(FFTCtrl);
                    this.zoomFocusPointY = Module1.LiveviewNavDisplayHeight(FFTCtrl);
                    break;
            }

            // 画像ビューエリア設定（ズーム値は変更なし）
            Module1.LiveviewNavSetImageSize(FFTCtrl, this.scrWidth, this.scrHeight);
            Module1.LiveviewNavSetAreaSize(FFTCtrl, this.m_ScreenImageWidth, this.m_ScreenImageHeight);

            // 表示エリアを再計算
            Module1.LiveviewNavUpdateFrame(FFTCtrl);

            setNaviPosition();
            setNaviUiLocate();
            this.imgBase.ResumeLayout();
            this.panelZoom.ResumeLayout();
            this.imgBase.Update();
            this.panelZoom.Update();
        }

        /// <summary>
        /// [UI]カメラ切断
        /// </summary>
        private void ui_naviCameraDisconnect()
        {
            // 画像データを表示
            showImageData();

            // Navigetion再計算
            naviUpdate();
        }

        /// <summary>
        /// [UI]ライブビュー開始一時停止から復帰時のUI更新
        /// </summary>
        private void ui_naviLiveViewStart()
        {
            // Navigetion再計算
            naviUpdate();
        }

        /// <summary>
        /// [UI]ライブビュー停止時
        /// </summary>
        private void ui_naviLiveViewStopped()
        {
            // 画像データを表示
            showImageData();

            // Navigetionの再計算
            naviUpdate();
        }

        /// <summary>
        /// [UI]ナビゲーションマスク移動時
        /// </summary>
        private unsafe void ui_naviMove()
        {
            // The frame is recomputed only while LiveviewNavFocusChecking reports false.
            if (Module1.LiveviewNavFocusChecking(FFTCtrl) == false)
            {
                naviUpdate();
            }
        }

        /// <summary>
        /// ナビゲーションエリア再計算 X座標/Y座標/幅/高さ
        /// </summary>
        private unsafe void setNaviPosition()
        {
            // 回転の方向
            switch (Module1.LiveviewNavRotation(FFTCtrl))
            {
                // For turns 1 and 3 the navigator's X and Y are exchanged: lclImageBx X 40, Y 10
                // with rotation 1 gives naviTop 40 and naviLeft 10.
                case 0:
                case 2:
                    this.naviTop = FFTCtrl->lclImageBx.Y;
                    this.naviHeight = FFTCtrl->dDispSize.Y;
                    this.naviLeft = FFTCtrl->lclImageBx.X;
                    this.naviWidth = FFTCtrl->dDispSize.X;
                    break;
                case 1:
                case 3:
                    this.naviTop = FFTCtrl->lclImageBx.X;
                    this.naviHeight = FFTCtrl->dDispSize.X;
                    this.naviLeft = FFTCtrl->lclImageBx.Y;
                    this.naviWidth = FFTCtrl->dDispSize.Y;
                    break;
            }
        }

        /// <summary>
        /// [スレッド2] ナビゲーションUIの位置座標とサイズを設定
        /// </summary>
        private unsafe void setNaviUiLocate()
        {
            // The borders are hidden while they move so no half-moved frame is drawn, then shown
            // again below.
            this.naviBorderTop.Visible = false;
            this.naviBorderLeft.Visible = false;
            this.naviBorderBottom.Visible = false;
            this.naviBorderRight.Visible = false;

            this.naviBorderTop.Width = (int)this.naviWidth;
            this.naviBorderBottom.Width = (int)this.naviWidth;
            this.naviBorderLeft.Height = (int)this.naviHeight;
            this.naviBorderRight.Height = (int)this.naviHeight;

            // 回転の方向
            switch (Module1.LiveviewNavRotation(FFTCtrl))
            {
                case 0:
                case 2:
                    this.naviBorderTop.Top = (int)FFTCtrl->lclImageBx.Y;
                    this.naviBorderLeft.Top = (int)FFTCtrl->lclImageBx.Y;
                    // The bottom and right labels start 2 pixels inside the far edge: a box at Y
                    // 10 with height 60 puts the bottom label's top at 68.
                    this.naviBorderBottom.Top = (int)(FFTCtrl->dDispSize.Y - 2.0 + FFTCtrl->lclImageBx.Y);
                    this.naviBorderRight.Top = (int)FFTCtrl->lclImageBx.Y;
                    this.naviBorderTop.Left = (int)FFTCtrl->lclImageBx.X;
                    this.naviBorderLeft.Left = (int)FFTCtrl->lclImageBx.X;
                    this.naviBorderBottom.Left = (int)FFTCtrl->lclImageBx.X;
                    this.naviBorderRight.Left = (int)(FFTCtrl->dDispSize.X - 2.0 + FFTCtrl->lclImageBx.X);
                    break;
                case 1:
                case 3:
                    this.naviBorderTop.Top = (int)FFTCtrl->lclImageBx.X;
                    this.naviBorderLeft.Top = (int)FFTCtrl->lclImageBx.X;
                    this.naviBorderBottom.Top = (int)(FFTCtrl->dDispSize.X - 2.0 + FFTCtrl->lclImageBx.X);
                    this.naviBorderRight.Top = (int)FFTCtrl->lclImageBx.X;
                    this.naviBorderTop.Left = (int)FFTCtrl->lclImageBx.Y;
                    this.naviBorderLeft.Left = (int)FFTCtrl->lclImageBx.Y;
                    this.naviBorderBottom.Left = (int)FFTCtrl->lclImageBx.Y;
                    this.naviBorderRight.Left = (int)(FFTCtrl->dDispSize.Y - 2.0 + FFTCtrl->lclImageBx.Y);
                    break;
            }

            this.naviBorderTop.Visible = true;
            this.naviBorderLeft.Visible = true;
            this.naviBorderBottom.Visible = true;
            this.naviBorderRight.Visible = true;

            showNavi(true);
        }

        /// <summary>
        /// フォーカスポイントの位置座標を設定
        /// </summary>
        private unsafe void setFocusPointPosition()
        {
            // 回転の方向
            switch (Module1.LiveviewNavRotation(FFTCtrl))
            {
                // Maps a move on screen into the unturned frame: a move of (5, 0) goes to the
                // navigator as (0, 5) for rotation 1 and as (0, -5) for rotation 3.
                case 0:
                    Module1.LiveviewNavMoveFocusPoint(FFTCtrl, displayPointMoveX, displayPointMoveY);
                    break;
                case 1:
                    Module1.LiveviewNavMoveFocusPoint(FFTCtrl, (-1) * displayPointMoveY, displayPointMoveX);
                    break;
                case 2:
                    Module1.LiveviewNavMoveFocusPoint(FFTCtrl, (-1) * displayPointMoveX, (-1) * displayPointMoveY);
                    break;
                case 3:
                    Module1.LiveviewNavMoveFocusPoint(FFTCtrl, displayPointMoveY, (-1) * displayPointMoveX);
                    break;
            }
        }

        private void showNavi(bool sw)
        {
            // Records the state for the mouse handlers, which ignore the picture while the frame
            // is hidden.
            isShow = sw;

            if (sw == true)
            {
                naviBorderTop.Show();
                naviBorderBottom.Show();
                naviBorderLeft.Show();
                naviBorderRight.Show();
            }
            else
            {
                naviBorderTop.Hide();
                naviBorderBottom.Hide();
                naviBorderLeft.Hide();
                naviBorderRight.Hide();
            }
        }

        /// <summary>
        /// [スレッド2] ナビゲーションの拡大縮小時のUI更新
        /// </summary>
        private unsafe void ui_naviReSize()
        {
            // The slider is moved to the navigator's zoom step first, then the layout is rebuilt
            // for the new zoom.
            moveZoomSlider(FFTCtrl->lClmTbCId);

            // Navigate再計算
            naviUpdate();
        }

        /// <summary>
        /// ズームスライダーを移動する
        /// </summary>
        /// <param name="val"></param>
        private unsafe void moveZoomSlider(int val)
        {
            // ズーム値を取得してズームスライダーを移動
            int tmpNum = Module1.LiveviewNavZoomStep(FFTCtrl);

            // ズームスライダーをズーム値に合わせて移動
            if (this.zoomSlider.Value != tmpNum)
            {
                // The navigator's step must lie within the slider's range, whose Maximum resetUI
                // took from LiveviewNavZoomStepCount; TrackBar throws on a value outside
                // Minimum..Maximum.
                this.zoomSlider.Value = tmpNum;
            }
        }

        /// <summary>
        /// [スレッド2] ナビゲーションの回転時のUI更新
        /// </summary>
        private unsafe void ui_naviRotate()
        {
            // Navigetion再計算
            naviUpdate();

            // The image data is shown again only when LiveviewNavRunning returns 0.
            if (Module1.LiveviewNavRunning(FFTCtrl) == 0)
            {
                // 画像データを表示
                showImageData();
            }
        }

        /// <summary>
        /// 同一シーン設定UIの更新
        /// </summary>
        private void ui_naviSynchronized()
        {
            // Only the frame's position and borders are refreshed here; sizes are not passed to
            // the navigator again.
            setNaviPosition();
            setNaviUiLocate();
        }

        /// <summary>
        /// Makes the navigator on the first call (and starts the live view when a body is there),
        /// then shows the latest frame with the frame of the zoomed area and the slider at the
        /// zoom.
        /// </summary>
        public unsafe void updateControls()
        {
            if (FFTCtrl == null)
            {
                // Created lazily so that OnLoad can create it for a control that is loaded before
                // updateControls was called.
                FFTCtrl = Module1.NewLiveviewNav();
            }
            if (!init)
            {
                init = true;
                m_FFCamera = Module1.GlobalCamera();
                // The viewport is captured once; the picture is laid out for this size from then
                // on.
                scrWidth = imgBase.ClientSize.Width;
                scrHeight = imgBase.ClientSize.Height;
                // The buttons move the slider; the zoom follows as on the slider's release.
                btnPlus.Click += new EventHandler(zoomButton_Click);
                // The designer's btnPlus_Click and btnMinus_Click were subscribed earlier and run
                // first, so the slider has already moved a step when zoomButton_Click reads it.
                btnMinus.Click += new EventHandler(zoomButton_Click);
                Disposed += new EventHandler(SubScreen_Disposed);
                setCtrlCallBackFunc();
                resetUI();
            }

            if (Module1.IsCameraConnected(m_FFCamera) != 1)
            {
                // With no camera the controls are disabled and the slider goes back to its first
                // step.
                ui_disable_Zoom1X();
            }
            else
            {
                if (Module1.LiveviewNavRunning(FFTCtrl) == 0)
                {
                    // The shared live view is started only when the navigator reports it is not
                    // running.
                    Module1.LiveviewStart(Module1.SharedLiveview(), 0);
                }
                ui_enable();
            }

            // Applies the navigator's current zoom again, then the slider and the frame are
            // brought in line with it.
            Module1.LiveviewNavTakeZoom(FFTCtrl, Module1.LiveviewNavZoom(FFTCtrl));
            moveZoomSlider(FFTCtrl->lClmTbCId);
            // Recomputes the layout and, when the live view is not running, draws the last frame.
            ui_naviRotate();
        }

        /// <summary>
        /// Load lays the navigator out through FFTCtrl, so a navigator shown before it was
        /// expanded is made here first.
        /// </summary>
        protected override unsafe void OnLoad(EventArgs e)
        {
            if (FFTCtrl == null)
            {
                updateControls();
            }
            // base.OnLoad raises Load, whose handler calls naviUpdate, so FFTCtrl must exist
            // before this call.
            base.OnLoad(e);
        }

        private unsafe void setCtrlCallBackFunc()
        {
            ctrlCallBack = new CtrlCallBackDelegate(naviCtrlEvent);
            Module1.SetControlHandler((FFTBase*)FFTCtrl, (void*)Marshal.GetFunctionPointerForDelegate(ctrlCallBack), null);
        }

        /// <summary>
        /// The live view tells its events on its own thread; they are handled on the control's. A
        /// frame that comes while the last one is still waiting to be shown is left out.
        /// </summary>
        private unsafe int naviCtrlEvent(int eventType, void* userParam, int lParam1, void* lParam2)
        {
            // BeginInvoke needs a live window handle; callbacks that arrive before the handle
            // exists or during disposal are dropped.
            if (!IsHandleCreated || IsDisposed || Disposing)
            {
                return 0;
            }
            if (eventType == 1001)
            {
                if (bNaviUpdate)
                {
                    return 0;
                }
                // The flag is set before queuing so a frame arriving on the callback thread while
                // this one waits is left out.
                bNaviUpdate = true;
            }
            try
            {
                BeginInvoke(new Action<int, int>(naviEvent), eventType, lParam1);
            }
            catch (InvalidOperationException)
            {
                // If the handle went away between the check and BeginInvoke, the flag is cleared
                // so later frames are not blocked for good.
                bNaviUpdate = false;
            }
            return 0;
        }

        private void naviEvent(int eventType, int val)
        {
            // Calls queued before disposal can still run after it.
            if (IsDisposed)
            {
                return;
            }
            switch (eventType)
            {
                case 1001:
                    // Cleared before drawing, so a frame that arrives while this one is drawn is
                    // queued rather than lost.
                    bNaviUpdate = false;
                    showImageData();
                    break;
                case 1002:
                    bReceiveLiveStop = false;
                    ui_enable();
                    ui_naviLiveViewStart();
                    break;
                case 1003:
                    bReceiveLiveStop = true;
                    ui_naviLiveViewStopped();
                    break;
                case 1004:
                    ui_disable_Zoom1X();
                    ui_naviCameraDisconnect();
                    break;
                case 1007:
                    ui_naviReSize();
                    break;
                case 1009:
                    ui_naviSynchronized();
                    break;
                case 1011:
                    ui_naviMove();
                    break;
            }
        }

        /// <summary>
        /// The live view no longer reaches a navigator that is gone.
        /// </summary>
        private unsafe void SubScreen_Disposed(object sender, EventArgs e)
        {
            // Detaches the native control so no further callbacks reach this object.
            FlashFaves.FFTBase_CtrlDetach((FFTBase*)FFTCtrl);
            if (overlayImage != null)
            {
                overlayImage.Dispose();
                overlayImage = null;
            }
        }

        private void zoomButton_Click(object sender, EventArgs e)
        {
            // zoomSlider_MouseUp does not read its MouseEventArgs, so null is passed.
            zoomSlider_MouseUp(zoomSlider, null);
        }

        /// <summary>
        /// [UI]ナビゲーション枠の移動: the frame goes to top, left of the picture and the zoomed
        /// area follows it; on release (bMouseUp) the controls of the live view are told where it
        /// ended.
        /// </summary>
        private unsafe void setNaviLocate(double top, double left, bool bMouseUp)
        {
            this.naviTop = top;
            this.naviLeft = left;
            if (bMouseUp)
            {
                // While dragging, ctrlEvent sends the position with false; on release it is sent
                // with true. Either way the borders are then redrawn from the navigator's own box,
                // not straight from top and left.
                Module1.LiveviewNavSetPosition(FFTCtrl, this.naviTop, this.naviLeft, true);
            }
            else
            {
                ctrlEvent(1005, 0);
            }
            setNaviPosition();
            setNaviUiLocate();
        }

        /// <summary>
        /// [UI]画面更新
        /// </summary>
        private void ui_naviUpdate()
        {
            naviUpdate();
        }

        /// <summary>
        /// [UI]画像データを表示: the latest frame, turned as LiveviewNavRotation says and fitted into the picture
        /// as the navigator's frame is, with the assist displays of the live view over it.
        /// </summary>
        private unsafe void showImageData()
        {
            int size = 0;
            byte* data = Module1.LiveviewNavGetFrame(FFTCtrl, &size, 1);
            if (data == null)
            {
                return;
            }
            // The frame is copied into managed memory and the native buffer freed at once, so it
            // is freed even when decoding fails below.
            byte[] jpeg = new byte[size];
            Marshal.Copy((IntPtr)data, jpeg, 0, size);
            Module1.LiveviewNavFreeFrame(FFTCtrl, data);

            Bitmap frame;
            try
            {
                using (MemoryStream stream = new MemoryStream(jpeg))
                using (Image decoded = Image.FromStream(stream))
                {
                    // Image.FromStream needs its stream open for the image's lifetime; copying
                    // into a new Bitmap lets the stream and decoded image be disposed here.
                    frame = new Bitmap(decoded);
                }
            }
            catch (ArgumentException)
            {
                // Data that does not decode is skipped and the picture keeps its previous frame.
                return;
            }

            FFTCtrlLiveview* liveview = Module1.SharedLiveview();
            m_ScreenImageWidth = frame.Width;
            m_ScreenImageHeight = frame.Height;
            // The warning marks are painted on the source pixels, before scaling and rotation.
            if (Module1.LiveviewWhiteBlackWarnOn(liveview))
            {
                markWhiteBlack(frame);
            }

            double fitWidth = 0, fitHeight = 0;
            if (!Module1.LiveviewNavFittedSize(FFTCtrl, scrWidth, scrHeight, &fitWidth, &fitHeight))
            {
                // When the navigator gives no fitted size, the frame is stretched over the whole
                // viewport.
                fitWidth = scrWidth;
                fitHeight = scrHeight;
            }
            switch (Module1.LiveviewNavRotation(FFTCtrl))
            {
                case 1:
                    frame.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
                case 2:
                    frame.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case 3:
                    frame.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
            }
            // Fitted sizes are for the unturned frame, so odd turns swap them: 320x180 becomes
            // 180x320.
            if (Module1.LiveviewNavRotation(FFTCtrl) % 2 == 1)
            {
                double swap = fitWidth;
                fitWidth = fitHeight;
                fitHeight = swap;
            }

            // Bitmap needs positive sides, so a box of zero width or height still gets a 1-pixel
            // bitmap.
            Bitmap screen = new Bitmap(Math.Max(1, screenImage.Width), Math.Max(1, screenImage.Height));
            using (Graphics g = Graphics.FromImage(screen))
            {
                g.Clear(Color.Black);
                // The frame is centred: a 240x320 box with a fitted 180x320 frame gives an area at
                // x 30, y 0.
                RectangleF area = new RectangleF((float)((screen.Width - fitWidth) * 0.5), (float)((screen.Height - fitHeight) * 0.5), (float)fitWidth, (float)fitHeight);
                g.DrawImage(frame, area);
                drawAssist(g, area, liveview);
            }
            frame.Dispose();

            // The old image is disposed only after the picture box holds the new one, so the box
            // never paints a disposed image.
            Image old = screenImage.Image;
            screenImage.Image = screen;
            m_NavBmp = screen;
            if (old != null)
            {
                old.Dispose();
            }
            bImageCaptured = true;

            // A frame of another size is fitted otherwise, so the frame of the zoomed area follows.
            int imageSize = (int)m_ScreenImageWidth * 65536 + (int)m_ScreenImageHeight;
            if (imageSize != lOldImageSize)
            {
                lOldImageSize = imageSize;
                naviUpdate();
            }
        }

        /// <summary>
        /// The white/black warning: pixels from 250 up are shown red, those up to 5 blue.
        /// </summary>
        private static unsafe void markWhiteBlack(Bitmap frame)
        {
            // In 32bppArgb data the bytes run blue, green, red, alpha, so pixel[0] is blue and
            // pixel[2] red; alpha is left as it is.
            BitmapData bits = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < frame.Height; y++)
                {
                    // Each row starts at Stride bytes after the last, which can exceed width times
                    // 4.
                    byte* pixel = (byte*)bits.Scan0 + y * bits.Stride;
                    for (int x = 0; x < frame.Width; x++, pixel += 4)
                    {
                        // The weights add up to 10000, so luminance stays within 0..255: red 255,
                        // green 255, blue 250 gives 2544275 / 10000 = 254, which is shown red.
                        int luminance = (pixel[1] * 5866 + pixel[2] * 2989 + pixel[0] * 1145) / 10000;
                        if (luminance >= 250)
                        {
                            pixel[0] = 0; pixel[1] = 0; pixel[2] = 255;
                        }
                        else if (luminance <= 5)
                        {
                            pixel[0] = 255; pixel[1] = 0; pixel[2] = 0;
                        }
                    }
                }
            }
            finally
            {
                // Unlocked in finally so the bitmap is usable again even if the loop throws.
                frame.UnlockBits(bits);
            }
        }

        /// <summary>
        /// Draws the overlay image and the guideline (grid and centre mark, in its colour) that the
        /// live view has on, over the image's area.
        /// </summary>
        private unsafe void drawAssist(Graphics g, RectangleF area, FFTCtrlLiveview* liveview)
        {
            FFTCtrlOverlaySetting* overlay = (FFTCtrlOverlaySetting*)*(int*)((byte*)liveview + 1048732);
            if (overlay != null && Module1.LiveviewHasOverlayImage(liveview) && Module1.OverlayShown(overlay))
            {
                Image image = overlayImageOf(Module1.ToManagedString(Module1.OverlayImagePath(overlay)));
                if (image != null)
                {
                    // The image is fitted inside the area keeping its shape, then scaled by the
                    // percentage: a 640x480 image in a 320x180 area takes min(0.5, 0.375) = 0.375
                    // and at 100 is drawn 240x180.
                    float scale = Math.Min(area.Width / image.Width, area.Height / image.Height) * Module1.OverlayScale(overlay) / 100f;
                    float width = image.Width * scale;
                    float height = image.Height * scale;
                    GraphicsState state = g.Save();
                    // The origin moves to the area's centre plus the shifts as percentages of the
                    // area, e.g. a shift of 10 on a width of 320 moves it 32 pixels; the rotation
                    // then turns about that point and the image is drawn centred on it.
                    g.TranslateTransform(area.X + area.Width * (0.5f + Module1.OverlayHorizontalShift(overlay) / 100f), area.Y + area.Height * (0.5f + Module1.OverlayVerticalShift(overlay) / 100f));
                    g.RotateTransform(Module1.OverlayRotation(overlay));
                    using (ImageAttributes attributes = new ImageAttributes())
                    {
                        // Matrix33 scales alpha, so an opacity of 50 draws the image at half its
                        // alpha.
                        attributes.SetColorMatrix(new ColorMatrix { Matrix33 = Module1.OverlayOpacity(overlay) / 100f });
                        g.DrawImage(image, new Rectangle((int)(-width / 2), (int)(-height / 2), (int)width, (int)height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                    }
                    // Restoring the state keeps the grid and centre mark free of the overlay's
                    // shift and rotation.
                    g.Restore(state);
                }
            }

            FFTCtrlGuideline* guideline = (FFTCtrlGuideline*)*(int*)((byte*)liveview + 1048792);
            if (*((byte*)liveview + 1048806) == 0)
            {
                return;
            }
            int color = guideline != null ? Module1.GuidelineColor(guideline) : 0;
            // The colour index is clamped into the table: with five colours, an index of 7 uses
            // the last one and -1 the first.
            using (Pen pen = new Pen(UiAssistTool.GuideLineColors[Math.Max(0, Math.Min(UiAssistTool.GuideLineColors.Length - 1, color))]))
            {
                if (overlay != null && Module1.LiveviewGridOn(liveview))
                {
                    // N columns need N - 1 lines: 3 columns draw lines at one third and two thirds
                    // of the width; a count of 0 is treated as 1 and draws none.
                    int columns = Math.Max(1, overlay->verticalNumGridSelected);
                    int rows = Math.Max(1, overlay->horizonNumGridSelected);
                    for (int i = 1; i < columns; i++)
                    {
                        float x = area.X + area.Width * i / columns;
                        g.DrawLine(pen, x, area.Top, x, area.Bottom);
                    }
                    for (int i = 1; i < rows; i++)
                    {
                        float y = area.Y + area.Height * i / rows;
                        g.DrawLine(pen, area.Left, y, area.Right, y);
                    }
                }
                if (Module1.LiveviewCenterMarkOn(liveview))
                {
                    float centreX = area.X + area.Width / 2;
                    float centreY = area.Y + area.Height / 2;
                    // Each arm is a twentieth of the shorter side, e.g. 9 pixels either way in a
                    // 320x180 area.
                    float arm = Math.Min(area.Width, area.Height) / 20;
                    g.DrawLine(pen, centreX - arm, centreY, centreX + arm, centreY);
                    g.DrawLine(pen, centreX, centreY - arm, centreX, centreY + arm);
                }
            }
        }

        /// <summary>
        /// The overlay image of the path, read once and kept while the path stays; null when it
        /// cannot be read.
        /// </summary>
        private Image overlayImageOf(string path)
        {
            // A path that fails to load is remembered too, so a bad file is not read again on each
            // frame.
            if (path != overlayImagePath)
            {
                if (overlayImage != null)
                {
                    overlayImage.Dispose();
                    overlayImage = null;
                }
                overlayImagePath = path;
                try
                {
                    if (!string.IsNullOrEmpty(path))
                    {
                        using (Image read = Image.FromFile(path))
                        {
                            // Image.FromFile keeps its file locked until disposed; copying into a
                            // Bitmap releases the file at once.
                            overlayImage = new Bitmap(read);
                        }
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is OutOfMemoryException)
                {
                    overlayImage = null;
                }
            }
            return overlayImage;
        }

        private unsafe delegate int CtrlCallBackDelegate(int eventType, void* userParam, int lParam1, void* lParam2);

        private unsafe void screenImage_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging works only while the frame is shown, the zoom is not 100, the camera's
            // movie mode reads zero and a drag began inside the frame.
            if ((isShow == true) && (Module1.LiveviewNavZoom(FFTCtrl) != 100) &&
                (Module1.CameraMovieMode((CFFCamera*)*(int*)((byte*)FFTCtrl + 44)) == 0) &&
                (isDraggable == true))
            {
                // The grab offset is kept: grabbed at X 70, Y 40 with the frame at left 50, top
                // 30, the offsets are 20 and 10, so a pointer at X 100, Y 60 puts the frame at
                // left 80, top 50.
                setNaviLocate(e.Y - moveTop, e.X - moveLeft, false);
            }
        }

        private unsafe void screenImage_MouseDown(object sender, MouseEventArgs e)
        {
            if ((isShow == true) && (Module1.LiveviewNavZoom(FFTCtrl) != 100) &&
                (Module1.CameraMovieMode((CFFCamera*)*(int*)((byte*)FFTCtrl + 44)) == 0))
            {
                // The hit test includes the frame's edges.
                if ((naviTop <= e.Y) && (e.Y <= (naviHeight + naviTop)) &&
                    (naviLeft <= e.X) && (e.X <= (naviWidth + naviLeft)))
                {
                    moveLeft = e.X - naviLeft;
                    moveTop = e.Y - naviTop;

                    // Sends the current position before the drag starts, then the layout is
                    // recomputed with it.
                    setNaviLocate(naviTop, naviLeft, false);

                    // 画面更新
                    ui_naviUpdate();

                    isDraggable = true;
                }
            }
        }

        private unsafe void screenImage_MouseUp(object sender, MouseEventArgs e)
        {
            if ((isShow == true) && (Module1.LiveviewNavZoom(FFTCtrl) != 100) &&
                (Module1.CameraMovieMode((CFFCamera*)*(int*)((byte*)FFTCtrl + 44)) == 0) &&
                (isDraggable == true))
            {
                setNaviLocate(e.Y - moveTop, e.X - moveLeft, true);

                isDraggable = false;
            }
        }

        private unsafe void screenImage_MouseLeave(object sender, EventArgs e)
        {
            if ((isShow == true) && (Module1.LiveviewNavZoom(FFTCtrl) != 100) &&
                (Module1.CameraMovieMode((CFFCamera*)*(int*)((byte*)FFTCtrl + 44)) == 0))
            {
                // Leaving the picture ends a drag without sending a release position.
                isDraggable = false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        //ズームスライダー
        ///////////////////////////////////////////////////////////////////////////////////////
        private void zoomSlider_ValueChanged(object sender, EventArgs e)
        {
        }

        private void zoomSlider_KeyDown(object sender, KeyEventArgs e)
        {
            // 上下キー操作はズーム変更に影響させない
            e.Handled = true;
        }

        private void zoomSlider_MouseUp(object sender, MouseEventArgs e)
        {
            BackgroundWorker bw = new BackgroundWorker();

            // zoomRequest is written on the UI thread before the worker starts, so every worker
            // already running sees the newest request when it compares its own argument.
            this.zoomRequest = this.zoomSlider.Value;
            bw.DoWork += new DoWorkEventHandler(backgroundZoomSliderMouseUp);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundZoomSliderMouseUpComplete);
            bw.RunWorkerAsync(this.zoomSlider.Value);
        }

        private void zoomSlider_MouseWheel(object sender, MouseEventArgs e)
        {
            // ズーム変更に影響させない
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private unsafe void backgroundZoomSliderMouseUp(object sender, DoWorkEventArgs e)
        {
            // Kept separate from e.Argument, which stays the asked position for the zoomRequest
            // check below even when zoomPos is forced to 1.
            int zoomPos = (int)e.Argument;

            // && binds tighter than ||. The position falls back to 1 if IsLensManualFocus is non-zero, or if CameraMovieMode
            // is non-zero and the focus mode is not AFZ, and only when LiveviewNavRunning is non-zero.
            if (Module1.LiveviewNavRunning(FFTCtrl) != 0)
            {
                // フォーカス方法が「AF-S、AF-C、MF」のいずれかになってる
                if ((Module1.CameraMovieMode(m_FFCamera) != 0) && (m_FFCamera->M_PLIVESetting.u32FocusMode != (int)FF_SDK.EFFFocusMode.FF_SDK_FOCUSMODE_AFZ)
                    || (Module1.IsLensManualFocus(m_FFCamera) != 0))
                {
                    zoomPos = 1;
                }
            }

            // 排他処理開始
            Module1.SendCameraCommand(m_FFCamera, 105);

            // Workers of quick clicks take their turns in any order: one whose position was
            // asked for before the latest leaves the zoom to the latest one's worker.
            if ((int)e.Argument == this.zoomRequest)
            {
                // 指定ズーム位置までのズームトラッキングを開始する
                int val = Module1.LiveviewNavSetZoomStep(FFTCtrl, zoomPos);

                // ズーム値更新
                ctrlEvent(1007, val);
            }

            // 排他処理終了
            Module1.SendCameraCommand(m_FFCamera, 106);
        }

        /// <summary>
        /// Runs on the UI thread, where naviUpdate can touch controls; it also runs for workers
        /// that left the zoom to a later one.
        /// </summary>
        private void backgroundZoomSliderMouseUpComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            // Navigetionの再計算
            naviUpdate();
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        // ズームボタン(プラスマイナス)
        ///////////////////////////////////////////////////////////////////////////////////////
        private void btnPlus_Click(object sender, EventArgs e)
        {
            int changeValue = 0;

            // Only moves the slider a step within its range; the zoom is sent by zoomButton_Click,
            // which runs after this handler.
            if (this.zoomSlider.Maximum > this.zoomSlider.Value)
            {
                changeValue = this.zoomSlider.Value + 1;
                this.zoomSlider.Value = changeValue;
            }
        }

        private void btnMinus_Click(object sender, EventArgs e)
        {
            int changeValue = 0;

            // Stops at the slider's Minimum, the same limit as btnPlus_Click at the top.
            if (this.zoomSlider.Minimum < this.zoomSlider.Value)
            {
                changeValue = this.zoomSlider.Value - 1;
                this.zoomSlider.Value = changeValue;
            }
        }

        private void SubScreen_Load(object sender, EventArgs e)
        {
            // Relies on FFTCtrl, which OnLoad creates before raising Load when it is still null.
            naviUpdate();
        }

        /// <summary>
        /// The border labels are added to imgBase before screenImage, so they sit above it in
        /// z-order and stay visible over the frame. The slider's range of 1..6 set here is replaced
        /// in resetUI by the navigator's step count.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubScreen));
            this.layoutBase = new System.Windows.Forms.TableLayoutPanel();
            this.imgBase = new System.Windows.Forms.Panel();
            this.naviBorderTop = new System.Windows.Forms.Label();
            this.naviBorderLeft = new System.Windows.Forms.Label();
            this.naviBorderBottom = new System.Windows.Forms.Label();
            this.naviBorderRight = new System.Windows.Forms.Label();
            this.screenImage = new System.Windows.Forms.PictureBox();
            this.panelZoom = new System.Windows.Forms.Panel();
            this.zoomSlider = new System.Windows.Forms.TrackBar();
            this.btnPlus = new System.Windows.Forms.Button();
            this.btnMinus = new System.Windows.Forms.Button();
            this.layoutBase.SuspendLayout();
            this.imgBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.screenImage)).BeginInit();
            this.panelZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomSlider)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBase
            // 
            resources.ApplyResources(this.layoutBase, "layoutBase");
            this.layoutBase.BackColor = System.Drawing.Color.Transparent;
            this.layoutBase.Controls.Add(this.imgBase, 0, 0);
            this.layoutBase.Controls.Add(this.panelZoom, 0, 1);
            this.layoutBase.Name = "layoutBase";
            // 
            // imgBase
            // 
            resources.ApplyResources(this.imgBase, "imgBase");
            this.imgBase.BackColor = System.Drawing.Color.Transparent;
            this.imgBase.Controls.Add(this.naviBorderTop);
            this.imgBase.Controls.Add(this.naviBorderLeft);
            this.imgBase.Controls.Add(this.naviBorderBottom);
            this.imgBase.Controls.Add(this.naviBorderRight);
            this.imgBase.Controls.Add(this.screenImage);
            this.imgBase.Name = "imgBase";
            // 
            // naviBorderTop
            // 
            this.naviBorderTop.BackColor = System.Drawing.Color.FromArgb(255, 154, 0);
            this.naviBorderTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.naviBorderTop, "naviBorderTop");
            this.naviBorderTop.Name = "naviBorderTop";
            // 
            // naviBorderLeft
            // 
            this.naviBorderLeft.BackColor = System.Drawing.Color.FromArgb(255, 154, 0);
            this.naviBorderLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.naviBorderLeft, "naviBorderLeft");
            this.naviBorderLeft.Name = "naviBorderLeft";
            // 
            // naviBorderBottom
            // 
            this.naviBorderBottom.BackColor = System.Drawing.Color.FromArgb(255, 154, 0);
            this.naviBorderBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.naviBorderBottom, "naviBorderBottom");
            this.naviBorderBottom.Name = "naviBorderBottom";
            // 
            // naviBorderRight
            // 
            this.naviBorderRight.BackColor = System.Drawing.Color.FromArgb(255, 154, 0);
            this.naviBorderRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.naviBorderRight, "naviBorderRight");
            this.naviBorderRight.Name = "naviBorderRight";
            // 
            // screenImage
            // 
            this.screenImage.AllowDrop = true;
            this.screenImage.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.screenImage, "screenImage");
            this.screenImage.Name = "screenImage";
            this.screenImage.TabStop = false;
            this.screenImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.screenImage_MouseDown);
            this.screenImage.MouseLeave += new System.EventHandler(this.screenImage_MouseLeave);
            this.screenImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.screenImage_MouseMove);
            this.screenImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.screenImage_MouseUp);
            // 
            // panelZoom
            // 
            resources.ApplyResources(this.panelZoom, "panelZoom");
            this.panelZoom.BackColor = System.Drawing.Color.Transparent;
            this.panelZoom.Controls.Add(this.zoomSlider);
            this.panelZoom.Controls.Add(this.btnPlus);
            this.panelZoom.Controls.Add(this.btnMinus);
            this.panelZoom.Name = "panelZoom";
            // 
            // zoomSlider
            // 
            resources.ApplyResources(this.zoomSlider, "zoomSlider");
            this.zoomSlider.BackColor = System.Drawing.Color.DimGray;
            this.zoomSlider.LargeChange = 1;
            this.zoomSlider.Maximum = 6;
            this.zoomSlider.Minimum = 1;
            this.zoomSlider.Name = "zoomSlider";
            this.zoomSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.zoomSlider.Value = 1;
            this.zoomSlider.ValueChanged += new System.EventHandler(this.zoomSlider_ValueChanged);
            this.zoomSlider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.zoomSlider_KeyDown);
            this.zoomSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.zoomSlider_MouseUp);
            this.zoomSlider.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.zoomSlider_MouseWheel);
            // 
            // btnPlus
            // 
            this.btnPlus.BackColor = System.Drawing.Color.Transparent;
            this.btnPlus.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btnPlus.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnPlus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.btnPlus, "btnPlus");
            this.btnPlus.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.UseVisualStyleBackColor = false;
            this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
            // 
            // btnMinus
            // 
            this.btnMinus.BackColor = System.Drawing.Color.Transparent;
            this.btnMinus.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btnMinus.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnMinus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.btnMinus, "btnMinus");
            this.btnMinus.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.UseVisualStyleBackColor = false;
            this.btnMinus.Click += new System.EventHandler(this.btnMinus_Click);
            // 
            // SubScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.layoutBase);
            this.Name = "SubScreen";
            this.Tag = "SubScreenTitle";
            this.Load += new System.EventHandler(this.SubScreen_Load);
            this.layoutBase.ResumeLayout(false);
            this.layoutBase.PerformLayout();
            this.imgBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.screenImage)).EndInit();
            this.panelZoom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zoomSlider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
