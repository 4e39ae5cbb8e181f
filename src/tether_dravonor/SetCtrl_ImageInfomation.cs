using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace tether_dravonor
{
	// 追加リスト初期化用データ群
	public class objFolderName
	{
		public int		m_lFolderNumber;	// 仮想対応のためフォルダナンバ
		public string	m_sFolderName;		// フォルダ名
		public objFolderName( int lFolderNumber, string sFolderName )
		{
			m_lFolderNumber = lFolderNumber ;
			m_sFolderName = sFolderName ;
		}
	}

public partial class UiImageInfomation : System.Windows.Forms.UserControl
{
	//-----------------------------------------------------------------------------------------
	// パブリック変数群
	//-----------------------------------------------------------------------------------------

	//-----------------------------------------------------------------------------------------
	// プロトタイプ宣言
	//-----------------------------------------------------------------------------------------
	public unsafe FFTCtrlImageInfomation* FFTCtrl = null;

    private System.Windows.Forms.TableLayoutPanel design_LayoutTable;
	private System.Windows.Forms.Panel panel_0_0;
	private System.Windows.Forms.Label LblCopyright1;
	private System.Windows.Forms.Panel panel_1_0;
	private System.Windows.Forms.Panel panel_0_1;
	private System.Windows.Forms.TextBox ui_StrCopyright1;
	private System.Windows.Forms.Panel panel_1_1;
	private System.Windows.Forms.Button btnCopyright1;
	private System.Windows.Forms.Panel panel_0_2;
    private System.Windows.Forms.Panel panel_0_2_line;
	private System.Windows.Forms.Label LblCopyright2;
	private System.Windows.Forms.Panel panel_1_2;
	private System.Windows.Forms.Panel panel_1_2_line;
	private System.Windows.Forms.Panel panel_0_3;
	private System.Windows.Forms.TextBox ui_StrCopyright2;
	private System.Windows.Forms.Panel panel_1_3;
	private System.Windows.Forms.Button btnCopyright2;
	private System.Windows.Forms.Panel panel_0_4;
    private System.Windows.Forms.Panel panel_0_4_line;
	private System.Windows.Forms.Label LblUserComment;
	private System.Windows.Forms.Panel panel_1_4;
	private System.Windows.Forms.Panel panel_1_4_line;
	private System.Windows.Forms.Panel panel_0_5;
	private System.Windows.Forms.TextBox ui_StrUserComment;
	private System.Windows.Forms.Panel panel_1_5;
	private System.Windows.Forms.Button btnUserComment;

	// ＧＵＩコンポーネントＩＤ定義
	static                      int     ID_ui_BtnCopyright1        = 3001;
	/// <summary>
	/// OnClick turns a button id into a row by subtracting ID_ui_BtnCopyright1, so the three button
	/// ids must stay consecutive from 3001 in row order.
	/// </summary>
	static                      int     ID_ui_BtnCopyright2        = 3002;
	static                      int     ID_ui_BtnUserComment       = 3003;
	static                      int     ID_ui_StrCopyright1        = 3004;
	static                      int     ID_ui_StrCopyright2        = 3005;
	static                      int     ID_ui_StrUserComment       = 3006;

	private bool			init ;							// 初期化中かどうかの確認
	private bool 			uiInitialized;							// ui_initialize が済んだかどうか

	/// <summary>
	/// Set in ui_initialize, so it is only read by updateControls after that has run.
	/// </summary>
	private unsafe CFFCamera*	m_FFCamera;					// カメラオブジェクト
	private System.ComponentModel.Container	components;		// コンポーネント

    //-----------------------------------------------------------------------------------------
    // コンストラクタ
    //-----------------------------------------------------------------------------------------
    public UiImageInfomation()
    {
        // Both flags start false: the first updateControls call runs ui_initialize, and ctrlEvent
        // ignores events until a read has finished.
        init = false;
        uiInitialized = false;

		bool _initialize = false;
		try
		{
			InitializeComponent();
			_initialize = true;
		}
		finally
		{
			// If InitializeComponent threw, the half-built control is disposed before the
			// exception leaves the constructor.
			if (_initialize == false)
			{
				base.Dispose( true ) ;
			}
		}
	}

	//-----------------------------------------------------------------------------------------
	// デストラクタ
	//-----------------------------------------------------------------------------------------
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// On an explicit dispose the components and the native object are released first; the
		// finally runs the base disposal even if that release throws. From a finalizer only the
		// base is told.
		if (disposing)
		{
			try
			{
				releaseResources();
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

	private unsafe void releaseResources()
	{
		Container container = this.components;
		if (container != null)
		{
			container.Dispose();
		}
		// The native object is destroyed through Module1 only if updateControls ever created it.
		FFTCtrlImageInfomation* ptr = this.FFTCtrl;
		if (ptr != null)
		{
			Module1.ImageInfomation__Destructor((FFTBase*)ptr);
		}
	}
	//-----------------------------------------------------------------------------------------
	// サブプロシージャ群
	//-----------------------------------------------------------------------------------------
	[return: MarshalAs(UnmanagedType.U1)]
	private unsafe bool IsShooting()
	{
		// Shooting counts as going on when any one of the three device checks returns 1; the
		// result is false only when none of them does.
		if 
		(
			Module1.is_OnlyShooting( Module1.is_device_inf() ) != 1 &&
			Module1.is_OneTouchShooting( Module1.is_device_inf() ) != 1 &&
			Module1.is_Remocon_Running( Module1.is_device_inf() ) != 1
		)
		{
			return  false;
		}
		else
		{
			return  true;
		}
	}

	//-----------------------------------------------------------------------------------------
	// GUIシーケンス制御
	//-----------------------------------------------------------------------------------------
    private unsafe void ui_initialize()
    {
        try
        {
			// カメラオブジェクト取得
			m_FFCamera = Module1.get_camera_inf();

			// コンポーネントIDをセット
			ui_StrCopyright1.Tag = ID_ui_StrCopyright1;				// Tag = 3004;
			btnCopyright1.Tag = ID_ui_BtnCopyright1;				// Tag = 3001;
			ui_StrCopyright2.Tag = ID_ui_StrCopyright2;				// Tag = 3005;
			btnCopyright2.Tag = ID_ui_BtnCopyright2;				// Tag = 3002;
			ui_StrUserComment.Tag = ID_ui_StrUserComment;			// Tag = 3006;
			btnUserComment.Tag = ID_ui_BtnUserComment;				// Tag = 3003;

			// The boxes start empty and disabled before the callback is registered.
			ui_reset();

            setCtrlCallBackFunc();
            
        }
        catch (Exception e)
        {
            // Errors are only traced; uiInitialized is already true, so a failed initialisation is
            // not retried by later updateControls calls.
            ExceptionProc.ExceptionUpperLayer(e);
        }
    }

    //-----------------------------------------------------------------------------------------
    // GUI情報
    //-----------------------------------------------------------------------------------------
	// 操作関連
    //-----------------------------------------------------------------------------------------
    private void ui_enable()
    {
		// Every label, box and button is enabled here; showSwitches then disables the boxes whose
		// text is off.
		LblCopyright1.Enabled = true;
		ui_StrCopyright1.Enabled = true;
		btnCopyright1.Enabled = true;
		LblCopyright2.Enabled = true;
		ui_StrCopyright2.Enabled = true;
		btnCopyright2.Enabled = true;
		LblUserComment.Enabled = true;
		ui_StrUserComment.Enabled = true;
		btnUserComment.Enabled = true;
    }
    private void ui_disable()
    {
		LblCopyright1.Enabled = false;
		ui_StrCopyright1.Enabled = false;
		btnCopyright1.Enabled = false;
		LblCopyright2.Enabled = false;
		ui_StrCopyright2.Enabled = false;
		btnCopyright2.Enabled = false;
		LblUserComment.Enabled = false;
		ui_StrUserComment.Enabled = false;
		btnUserComment.Enabled = false;
	}

	// チェックボタン
	private void check_Changed(object s , EventArgs e )
	{
		int val;								// 送信する値

		// 送信する値下限上限処理
        bool Checked = ((CheckBox)s).Checked;
        // An unchecked box sends 0 and a checked one sends 1.
        if ( Checked == false )
        {
            val = 0;
        }
        else
        {
            val = 1;
        }
		// カメラ制御スレッドに通知
		ctrlEvent( Module1.get_CompID( s ) , val );
	}

	// カメラ制御スレッド通知  "3000" 番台
	unsafe private void ctrlEvent( int id , int val )
	{
		// Events are ignored while init is false, that is while updateControls fills the boxes or
		// ui_reset clears them.
		if( init == true )
		{
			// Only the three button ids change a box, which becomes usable when val is 1; any
			// other id changes nothing here but still reaches UpdateDataFromGUI.
			switch( id )
			{
				case(3001):
					{
						bool b = ( val == 1 );
						ui_StrCopyright1.Enabled = b;
					}
					break;
				case(3002):
					{
						bool b = ( val == 1 );
						ui_StrCopyright2.Enabled = b;
					}
					break;
				case(3003):
					{
						bool b = ( val == 1 );
						ui_StrUserComment.Enabled = b;
					}
					break;
			}
			Module1.UpdateDataFromGUI( this.FFTCtrl );
		}
	}
	//-----------------------------------------------------------------------------------------
	// カメラとの同期
	//-----------------------------------------------------------------------------------------
	private unsafe delegate int CtrlCallBackDelegate( int eventType , void* userParam , int lParam1 , void* lParam2 );
	/// <summary>
	/// Kept in a field so the delegate stays alive while the native control holds the function
	/// pointer made from it.
	/// </summary>
	private CtrlCallBackDelegate ctrlCallBack;
	// Whether each text (copyright 1, copyright 2, comment) is switched on, and whether that was
	// read from the camera since the last reset.
	private bool[] textOn = new bool[ 3 ];
	private bool textOnRead;
	/// <summary>
	/// Made on first use in showSwitches and kept; it supplies the button texts under Switch.On and
	/// Switch.Off.
	/// </summary>
	private ComponentResourceManager switchNames;

	/// <summary>
	/// Where the panel's exceptions end: written to the trace; the panel goes on.
	/// </summary>
	private static class ExceptionProc
	{
		/// <summary>
		/// Exceptions are only traced, so the caller continues after them.
		/// </summary>
		internal static void ExceptionUpperLayer( Exception e )
		{
			System.Diagnostics.Trace.TraceError( e.ToString() );
		}
	}

	/// <summary>
	/// Makes the native control on the first call, initialises the panel once, and shows the
	/// camera's texts. A text is on while the camera has one (read once after a reset); the
	/// rows can be used while a body is connected, the computer has priority and nothing is
	/// being shot.
	/// </summary>
	public unsafe void updateControls()
	{
		// Created once and destroyed in releaseResources.
		if( this.FFTCtrl == null )
		{
			this.FFTCtrl = Module1.NewImageInfomation();
		}
		if( uiInitialized == false )
		{
			// Set before the call so initialisation runs at most once, even if it throws.
			uiInitialized = true;
			ui_initialize();
		}
		// A lost connection or a non-zero read result empties and disables the panel; textOnRead
		// is then false, so the next good read decides again which texts are on.
		if( Module1.IsCameraConnected( m_FFCamera ) == 0 || Module1.ImageInfomation_Read( this.FFTCtrl ) != 0 )
		{
			ui_reset();
			return;
		}
		// init stays false while the boxes are filled, so no handler writes back to the camera.
		init = false;
		TextBox[] boxes = textBoxes();
		for( int i = 0 ; i < 3 ; i++ )
		{
			string text = Module1.ImageInfomation_GetText( this.FFTCtrl , i );
			// Only the first read after a reset decides on or off: a non-empty camera text means
			// on. Later reads keep the user's switch; for example, a text switched on with an
			// empty box stays on although the camera returns "".
			if( textOnRead == false )
			{
				textOn[ i ] = text != "";
			}
			// A text that is off keeps the box's text for when it is switched on again; a box
			// being edited keeps the user's text.
			if( textOn[ i ] && boxes[ i ].Focused == false )
			{
				boxes[ i ].Text = text;
			}
		}
		textOnRead = true;
		// Priority mode 1 or any shooting disables every row; otherwise the rows are enabled and
		// the switches shown.
		if( Module1.CameraPriorityMode( m_FFCamera , 0 ) == 1 || IsShooting() )
		{
			ui_disable();
		}
		else
		{
			ui_enable();
			showSwitches();
		}
		init = true;
	}

	/// <summary>
	/// The order is the text index 0, 1, 2 used by the native calls and by textOn.
	/// </summary>
	private TextBox[] textBoxes()
	{
		return new TextBox[] { ui_StrCopyright1 , ui_StrCopyright2 , ui_StrUserComment };
	}

	/// <summary>
	/// Each text box is usable while its text is on; its button says whether it is on.
	/// </summary>
	private void showSwitches()
	{
		if( switchNames == null )
		{
			switchNames = new ComponentResourceManager( typeof( UiImageInfomation ) );
		}
		TextBox[] boxes = textBoxes();
		Button[] buttons = { btnCopyright1 , btnCopyright2 , btnUserComment };
		for( int i = 0 ; i < 3 ; i++ )
		{
			// A box is usable only if its text is on and its button is enabled, so a row that
			// ui_disable turned off stays off.
			boxes[ i ].Enabled = textOn[ i ] && buttons[ i ].Enabled;
			buttons[ i ].Text = switchNames.GetString( textOn[ i ] ? "Switch.On" : "Switch.Off" );
		}
	}

	/// <summary>
	/// Empties the texts and switches them off, disabled, until the camera's are read again.
	/// </summary>
	private void ui_reset()
	{
		// init is cleared while the boxes are emptied and then put back as it was, so a reset does
		// not change whether later events are accepted.
		bool wasInit = init;
		init = false;
		foreach( TextBox box in textBoxes() )
		{
			box.Text = "";
		}
		// A fresh array switches all three texts off.
		textOn = new bool[ 3 ];
		textOnRead = false;
		ui_disable();
		init = wasInit;
	}

	private unsafe void setCtrlCallBackFunc()
	{
		ctrlCallBack = new CtrlCallBackDelegate( ctrlCallBackEvent );
		// The handler is registered with a null user parameter.
		Module1.SetControlHandler( (FFTBase*)this.FFTCtrl , (void*)Marshal.GetFunctionPointerForDelegate( ctrlCallBack ) , null );
	}

	/// <summary>
	/// The control tells its changes on the thread that made them; the panel is refreshed on its
	/// own thread.
	/// </summary>
	private unsafe int ctrlCallBackEvent( int eventType , void* userParam , int lParam1 , void* lParam2 )
	{
		// BeginInvoke needs a window handle; without one the event is dropped. It queues the
		// refresh, so the native caller does not wait for it.
		if( IsHandleCreated )
		{
			BeginInvoke( new voidDelegate( updateControls ) );
		}
		return 0;
	}

	/// <summary>
	/// A button switches its text on or off: the camera gets the box's text, or none.
	/// </summary>
	private unsafe void OnClick( object sender , EventArgs e )
	{
		if( init == false || this.FFTCtrl == null )
		{
			return;
		}
		int id = Module1.get_CompID( sender );
		// Button ids 3001–3003 give rows 0–2; for example 3002 gives 1. The text boxes' ids
		// 3004–3006 would give 3–5 and are turned away.
		int index = id - ID_ui_BtnCopyright1;
		if( index < 0 || index > 2 )
		{
			return;
		}
		bool on = !textOn[ index ];
		TextBox box = textBoxes()[ index ];
		textOn[ index ] = on;
		Module1.ImageInfomation_SetText( this.FFTCtrl , index , on && IsValidText( box.Text , maxLength( index ) ) ? box.Text : "" );
		showSwitches();
		// ctrlEvent then enables or disables the box and pushes the data.
		ctrlEvent( id , on ? 1 : 0 );
	}

	private const int MaxCopyrightLength = 32;
	private const int MaxCommentLength = 64;

	private static int maxLength( int index )
	{
		return index == 2 ? MaxCommentLength : MaxCopyrightLength;
	}

	/// <summary>
	/// A copyright is up to 32, the comment up to 64 printable ASCII characters (what the image
	/// information holds).
	/// </summary>
	private static bool IsValidText( string text , int maxLength )
	{
		// An empty text passes; only the length and the character range are checked.
		if( text.Length > maxLength )
		{
			return false;
		}
		foreach( char c in text )
		{
			// ' ' to '~' is 0x20–0x7E, so a tab, an accented letter or a full-width character
			// fails.
			if( c < ' ' || c > '~' )
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// A text the camera would refuse is shown in orange while it is typed.
	/// </summary>
	private void text_Changed( object s , EventArgs e )
	{
		TextBox box = (TextBox)s;
		int index = Array.IndexOf( textBoxes() , box );
		// Valid text gets the grey used for all text in the panel. This also runs when
		// updateControls or ui_reset sets the text.
		box.ForeColor = IsValidText( box.Text , maxLength( index ) ) ? Color.FromArgb( 240 , 240 , 240 ) : Color.Orange;
	}

	/// <summary>
	/// A valid text that differs from the camera's is sent to it; a text that is too long or not
	/// printable ASCII is refused, and the box takes back the camera's text.
	/// </summary>
	private unsafe void validateText( TextBox box , int index )
	{
		// Only a text that is on is checked, and only after the panel has been filled.
		if( init == false || this.FFTCtrl == null || textOn[ index ] == false )
		{
			return;
		}
		string current = Module1.ImageInfomation_GetText( this.FFTCtrl , index );
		// Validating is not cancelled, so focus still moves on; the invalid text is replaced by
		// the camera's.
		if( IsValidText( box.Text , maxLength( index ) ) == false )
		{
			box.Text = current;
			return;
		}
		// An unchanged text is not sent again, so leaving a box without editing it causes no
		// update.
		if( box.Text != current )
		{
			Module1.ImageInfomation_SetText( this.FFTCtrl , index , box.Text );
			ctrlEvent( Module1.get_CompID( box ) , 1 );
		}
	}

	/// <summary>
	/// Each box's Validating handler passes the fixed row index of that box.
	/// </summary>
	private void textBox_StrCopyright1Validating( object sender , CancelEventArgs e )
	{
		validateText( ui_StrCopyright1 , 0 );
	}

	private void textBox_StrCopyright2Validating( object sender , CancelEventArgs e )
	{
		validateText( ui_StrCopyright2 , 1 );
	}

	private void textBox_StrUserCommentValidating( object sender , CancelEventArgs e )
	{
		validateText( ui_StrUserComment , 2 );
	}

//==================================================================================================
// ImageInfomationの初期化メソッド
//==================================================================================================
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(UiImageInfomation));
		this.design_LayoutTable = new TableLayoutPanel();
		this.panel_0_0 = new Panel();
		this.LblCopyright1 = new Label();
		this.panel_1_0 = new Panel();
		this.panel_0_1 = new Panel();
		this.ui_StrCopyright1 = new TextBox();
		this.panel_1_1 = new Panel();
		this.btnCopyright1 = new Button();
		this.panel_0_2 = new Panel();
		this.panel_0_2_line = new Panel();
		this.LblCopyright2 = new Label();
		this.panel_1_2 = new Panel();
		this.panel_1_2_line = new Panel();
		this.panel_0_3 = new Panel();
		this.ui_StrCopyright2 = new TextBox();
		this.panel_1_3 = new Panel();
		this.btnCopyright2 = new Button();
		this.panel_0_4 = new Panel();
		this.panel_0_4_line = new Panel();
		this.LblUserComment = new Label();
		this.panel_1_4 = new Panel();
		this.panel_1_4_line = new Panel();
		this.panel_0_5 = new Panel();
		this.ui_StrUserComment = new TextBox();
		this.panel_1_5 = new Panel();
		this.btnUserComment = new Button();
		design_LayoutTable.SuspendLayout();
		panel_0_0.SuspendLayout();
		panel_0_1.SuspendLayout();
		panel_1_1.SuspendLayout();
		panel_0_2.SuspendLayout();
		panel_1_2.SuspendLayout();
		panel_0_3.SuspendLayout();
		panel_1_3.SuspendLayout();
		panel_0_4.SuspendLayout();
		panel_1_4.SuspendLayout();
		panel_0_5.SuspendLayout();
		panel_1_5.SuspendLayout();
		base.SuspendLayout();

		// design_LayoutTable を表示
		resources.ApplyResources( this.design_LayoutTable , "design_LayoutTable" );
		this.design_LayoutTable.BackColor = Color.Transparent;
		this.design_LayoutTable.Controls.Add( this.panel_0_0 , 0 , 0 );
		this.design_LayoutTable.Controls.Add( this.panel_1_0 , 1 , 0 );
		this.design_LayoutTable.Controls.Add( this.panel_0_1 , 0 , 1 );
		this.design_LayoutTable.Controls.Add( this.panel_1_1 , 1 , 1 );
		this.design_LayoutTable.Controls.Add( this.panel_0_2 , 0 , 2 );
		this.design_LayoutTable.Controls.Add( this.panel_1_2 , 1 , 2 );
		this.design_LayoutTable.Controls.Add( this.panel_0_3 , 0 , 3 );
		this.design_LayoutTable.Controls.Add( this.panel_1_3 , 1 , 3 );
		this.design_LayoutTable.Controls.Add( this.panel_0_4 , 0 , 4 );
		this.design_LayoutTable.Controls.Add( this.panel_1_4 , 1 , 4 );
		this.design_LayoutTable.Controls.Add( this.panel_0_5 , 0 , 5 );
		this.design_LayoutTable.Controls.Add( this.panel_1_5 , 1 , 5 );
		this.design_LayoutTable.Name = "design_LayoutTable";

		// panel_0_0 を表示
		resources.ApplyResources( this.panel_0_0 , "panel_0_0" );
		this.panel_0_0.BackColor = Color.Transparent;
		this.panel_0_0.Controls.Add( this.LblCopyright1 );
		this.panel_0_0.Name = "panel_0_0";
		
		// LblCopyright1 を表示
		this.LblCopyright1.AutoEllipsis = true;
		this.LblCopyright1.ForeColor = Color.FromArgb(240, 240, 240);
		resources.ApplyResources( this.LblCopyright1 , "LblCopyright1" );
		this.LblCopyright1.Name = "LblCopyright1";

		// panel_1_0 を表示
		resources.ApplyResources( this.panel_1_0 , "panel_1_0" );
		this.panel_1_0.Name = "panel_1_0";

		// panel_0_1 を表示
		resources.ApplyResources( this.panel_0_1 , "panel_0_1" );
		this.panel_0_1.Controls.Add( this.ui_StrCopyright1 );
		this.panel_0_1.Name = "panel_0_1";
		
		// ui_StrCopyright1 を表示
		this.ui_StrCopyright1.BackColor = Color.FromArgb(33, 33, 33);
		this.ui_StrCopyright1.BorderStyle = BorderStyle.FixedSingle;
		this.ui_StrCopyright1.ForeColor = Color.FromArgb(240, 240, 240);
		resources.ApplyResources( this.ui_StrCopyright1 , "ui_StrCopyright1" );
		this.ui_StrCopyright1.Name = "ui_StrCopyright1";
		this.ui_StrCopyright1.TextChanged += new EventHandler(text_Changed);
		this.ui_StrCopyright1.Validating += new CancelEventHandler(textBox_StrCopyright1Validating);

		// panel_1_1 を表示
		resources.ApplyResources( this.panel_1_1 , "panel_1_1" );
		this.panel_1_1.Controls.Add( this.btnCopyright1 );
		this.panel_1_1.Name = "panel_1_1";
		
		// btnCopyright1 を表示
		this.btnCopyright1.AutoEllipsis = true;
		this.btnCopyright1.FlatAppearance.BorderColor = Color.FromArgb(32, 32, 32);
		this.btnCopyright1.FlatAppearance.MouseDownBackColor = Color.DarkGray;
		this.btnCopyright1.FlatAppearance.MouseOverBackColor = Color.Gray;
		resources.ApplyResources( this.btnCopyright1 , "btnCopyright1" );
		this.btnCopyright1.ForeColor = Color.FromArgb(240, 240, 240);
		this.btnCopyright1.Name = "btnCopyright1";
		this.btnCopyright1.Click += new EventHandler(OnClick);
		
		// panel_0_2 を表示
		resources.ApplyResources( this.panel_0_2 , "panel_0_2" );
		this.panel_0_2.Controls.Add( this.panel_0_2_line );
		this.panel_0_2.Controls.Add( this.LblCopyright2 );
		this.panel_0_2.Name = "panel_0_2";
		
		// panel_0_2_line を表示
		this.panel_0_2_line.BackColor = Color.FromArgb(60, 60, 60);
		resources.ApplyResources( this.panel_0_2_line , "panel_0_2_line" );
		this.panel_0_2_line.Name = "panel_0_2_line";

		// LblCopyright2 を表示
		this.LblCopyright2.AutoEllipsis = true;
		this.LblCopyright2.ForeColor = Color.FromArgb(240, 240, 240);
		resources.ApplyResources( this.LblCopyright2 , "LblCopyright2" );
		this.LblCopyright2.Name = "LblCopyright2";

		// panel_1_2 を表示
		resources.ApplyResources( this.panel_1_2 , "panel_1_2" );
		this.panel_1_2.Controls.Add( this.panel_1_2_line );
		this.panel_1_2.Name = "panel_1_2";
		
		// panel_1_2_line を表示
		this.panel_1_2_line.BackColor = Color.FromArgb(60, 60, 60);
		resources.ApplyResources( this.panel_1_2_line , "panel_1_2_line" );
		this.panel_1_2_line.Name = "panel_1_2_line";
		
		// panel_0_3 を表示
		resources.ApplyResources( this.panel_0_3 , "panel_0_3" );
		this.panel_0_3.Controls.Add( this.ui_StrCopyright2 );
		this.panel_0_3.Name = "panel_0_3";
		
		// ui_StrCopyright2 を表示
		this.ui_StrCopyright2.BackColor = Color.FromArgb(33, 33, 33);
		this.ui_StrCopyright2.BorderStyle = BorderStyle.FixedSingle;
		this.ui_StrCopyright2.ForeColor = Color.FromArgb(240, 240, 240);
		resources.ApplyResources( this.ui_StrCopyright2 , "ui_StrCopyright2" );
		this.ui_StrCopyright2.Name = "ui_StrCopyright2";
		this.ui_StrCopyright2.TextChanged += new EventHandler(text_Changed);
		this.ui_StrCopyright2.Validating += new CancelEventHandler(textBox_StrCopyright2Validating);

		// panel_1_3 を表示
		resources.ApplyResources( this.panel_1_3 , "panel_1_3" );
		this.panel_1_3.Controls.Add( this.btnCopyright2 );
		this.panel_1_3.Name = "panel_1_3";
		
		// btnCopyright2 を表示
		this.btnCopyright2.AutoEllipsis = true;
		this.btnCopyright2.FlatAppearance.BorderColor = Color.FromArgb(32, 32, 32);
		this.btnCopyright2.FlatAppearance.MouseDownBackColor = Color.DarkGray;
		this.btnCopyright2.FlatAppearance.MouseOverBackColor = Color.Gray;
		resources.ApplyResources( this.btnCopyright2 , "btnCopyright2" );
		this.btnCopyright2.ForeColor = Color.FromArgb(240, 240, 240);
		this.btnCopyright2.Name = "btnCopyright2";
		this.btnCopyright2.Click += new EventHandler(OnClick);
		
		// panel_0_4 を表示
		resources.ApplyResources( this.panel_0_4 , "panel_0_4" );
		this.panel_0_4.Controls.Add( this.panel_0_4_line );
		this.panel_0_4.Controls.Add( this.LblUserComment );
		this.panel_0_4.Name = "panel_0_4";
		
		// panel_0_4_line を表示
		this.panel_0_4_line.BackColor = Color.FromArgb(60, 60, 60);
		resources.ApplyResources( this.panel_0_4_line , "panel_0_4_line" );
		this.panel_0_4_line.Name = "panel_0_4_line";
		
		// LblUserComment を表示
		this.LblUserComment.AutoEllipsis = true;
		this.LblUserComment.ForeColor = Color.FromArgb(240, 240, 240);
		resources.ApplyResources( this.LblUserComment , "LblUserComment" );
		this.LblUserComment.Name = "LblUserComment";

		// panel_1_4 を表示
		resources.ApplyResources( this.panel_1_4 , "panel_1_4" );
		this.panel_1_4.Controls.Add( this.panel_1_4_line );
		this.panel_1_4.Name = "panel_1_4";
		
		// panel_1_4_line を表示
		this.panel_1_4_line.BackColor = Color.FromArgb(60, 60, 60);
		resources.ApplyResources( this.panel_1_4_line , "panel_1_4_line" );
		this.panel_1_4_line.Name = "panel_1_4_line";

		// panel_0_5 を表示
		resources.ApplyResources( this.panel_0_5 , "panel_0_5" );
		this.panel_0_5.Controls.Add( this.ui_StrUserComment );
		this.panel_0_5.Name = "panel_0_5";

		// ui_StrUserComment を表示
		this.ui_StrUserComment.BackColor = Color.FromArgb(33, 33, 33);
		this.ui_StrUserComment.BorderStyle = BorderStyle.FixedSingle;
		this.ui_StrUserComment.ForeColor = Color.FromArgb(240, 240, 240);
		resources.ApplyResources( this.ui_StrUserComment , "ui_StrUserComment" );
		this.ui_StrUserComment.Name = "ui_StrUserComment";
		this.ui_StrUserComment.TextChanged += new EventHandler(text_Changed);
		this.ui_StrUserComment.Validating += new CancelEventHandler(textBox_StrUserCommentValidating);

		// panel_1_5 を表示
		resources.ApplyResources( this.panel_1_5 , "panel_1_5" );
		this.panel_1_5.Controls.Add( this.btnUserComment );
		this.panel_1_5.Name = "panel_1_5";
		
		// btnUserComment を表示
		this.btnUserComment.AutoEllipsis = true;
		this.btnUserComment.FlatAppearance.BorderColor = Color.FromArgb(32, 32, 32);
		this.btnUserComment.FlatAppearance.MouseDownBackColor = Color.DarkGray;
		this.btnUserComment.FlatAppearance.MouseOverBackColor = Color.Gray;
		resources.ApplyResources( this.btnUserComment , "btnUserComment" );
		this.btnUserComment.ForeColor = Color.FromArgb(240, 240, 240);
		this.btnUserComment.Name = "btnUserComment";
		this.btnUserComment.Click += new EventHandler(OnClick);
		
		// このオブジェクトを表示
		resources.ApplyResources( this , "$this" );
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.BackColor = Color.DimGray;
		this.Controls.Add( this.design_LayoutTable );
		this.Name = "UiImageInfomation";
		this.Tag = "UiImageInfomationTitle";
		design_LayoutTable.ResumeLayout( false );
		design_LayoutTable.PerformLayout();
		panel_0_0.ResumeLayout( false );
		panel_0_1.ResumeLayout( false );
		panel_0_1.PerformLayout();
		panel_1_1.ResumeLayout( false );
		panel_0_2.ResumeLayout( false );
		panel_1_2.ResumeLayout( false );
		panel_0_3.ResumeLayout( false );
		panel_0_3.PerformLayout();
		panel_1_3.ResumeLayout( false );
		panel_0_4.ResumeLayout( false );
		panel_1_4.ResumeLayout( false );
		panel_0_5.ResumeLayout( false );
		panel_0_5.PerformLayout();
		panel_1_5.ResumeLayout( false );
		base.ResumeLayout( false );
		base.PerformLayout();
	}

}

}
