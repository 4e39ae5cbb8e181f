/*
 * A Windows Forms panel that shows and changes a camera body's focus settings through a native
 * focus-setting control, held as a raw pointer, and a global camera pointer. updateControls is the
 * central refresh. On its first call it creates the native control and runs one-time setup. It
 * then reads each value from Module1, writes the resource text into the value labels, and enables
 * or disables rows by connection, priority, camera series, movie mode and focus-area state.
 * Changes go the other way through context menus and mouse-wheel steps, each handing the chosen
 * number to a BackgroundWorker whose DoWork calls the matching Module1 setter; the focus-area
 * checkbox and the size slider have their own asynchronous paths. The native control reports
 * changes through a callback that is marshalled to the UI thread with BeginInvoke, and that is how
 * the panel refreshes after each write.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

namespace tether_dravonor
{
	public partial class UiFocusSetting : UserControl
	{
		/// <summary>
		/// When disposing, the native control and components are released first, and
		/// base.Dispose(true) still runs in the finally block even if that release throws. On the
		/// finalizer path (A_0 false) only the base is called.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
					this.releaseResources();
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
		/// Runs only on the disposing path, inside Dispose's try block, so a throw here still lets
		/// the base disposal run.
		/// </summary>
		private unsafe void releaseResources()
		{
			IDisposable disposable = this.components;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			// The control pointer is handed to Module1.DeleteControl only when non-null.
			FFTCtrlFocusSetting* fftctrl = this.FFTCtrl;
			if (fftctrl != null)
			{
				Module1.DeleteControl((FFTBase*)fftctrl);
			}
		}

		/// <summary>
		/// init starts false so that the first updateControls call runs ui_initialize. The native
		/// control is not made here but lazily in updateControls.
		/// </summary>
		public UiFocusSetting()
		{
			this.init = false;
			try
			{
				this.InitializeComponent();
			}
			catch
			{
				// base.Dispose is called rather than this.Dispose, so releaseResources is not run
				// for a control whose native side does not exist yet. The original exception is
				// then rethrown unchanged.
				base.Dispose(true);
				throw;
			}
		}

		private unsafe void ui_initialize()
		{
			// The camera pointer must be set first: ui_enable, ui_disable and check_Changed read
			// it through CameraSeries, CameraMovieMode and HasFocusLimiter.
			this.m_FFCamera = Module1.GlobalCamera();
			// Attaches the menus to the value labels and picture boxes. The click handlers also
			// call this again if close_childWindow has cleared a menu.
			this.initializeContextMenuStripEx();
			this.ui_reset();
			// Registered last. From here on, each native event queues an updateControls call.
			this.setCtrlCallBackFunc();
		}

		/// <summary>
		/// Empties the values, turns the focus area box off and puts the size back to its smallest.
		/// </summary>
		private void ui_reset()
		{
			this.lbl_FocusModeValue.Text = string.Empty;
			this.lbl_AFModeValue.Text = string.Empty;
			this.lbl_FocusPointsValue.Text = string.Empty;
			this.lbl_FaceDetectValue.Text = string.Empty;
			this.lbl_FaceEyeDetectValue.Text = string.Empty;
			this.lbl_FocusLimiterModeValue.Text = string.Empty;
			// Unchecking raises check_Changed only if the box was checked. That handler then
			// re-enables rows and calls FocusAreaTurnOff, or, while FocusAreaTurningOn is set,
			// re-checks the box instead.
			this.changeAFAreaOff();
			// The slider's Minimum is 1, set in InitializeComponent.
			this.trackBarFocusSize.Value = this.trackBarFocusSize.Minimum;
			this.enableFocusSize(false);
		}

		/// <summary>
		/// The delegate is kept in the ctrlCallBack field so it stays reachable for as long as
		/// native code may call the pointer, because GetFunctionPointerForDelegate does not keep it
		/// alive by itself. This needs FFTCtrl to exist, which updateControls ensures before it
		/// calls ui_initialize.
		/// </summary>
		private unsafe void setCtrlCallBackFunc()
		{
			this.ctrlCallBack = new CtrlCallBackDelegate(this.ctrlEvent);
			Module1.SetControlHandler((FFTBase*)this.FFTCtrl, (void*)Marshal.GetFunctionPointerForDelegate(this.ctrlCallBack), null);
		}

		/// <summary>
		/// The control tells its changes on the thread that made them; the panel is refreshed on
		/// its own thread.
		/// </summary>
		private unsafe int ctrlEvent(int eventType, void* userParam, int lParam1, void* lParam2)
		{
			// BeginInvoke needs a window handle, so an event that arrives when the handle does not
			// exist is dropped. The native caller gets 0 either way.
			if (base.IsHandleCreated)
			{
				base.BeginInvoke(new voidDelegate(this.updateControls));
			}
			return 0;
		}

		/// <summary>
		/// Makes the native control on the first call, initialises the panel once, and shows the
		/// camera's focus settings. The rows can be used while a body is connected and the
		/// computer has priority. The box follows the control's area unless one is being applied.
		/// </summary>
		public unsafe void updateControls()
		{
			// The constructor leaves FFTCtrl null, and ui_initialize below needs it to register
			// the callback.
			if (this.FFTCtrl == null)
			{
				this.FFTCtrl = Module1.NewFocusSetting();
			}
			if (!this.init)
			{
				this.init = true;
				this.ui_initialize();
			}
			// With no camera connected, all values are cleared and every row is disabled, and
			// nothing is read from the control.
			if (Module1.IsCameraConnected(this.m_FFCamera) == 0)
			{
				this.ui_reset();
				this.ui_disable();
				return;
			}
			// The AF mode is read once and used both for its label and as the area type for the
			// slider mapping.
			int focusAreaType = Module1.AFModeGet(this.FFTCtrl);
			this.lbl_FocusModeValue.Text = this.valueText(BodyProp.FocusMode, Module1.FocusModeGet(this.FFTCtrl));
			this.lbl_AFModeValue.Text = this.valueText(BodyProp.AFMode, focusAreaType);
			this.lbl_FocusPointsValue.Text = this.valueText(BodyProp.FocusPoints, Module1.ControlGet(this.FFTCtrl, BodyProp.FocusPoints));
			this.lbl_FaceDetectValue.Text = this.valueText(BodyProp.FaceDetection, Module1.ControlGet(this.FFTCtrl, BodyProp.FaceDetection));
			// Face and eye detection are shown as one packed value. faceEyeText shows the face
			// text when face detection is off and the eye text otherwise.
			this.lbl_FaceEyeDetectValue.Text = this.faceEyeText(this.getFaceEyeDetect());
			this.lbl_FocusLimiterModeValue.Text = this.valueText(BodyProp.FocusLimiter, Module1.ControlGet(this.FFTCtrl, BodyProp.FocusLimiter));
			// The native size is mapped to a slider position. The TrackBar setter throws for a
			// position outside 1 to 5, and setting it raises ValueChanged, whose handler is empty.
			this.trackBarFocusSize.Value = Module1.FocusTrackBarPosition(this.FFTCtrl, focusAreaType, Module1.FocusAreaSizeGet(this.FFTCtrl));
			// Setting Checked here raises check_Changed just as a user click would. Syncing to on
			// therefore also starts the turn-on thread, and syncing to off calls FocusAreaTurnOff.
			if (!Module1.FocusAreaTurningOn && this.ui_FocusArea.Checked != Module1.FocusAreaIsOn(this.FFTCtrl))
			{
				if (Module1.FocusAreaIsOn(this.FFTCtrl))
				{
					this.ui_FocusArea.Checked = true;
				}
				else
				{
					this.changeAFAreaOff();
				}
			}
			// When CameraPriorityMode returns 1, the values stay shown but the rows are disabled.
			// Any other result enables them through ui_enable.
			if (Module1.CameraPriorityMode(this.m_FFCamera, 0) == 1)
			{
				this.ui_disable();
				return;
			}
			this.ui_enable();
		}

		/// <summary>
		/// The text of a value of a focus setting, from the resources ("FocusMode.2"); the number
		/// itself when they have none.
		/// </summary>
		private string valueText(string prop, int value)
		{
			// The resource manager is made on first use and reused. GetString returns null for a
			// missing key, so a value of 7 with no key for prop plus ".7" is shown as "7".
			if (this.valueNames == null)
			{
				this.valueNames = new ComponentResourceManager(typeof(UiFocusSetting));
			}
			return this.valueNames.GetString(prop + "." + value) ?? value.ToString();
		}

		/// <summary>
		/// Asks the native control for the values prop may take and copies the first caps.count of
		/// them in the order given. A count of 0 gives an empty array; fillMenu then cancels the
		/// menu and stepValue does nothing.
		/// </summary>
		private unsafe int[] allowedValues(string prop)
		{
			CrCapability caps;
			// caps is filled in place through its address on the stack. The loop then needs count
			// to be no larger than the number of entries in values.
			Module1.ControlAllowed(this.FFTCtrl, prop, &caps);
			int[] values = new int[caps.count];
			for (int i = 0; i < caps.count; i++)
			{
				values[i] = caps.values[i];
			}
			return values;
		}

		/// <summary>
		/// Face and eye detection as one value: the face detection in bits 4 to 7, the eye
		/// detection in bits 0 to 3 (off when the face detection is off), as
		/// backgroundFaceEyeDetect unpacks it.
		/// </summary>
		private unsafe int getFaceEyeDetect()
		{
			int face = Module1.ControlGet(this.FFTCtrl, BodyProp.FaceDetection);
			// When face detection is off, the eye field gets FaceDetectionOff (1) instead of the
			// body's eye value, so an off face always packs to 0x11 (17).
			int eye = face == UiFocusSetting.FaceDetectionOff ? UiFocusSetting.FaceDetectionOff : Module1.ControlGet(this.FFTCtrl, BodyProp.EyeDetection);
			// Example: face 2 and eye 3 give 2 << 4 | 3 = 35 (0x23). Each part has to fit in 4
			// bits for backgroundFaceEyeDetect to unpack it as it went in.
			return face << 4 | eye;
		}

		/// <summary>
		/// Builds the list the face/eye menu and wheel work from. The off face value adds one
		/// entry, and every other allowed face value is paired with each allowed eye value, in the
		/// order the control lists them. Example: faces [1, 2] and eyes [0, 3] give [17, 32, 35].
		/// </summary>
		private int[] faceEyeValues()
		{
			List<int> values = new List<int>();
			foreach (int face in this.allowedValues(BodyProp.FaceDetection))
			{
				if (face == UiFocusSetting.FaceDetectionOff)
				{
					values.Add(face << 4 | UiFocusSetting.FaceDetectionOff);
					continue;
				}
				// The eye list is fetched again for each face value. It does not depend on the
				// face value, so all faces pair with the same eye values.
				foreach (int eye in this.allowedValues(BodyProp.EyeDetection))
				{
					values.Add(face << 4 | eye);
				}
			}
			return values.ToArray();
		}

		/// <summary>
		/// Only the face field, read with value &gt;&gt; 4, and the low 4 bits are used. With 17
		/// the face-off text is shown; with 35 the eye text for 3 is shown.
		/// </summary>
		private string faceEyeText(int value)
		{
			if (value >> 4 == UiFocusSetting.FaceDetectionOff)
			{
				return this.valueText(BodyProp.FaceDetection, UiFocusSetting.FaceDetectionOff);
			}
			return this.valueText(BodyProp.EyeDetection, value & 15);
		}

		/// <summary>
		/// Two mutually exclusive layouts. When CameraSeries is non-zero, rows 0_5/1_5 (face detect) are
		/// shown and focus points are always disabled. Otherwise rows 0_6/1_6 (face/eye detect) are
		/// shown instead.
		/// </summary>
		private unsafe void ui_enable()
		{
			int focusMode = Module1.FocusModeGet(this.FFTCtrl);
			int focusAreaType = Module1.AFModeGet(this.FFTCtrl);
			if (Module1.CameraSeries(this.m_FFCamera) != 0)
			{
				this.lbl_FocusPoints.Enabled = false;
				this.lbl_FocusPointsValue.Enabled = false;
				this.pictureBoxFocusPoints.Enabled = false;
				if (this.ui_FocusArea.Checked)
				{
					// With the wide area type the size controls are not touched, so they keep
					// whatever state they already had.
					if (focusAreaType != Module1.FocusAreaWide)
					{
						this.enableFocusSize(true);
					}
					this.lbl_FocusMode.Enabled = false;
					this.lbl_FocusModeValue.Enabled = false;
					this.pictureBoxFocusMode.Enabled = false;
					this.lbl_AFMode.Enabled = false;
					this.lbl_AFModeValue.Enabled = false;
					this.pictureBoxAFMode.Enabled = false;
					this.lbl_FaceDetect.Enabled = false;
					this.lbl_FaceDetectValue.Enabled = false;
					this.pictureBoxFaceDetect.Enabled = false;
				}
				else
				{
					this.enableFocusSize(false);
					this.lbl_FocusMode.Enabled = true;
					this.lbl_FocusModeValue.Enabled = true;
					this.pictureBoxFocusMode.Enabled = true;
					// A focus mode of 1 disables AF mode and face detection, while the focus mode
					// row itself stays enabled.
					if (focusMode == 1)
					{
						this.lbl_AFMode.Enabled = false;
						this.lbl_AFModeValue.Enabled = false;
						this.pictureBoxAFMode.Enabled = false;
						this.lbl_FaceDetect.Enabled = false;
						this.lbl_FaceDetectValue.Enabled = false;
						this.pictureBoxFaceDetect.Enabled = false;
					}
					else
					{
						this.lbl_AFMode.Enabled = true;
						this.lbl_AFModeValue.Enabled = true;
						this.pictureBoxAFMode.Enabled = true;
						this.lbl_FaceDetect.Enabled = true;
						this.lbl_FaceDetectValue.Enabled = true;
						this.pictureBoxFaceDetect.Enabled = true;
					}
				}
				this.panel_0_5.Show();
				this.panel_1_5.Show();
				this.panel_0_6.Hide();
				this.panel_1_6.Hide();
			}
			else
			{
				if (this.ui_FocusArea.Checked)
				{
					if (focusAreaType != Module1.FocusAreaWide)
					{
						this.enableFocusSize(true);
					}
					this.lbl_FocusMode.Enabled = false;
					this.lbl_FocusModeValue.Enabled = false;
					this.pictureBoxFocusMode.Enabled = false;
					this.lbl_AFMode.Enabled = false;
					this.lbl_AFModeValue.Enabled = false;
					this.pictureBoxAFMode.Enabled = false;
					this.lbl_FocusPoints.Enabled = false;
					this.lbl_FocusPointsValue.Enabled = false;
					this.pictureBoxFocusPoints.Enabled = false;
					this.lbl_FaceEyeDetect.Enabled = false;
					this.lbl_FaceEyeDetectValue.Enabled = false;
					this.pictureBoxFaceEyeDetect.Enabled = false;
				}
				else
				{
					this.enableFocusSize(false);
					this.lbl_FocusMode.Enabled = true;
					this.lbl_FocusModeValue.Enabled = true;
					this.pictureBoxFocusMode.Enabled = true;
					this.lbl_FocusPoints.Enabled = true;
					this.lbl_FocusPointsValue.Enabled = true;
					this.pictureBoxFocusPoints.Enabled = true;
					if (focusMode == 1)
					{
						this.lbl_AFMode.Enabled = false;
						this.lbl_AFModeValue.Enabled = false;
						this.pictureBoxAFMode.Enabled = false;
						this.lbl_FaceEyeDetect.Enabled = false;
						this.lbl_FaceEyeDetectValue.Enabled = false;
						this.pictureBoxFaceEyeDetect.Enabled = false;
					}
					else
					{
						this.lbl_AFMode.Enabled = true;
						this.lbl_AFModeValue.Enabled = true;
						this.pictureBoxAFMode.Enabled = true;
						this.lbl_FaceEyeDetect.Enabled = true;
						this.lbl_FaceEyeDetectValue.Enabled = true;
						this.pictureBoxFaceEyeDetect.Enabled = true;
					}
				}
				this.panel_0_5.Hide();
				this.panel_1_5.Hide();
				this.panel_0_6.Show();
				this.panel_1_6.Show();
			}
			// This always sets the checkbox's Enabled state explicitly, so it re-enables a box
			// that ui_disable turned off.
			if (Module1.CameraMovieMode(this.m_FFCamera) != 0)
			{
				this.ui_FocusArea.Enabled = false;
			}
			else
			{
				this.ui_FocusArea.Enabled = true;
			}
			// Must stay after the layout branches: a non-zero CameraMovieMode overrides whatever they enabled
			// for AF mode and focus points.
			if (Module1.CameraMovieMode(this.m_FFCamera) != 0)
			{
				this.lbl_AFMode.Enabled = false;
				this.lbl_AFModeValue.Enabled = false;
				this.pictureBoxAFMode.Enabled = false;
				this.lbl_FocusPoints.Enabled = false;
				this.lbl_FocusPointsValue.Enabled = false;
				this.pictureBoxFocusPoints.Enabled = false;
			}
			// The focus limiter row depends only on HasFocusLimiter, not on the focus area or focus mode.
			if (Module1.HasFocusLimiter(this.m_FFCamera) != 0)
			{
				this.lbl_FocusLimiterMode.Enabled = true;
				this.lbl_FocusLimiterModeValue.Enabled = true;
				this.pictureBoxFocusLimiterMode.Enabled = true;
				return;
			}
			this.lbl_FocusLimiterMode.Enabled = false;
			this.lbl_FocusLimiterModeValue.Enabled = false;
			this.pictureBoxFocusLimiterMode.Enabled = false;
		}

		/// <summary>
		/// Disables each row that can be changed, choosing the face row or the face/eye row by
		/// CameraSeries as ui_enable does. The size slider and the panels' visibility are not
		/// touched, so the layout left by the last ui_enable stays.
		/// </summary>
		private unsafe void ui_disable()
		{
			this.lbl_FocusMode.Enabled = false;
			this.lbl_FocusModeValue.Enabled = false;
			this.pictureBoxFocusMode.Enabled = false;
			this.lbl_AFMode.Enabled = false;
			this.lbl_AFModeValue.Enabled = false;
			this.pictureBoxAFMode.Enabled = false;
			this.lbl_FocusPoints.Enabled = false;
			this.lbl_FocusPointsValue.Enabled = false;
			this.pictureBoxFocusPoints.Enabled = false;
			if (Module1.CameraSeries(this.m_FFCamera) != 0)
			{
				this.lbl_FaceDetect.Enabled = false;
				this.lbl_FaceDetectValue.Enabled = false;
				this.pictureBoxFaceDetect.Enabled = false;
			}
			else
			{
				this.lbl_FaceEyeDetect.Enabled = false;
				this.lbl_FaceEyeDetectValue.Enabled = false;
				this.pictureBoxFaceEyeDetect.Enabled = false;
			}
			this.lbl_FocusLimiterMode.Enabled = false;
			this.lbl_FocusLimiterModeValue.Enabled = false;
			this.pictureBoxFocusLimiterMode.Enabled = false;
			// The checkbox is disabled only when the byte at offset 116 of the native control is
			// 0. Otherwise it keeps its current Enabled state.
			if (*(byte*)((long)this.FFTCtrl + 116L) == 0)
			{
				this.ui_FocusArea.Enabled = false;
			}
		}

		/// <summary>
		/// Switches the slider and its three labels as one group. The MouseUp path uses it to lock
		/// the slider while a size is being sent.
		/// </summary>
		private void enableFocusSize([MarshalAs(UnmanagedType.U1)] bool bEnable)
		{
			this.lbl_FocusSize.Enabled = bEnable;
			this.lbl_focusSize_L.Enabled = bEnable;
			this.lbl_focusSize_S.Enabled = bEnable;
			this.trackBarFocusSize.Enabled = bEnable;
		}

		/// <summary>
		/// Each of the six menus is hidden if shown, then closed, disposed and set to null. A later
		/// click or initializeContextMenuStripEx call then builds a fresh one.
		/// </summary>
		internal void close_childWindow()
		{
			if (this.contextMenuFocusMode != null)
			{
				if (this.contextMenuFocusMode.Visible)
				{
					this.contextMenuFocusMode.Hide();
				}
				this.contextMenuFocusMode.Close();
				IDisposable disposable = this.contextMenuFocusMode;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				this.contextMenuFocusMode = null;
			}
			if (this.contextMenuAFMode != null)
			{
				if (this.contextMenuAFMode.Visible)
				{
					this.contextMenuAFMode.Hide();
				}
				this.contextMenuAFMode.Close();
				IDisposable disposable2 = this.contextMenuAFMode;
				if (disposable2 != null)
				{
					disposable2.Dispose();
				}
				this.contextMenuAFMode = null;
			}
			if (this.contextMenuFocusPoints != null)
			{
				if (this.contextMenuFocusPoints.Visible)
				{
					this.contextMenuFocusPoints.Hide();
				}
				this.contextMenuFocusPoints.Close();
				IDisposable disposable3 = this.contextMenuFocusPoints;
				if (disposable3 != null)
				{
					disposable3.Dispose();
				}
				this.contextMenuFocusPoints = null;
			}
			if (this.contextMenuFaceDetect != null)
			{
				if (this.contextMenuFaceDetect.Visible)
				{
					this.contextMenuFaceDetect.Hide();
				}
				this.contextMenuFaceDetect.Close();
				IDisposable disposable4 = this.contextMenuFaceDetect;
				if (disposable4 != null)
				{
					disposable4.Dispose();
				}
				this.contextMenuFaceDetect = null;
			}
			if (this.contextMenuFaceEyeDetect != null)
			{
				if (this.contextMenuFaceEyeDetect.Visible)
				{
					this.contextMenuFaceEyeDetect.Hide();
				}
				this.contextMenuFaceEyeDetect.Close();
				IDisposable disposable5 = this.contextMenuFaceEyeDetect;
				if (disposable5 != null)
				{
					disposable5.Dispose();
				}
				this.contextMenuFaceEyeDetect = null;
			}
			if (this.contextMenuFocusLimiter != null)
			{
				if (this.contextMenuFocusLimiter.Visible)
				{
					this.contextMenuFocusLimiter.Hide();
				}
				this.contextMenuFocusLimiter.Close();
				IDisposable disposable6 = this.contextMenuFocusLimiter;
				if (disposable6 != null)
				{
					disposable6.Dispose();
				}
				this.contextMenuFocusLimiter = null;
			}
		}

		private unsafe void check_Changed(object s, EventArgs e)
		{
			// Module1.FocusAreaTurningOn is static, so it is shared by every instance. While it is set, any
			// change is forced back to checked. Re-setting Checked re-enters this handler once,
			// which then finds no change and returns.
			if (Module1.FocusAreaTurningOn)
			{
				this.ui_FocusArea.Checked = true;
				return;
			}
			if (this.ui_FocusArea.Checked)
			{
				// The flag is raised before the thread starts so that a second toggle cannot slip
				// in before FocusAreaTurnOn runs. The thread clears it only after FocusAreaTurnOn returns.
				Module1.FocusAreaTurningOn = true;
				if (Module1.AFModeGet(this.FFTCtrl) != Module1.FocusAreaWide)
				{
					this.enableFocusSize(true);
				}
				this.lbl_FocusMode.Enabled = false;
				this.lbl_FocusModeValue.Enabled = false;
				this.pictureBoxFocusMode.Enabled = false;
				this.lbl_AFMode.Enabled = false;
				this.lbl_AFModeValue.Enabled = false;
				this.pictureBoxAFMode.Enabled = false;
				// The rows disabled here follow the series layout that ui_enable shows. In the
				// series layout the focus points row is left as it is.
				if (Module1.CameraSeries(this.m_FFCamera) != 0)
				{
					this.lbl_FaceDetect.Enabled = false;
					this.lbl_FaceDetectValue.Enabled = false;
					this.pictureBoxFaceDetect.Enabled = false;
				}
				else
				{
					this.lbl_FocusPoints.Enabled = false;
					this.lbl_FocusPointsValue.Enabled = false;
					this.pictureBoxFocusPoints.Enabled = false;
					this.lbl_FaceEyeDetect.Enabled = false;
					this.lbl_FaceEyeDetectValue.Enabled = false;
					this.pictureBoxFaceEyeDetect.Enabled = false;
				}
				this.lbl_FocusLimiterMode.Enabled = false;
				this.lbl_FocusLimiterModeValue.Enabled = false;
				this.pictureBoxFocusLimiterMode.Enabled = false;
				// FocusAreaTurnOn runs on a separate thread, so the UI stays responsive while the area is
				// applied.
				new Thread(new ParameterizedThreadStart(UiFocusSetting.threadCtrlEvent)).Start(this);
				return;
			}
			// Unchecking re-enables the rows without the focus mode, movie mode and focus limiter
			// checks that ui_enable makes. The next updateControls applies those checks again.
			this.enableFocusSize(false);
			this.lbl_FocusMode.Enabled = true;
			this.lbl_FocusModeValue.Enabled = true;
			this.pictureBoxFocusMode.Enabled = true;
			this.lbl_AFMode.Enabled = true;
			this.lbl_AFModeValue.Enabled = true;
			this.pictureBoxAFMode.Enabled = true;
			if (Module1.CameraSeries(this.m_FFCamera) != 0)
			{
				this.lbl_FaceDetect.Enabled = true;
				this.lbl_FaceDetectValue.Enabled = true;
				this.pictureBoxFaceDetect.Enabled = true;
			}
			else
			{
				this.lbl_FocusPoints.Enabled = true;
				this.lbl_FocusPointsValue.Enabled = true;
				this.pictureBoxFocusPoints.Enabled = true;
				this.lbl_FaceEyeDetect.Enabled = true;
				this.lbl_FaceEyeDetectValue.Enabled = true;
				this.pictureBoxFaceEyeDetect.Enabled = true;
			}
			// Unchecking calls FocusAreaTurnOff synchronously on the UI thread; only the checked path uses a
			// thread.
			Module1.FocusAreaTurnOff(this.FFTCtrl);
		}

		/// <summary>
		/// Raises check_Changed only if the box was checked.
		/// </summary>
		private void changeAFAreaOff()
		{
			this.ui_FocusArea.Checked = false;
		}

		private unsafe FFTCtrlFocusSetting* getCtrl()
		{
			return this.FFTCtrl;
		}

		/// <summary>
		/// Runs on the thread started by check_Changed, with the panel as its argument. It reads
		/// FFTCtrl through getCtrl.
		/// </summary>
		private unsafe static void threadCtrlEvent(object Arguments)
		{
			FFTCtrlFocusSetting* ptr = ((UiFocusSetting)Arguments).getCtrl();
			Module1.FocusAreaTurnOn(ptr);
			// Written on this thread and read on the UI thread. After this point, updateControls
			// syncs the checkbox with the native state again.
			Module1.FocusAreaTurningOn = false;
		}

		private void trackBarFocusSize_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each key press is marked as handled. A new size is sent only from MouseUp.
		/// </summary>
		private void trackBarFocusSize_KeyDown(object sender, KeyEventArgs e)
		{
			e.Handled = true;
		}

		private unsafe void trackBarFocusSize_MouseUp(object sender, MouseEventArgs e)
		{
			// The slider position (1 to 5) is mapped through FocusAreaSizeFromPosition with the current area type. If
			// that gives the size already in use, nothing is sent.
			int currentSize = Module1.FocusAreaSizeGet(this.FFTCtrl);
			int focusAreaType = Module1.AFModeGet(this.FFTCtrl);
			if (currentSize == Module1.FocusAreaSizeFromPosition(this.FFTCtrl, focusAreaType, this.trackBarFocusSize.Value))
			{
				return;
			}
			// The slider stays locked until the completion handler runs. The position goes in as
			// the worker argument, so DoWork never reads the control from its own thread.
			this.enableFocusSize(false);
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += this.backgroundtrackBarFocusSizeMouseUp;
			backgroundWorker.RunWorkerCompleted += this.backgroundtrackBarFocusSizeMouseUpComplete;
			backgroundWorker.RunWorkerAsync(this.trackBarFocusSize.Value);
		}

		/// <summary>
		/// The wheel does not move the slider; only a drag that ends in MouseUp sends a size.
		/// </summary>
		private void trackBarFocusSize_MouseWheel(object sender, MouseEventArgs e)
		{
			((HandledMouseEventArgs)e).Handled = true;
		}

		/// <summary>
		/// Runs on a worker thread. It reads the area type again instead of reusing the one MouseUp
		/// read, maps the position through FocusAreaSizeFromPosition and sends the result with
		/// FocusAreaSizeSet.
		/// </summary>
		private unsafe void backgroundtrackBarFocusSizeMouseUp(object sender, DoWorkEventArgs e)
		{
			int trackBarValue = (int)e.Argument;
			int focusAreaType = Module1.AFModeGet(this.FFTCtrl);
			int focusSize = Module1.FocusAreaSizeFromPosition(this.FFTCtrl, focusAreaType, trackBarValue);
			Module1.FocusAreaSizeSet(this.FFTCtrl, focusSize);
		}

		/// <summary>
		/// Runs on the UI thread, since the worker was started there. The slider is reset from the
		/// camera value at offset 3864, mapped back through FocusTrackBarPosition, so it shows the camera side rather
		/// than the dragged position.
		/// </summary>
		private unsafe void backgroundtrackBarFocusSizeMouseUpComplete(object sender, RunWorkerCompletedEventArgs e)
		{
			// Enabled without the wide-area check that ui_enable and check_Changed make.
			this.enableFocusSize(true);
			int focusAreaType = Module1.AFModeGet(this.FFTCtrl);
			this.trackBarFocusSize.Value = Module1.FocusTrackBarPosition(this.FFTCtrl, focusAreaType, *(int*)((long)this.m_FFCamera + 3864L));
		}

		/// <summary>
		/// Builds the eight-row, two-column table. Row 0 holds the focus area checkbox, row 1 the
		/// size slider between its two end labels, and rows 2 to 7 each pair a name label with a
		/// value label and a picture box that open the row's menu on click. Layout, text and images
		/// come from the resource manager. The slider is limited to 1 to 5, with keys and the wheel
		/// handled in their own event handlers. Rows 5 and 6 are both built here, and ui_enable
		/// shows only one of them.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UiFocusSetting));
			this.design_LayoutTable = new TableLayoutPanel();
			this.panel_0_0 = new Panel();
			this.ui_FocusArea = new CheckBox();
			this.panel_1_0 = new Panel();
			this.panel_0_1 = new Panel();
			this.lbl_FocusSize = new Label();
			this.panel_1_1 = new Panel();
			this.lbl_focusSize_S = new Label();
			this.trackBarFocusSize = new TrackBar();
			this.lbl_focusSize_L = new Label();
			this.panel_0_2 = new Panel();
			this.panel_0_2_line = new Panel();
			this.lbl_FocusMode = new Label();
			this.panel_1_2 = new Panel();
			this.panel_1_2_line = new Panel();
			this.lbl_FocusModeValue = new Label();
			this.pictureBoxFocusMode = new PictureBox();
			this.panel_0_3 = new Panel();
			this.panel_0_3_line = new Panel();
			this.lbl_AFMode = new Label();
			this.panel_1_3 = new Panel();
			this.panel_1_3_line = new Panel();
			this.lbl_AFModeValue = new Label();
			this.pictureBoxAFMode = new PictureBox();
			this.panel_0_4 = new Panel();
			this.panel_0_4_line = new Panel();
			this.lbl_FocusPoints = new Label();
			this.panel_1_4 = new Panel();
			this.panel_1_4_line = new Panel();
			this.lbl_FocusPointsValue = new Label();
			this.pictureBoxFocusPoints = new PictureBox();
			this.panel_0_5 = new Panel();
			this.panel_0_5_line = new Panel();
			this.lbl_FaceDetect = new Label();
			this.panel_1_5 = new Panel();
			this.panel_1_5_line = new Panel();
			this.lbl_FaceDetectValue = new Label();
			this.pictureBoxFaceDetect = new PictureBox();
			this.panel_0_6 = new Panel();
			this.panel_0_6_line = new Panel();
			this.lbl_FaceEyeDetect = new Label();
			this.panel_1_6 = new Panel();
			this.panel_1_6_line = new Panel();
			this.lbl_FaceEyeDetectValue = new Label();
			this.pictureBoxFaceEyeDetect = new PictureBox();
			this.panel_0_7 = new Panel();
			this.panel_0_7_line = new Panel();
			this.lbl_FocusLimiterMode = new Label();
			this.panel_1_7 = new Panel();
			this.panel_1_7_line = new Panel();
			this.lbl_FocusLimiterModeValue = new Label();
			this.pictureBoxFocusLimiterMode = new PictureBox();
			this.design_LayoutTable.SuspendLayout();
			this.panel_0_0.SuspendLayout();
			this.panel_0_1.SuspendLayout();
			this.panel_1_1.SuspendLayout();
			((ISupportInitialize)this.trackBarFocusSize).BeginInit();
			this.panel_0_2.SuspendLayout();
			this.panel_1_2.SuspendLayout();
			((ISupportInitialize)this.pictureBoxFocusMode).BeginInit();
			this.panel_0_3.SuspendLayout();
			this.panel_1_3.SuspendLayout();
			((ISupportInitialize)this.pictureBoxAFMode).BeginInit();
			this.panel_0_4.SuspendLayout();
			this.panel_1_4.SuspendLayout();
			((ISupportInitialize)this.pictureBoxFocusPoints).BeginInit();
			this.panel_0_5.SuspendLayout();
			this.panel_1_5.SuspendLayout();
			((ISupportInitialize)this.pictureBoxFaceDetect).BeginInit();
			this.panel_0_6.SuspendLayout();
			this.panel_1_6.SuspendLayout();
			((ISupportInitialize)this.pictureBoxFaceEyeDetect).BeginInit();
			this.panel_0_7.SuspendLayout();
			this.panel_1_7.SuspendLayout();
			((ISupportInitialize)this.pictureBoxFocusLimiterMode).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.design_LayoutTable, "design_LayoutTable");
			this.design_LayoutTable.BackColor = Color.Transparent;
			this.design_LayoutTable.Controls.Add(this.panel_0_0, 0, 0);
			this.design_LayoutTable.Controls.Add(this.panel_1_0, 1, 0);
			this.design_LayoutTable.Controls.Add(this.panel_0_1, 0, 1);
			this.design_LayoutTable.Controls.Add(this.panel_1_1, 1, 1);
			this.design_LayoutTable.Controls.Add(this.panel_0_2, 0, 2);
			this.design_LayoutTable.Controls.Add(this.panel_1_2, 1, 2);
			this.design_LayoutTable.Controls.Add(this.panel_0_3, 0, 3);
			this.design_LayoutTable.Controls.Add(this.panel_1_3, 1, 3);
			this.design_LayoutTable.Controls.Add(this.panel_0_4, 0, 4);
			this.design_LayoutTable.Controls.Add(this.panel_1_4, 1, 4);
			this.design_LayoutTable.Controls.Add(this.panel_0_5, 0, 5);
			this.design_LayoutTable.Controls.Add(this.panel_1_5, 1, 5);
			this.design_LayoutTable.Controls.Add(this.panel_0_6, 0, 6);
			this.design_LayoutTable.Controls.Add(this.panel_1_6, 1, 6);
			this.design_LayoutTable.Controls.Add(this.panel_0_7, 0, 7);
			this.design_LayoutTable.Controls.Add(this.panel_1_7, 1, 7);
			this.design_LayoutTable.Name = "design_LayoutTable";
			componentResourceManager.ApplyResources(this.panel_0_0, "panel_0_0");
			this.panel_0_0.Controls.Add(this.ui_FocusArea);
			this.panel_0_0.Name = "panel_0_0";
			this.ui_FocusArea.AutoEllipsis = true;
			this.ui_FocusArea.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.ui_FocusArea, "ui_FocusArea");
			this.ui_FocusArea.Name = "ui_FocusArea";
			this.ui_FocusArea.CheckedChanged += this.check_Changed;
			componentResourceManager.ApplyResources(this.panel_1_0, "panel_1_0");
			this.panel_1_0.Name = "panel_1_0";
			componentResourceManager.ApplyResources(this.panel_0_1, "panel_0_1");
			this.panel_0_1.Controls.Add(this.lbl_FocusSize);
			this.panel_0_1.Name = "panel_0_1";
			this.lbl_FocusSize.AutoEllipsis = true;
			this.lbl_FocusSize.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_FocusSize, "lbl_FocusSize");
			this.lbl_FocusSize.Name = "lbl_FocusSize";
			componentResourceManager.ApplyResources(this.panel_1_1, "panel_1_1");
			this.panel_1_1.Controls.Add(this.lbl_focusSize_S);
			this.panel_1_1.Controls.Add(this.trackBarFocusSize);
			this.panel_1_1.Controls.Add(this.lbl_focusSize_L);
			this.panel_1_1.Name = "panel_1_1";
			componentResourceManager.ApplyResources(this.lbl_focusSize_S, "lbl_focusSize_S");
			this.lbl_focusSize_S.ForeColor = Color.FromArgb(240, 240, 240);
			this.lbl_focusSize_S.Name = "lbl_focusSize_S";
			componentResourceManager.ApplyResources(this.trackBarFocusSize, "trackBarFocusSize");
			this.trackBarFocusSize.BackColor = Color.DimGray;
			this.trackBarFocusSize.LargeChange = 1;
			this.trackBarFocusSize.Maximum = 5;
			this.trackBarFocusSize.Minimum = 1;
			this.trackBarFocusSize.Name = "trackBarFocusSize";
			this.trackBarFocusSize.TickStyle = TickStyle.TopLeft;
			this.trackBarFocusSize.Value = 1;
			this.trackBarFocusSize.ValueChanged += this.trackBarFocusSize_ValueChanged;
			this.trackBarFocusSize.KeyDown += this.trackBarFocusSize_KeyDown;
			this.trackBarFocusSize.MouseUp += this.trackBarFocusSize_MouseUp;
			this.trackBarFocusSize.MouseWheel += this.trackBarFocusSize_MouseWheel;
			componentResourceManager.ApplyResources(this.lbl_focusSize_L, "lbl_focusSize_L");
			this.lbl_focusSize_L.ForeColor = Color.FromArgb(240, 240, 240);
			this.lbl_focusSize_L.Name = "lbl_focusSize_L";
			componentResourceManager.ApplyResources(this.panel_0_2, "panel_0_2");
			this.panel_0_2.Controls.Add(this.panel_0_2_line);
			this.panel_0_2.Controls.Add(this.lbl_FocusMode);
			this.panel_0_2.Name = "panel_0_2";
			this.panel_0_2_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_0_2_line, "panel_0_2_line");
			this.panel_0_2_line.Name = "panel_0_2_line";
			this.lbl_FocusMode.AutoEllipsis = true;
			this.lbl_FocusMode.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_FocusMode, "lbl_FocusMode");
			this.lbl_FocusMode.Name = "lbl_FocusMode";
			componentResourceManager.ApplyResources(this.panel_1_2, "panel_1_2");
			this.panel_1_2.Controls.Add(this.panel_1_2_line);
			this.panel_1_2.Controls.Add(this.lbl_FocusModeValue);
			this.panel_1_2.Controls.Add(this.pictureBoxFocusMode);
			this.panel_1_2.Name = "panel_1_2";
			this.panel_1_2_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_1_2_line, "panel_1_2_line");
			this.panel_1_2_line.Name = "panel_1_2_line";
			this.lbl_FocusModeValue.AutoEllipsis = true;
			this.lbl_FocusModeValue.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_FocusModeValue, "lbl_FocusModeValue");
			this.lbl_FocusModeValue.Name = "lbl_FocusModeValue";
			this.lbl_FocusModeValue.UseMnemonic = false;
			this.lbl_FocusModeValue.Click += this.FocusMode_Click;
			componentResourceManager.ApplyResources(this.pictureBoxFocusMode, "pictureBoxFocusMode");
			this.pictureBoxFocusMode.Name = "pictureBoxFocusMode";
			this.pictureBoxFocusMode.TabStop = false;
			this.pictureBoxFocusMode.Click += this.FocusMode_Click;
			this.pictureBoxFocusMode.MouseWheel += this.FocusMode_MouseWheel;
			componentResourceManager.ApplyResources(this.panel_0_3, "panel_0_3");
			this.panel_0_3.Controls.Add(this.panel_0_3_line);
			this.panel_0_3.Controls.Add(this.lbl_AFMode);
			this.panel_0_3.Name = "panel_0_3";
			this.panel_0_3_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_0_3_line, "panel_0_3_line");
			this.panel_0_3_line.Name = "panel_0_3_line";
			this.lbl_AFMode.AutoEllipsis = true;
			this.lbl_AFMode.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_AFMode, "lbl_AFMode");
			this.lbl_AFMode.Name = "lbl_AFMode";
			componentResourceManager.ApplyResources(this.panel_1_3, "panel_1_3");
			this.panel_1_3.Controls.Add(this.panel_1_3_line);
			this.panel_1_3.Controls.Add(this.lbl_AFModeValue);
			this.panel_1_3.Controls.Add(this.pictureBoxAFMode);
			this.panel_1_3.Name = "panel_1_3";
			this.panel_1_3_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_1_3_line, "panel_1_3_line");
			this.panel_1_3_line.Name = "panel_1_3_line";
			this.lbl_AFModeValue.AutoEllipsis = true;
			this.lbl_AFModeValue.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_AFModeValue, "lbl_AFModeValue");
			this.lbl_AFModeValue.Name = "lbl_AFModeValue";
			this.lbl_AFModeValue.UseMnemonic = false;
			this.lbl_AFModeValue.Click += this.AFMode_Click;
			componentResourceManager.ApplyResources(this.pictureBoxAFMode, "pictureBoxAFMode");
			this.pictureBoxAFMode.Name = "pictureBoxAFMode";
			this.pictureBoxAFMode.TabStop = false;
			this.pictureBoxAFMode.Click += this.AFMode_Click;
			this.pictureBoxAFMode.MouseWheel += this.AFMode_MouseWheel;
			componentResourceManager.ApplyResources(this.panel_0_4, "panel_0_4");
			this.panel_0_4.Controls.Add(this.panel_0_4_line);
			this.panel_0_4.Controls.Add(this.lbl_FocusPoints);
			this.panel_0_4.Name = "panel_0_4";
			this.panel_0_4_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_0_4_line, "panel_0_4_line");
			this.panel_0_4_line.Name = "panel_0_4_line";
			this.lbl_FocusPoints.AutoEllipsis = true;
			this.lbl_FocusPoints.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_FocusPoints, "lbl_FocusPoints");
			this.lbl_FocusPoints.Name = "lbl_FocusPoints";
			componentResourceManager.ApplyResources(this.panel_1_4, "panel_1_4");
			this.panel_1_4.Controls.Add(this.panel_1_4_line);
			this.panel_1_4.Controls.Add(this.lbl_FocusPointsValue);
			this.panel_1_4.Controls.Add(this.pictureBoxFocusPoints);
			this.panel_1_4.Name = "panel_1_4";
			this.panel_1_4_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_1_4_line, "panel_1_4_line");
			this.panel_1_4_line.Name = "panel_1_4_line";
			this.lbl_FocusPointsValue.AutoEllipsis = true;
			this.lbl_FocusPointsValue.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_FocusPointsValue, "lbl_FocusPointsValue");
			this.lbl_FocusPointsValue.Name = "lbl_FocusPointsValue";
			this.lbl_FocusPointsValue.UseMnemonic = false;
			this.lbl_FocusPointsValue.Click += this.FocusPoints_Click;
			componentResourceManager.ApplyResources(this.pictureBoxFocusPoints, "pictureBoxFocusPoints");
			this.pictureBoxFocusPoints.Name = "pictureBoxFocusPoints";
			this.pictureBoxFocusPoints.TabStop = false;
			this.pictureBoxFocusPoints.Click += this.FocusPoints_Click;
			this.pictureBoxFocusPoints.MouseWheel += this.FocusPoints_MouseWheel;
			componentResourceManager.ApplyResources(this.panel_0_5, "panel_0_5");
			this.panel_0_5.Controls.Add(this.panel_0_5_line);
			this.panel_0_5.Controls.Add(this.lbl_FaceDetect);
			this.panel_0_5.Name = "panel_0_5";
			this.panel_0_5_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_0_5_line, "panel_0_5_line");
			this.panel_0_5_line.Name = "panel_0_5_line";
			this.lbl_FaceDetect.AutoEllipsis = true;
			this.lbl_FaceDetect.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_FaceDetect, "lbl_FaceDetect");
			this.lbl_FaceDetect.Name = "lbl_FaceDetect";
			componentResourceManager.ApplyResources(this.panel_1_5, "panel_1_5");
			this.panel_1_5.Controls.Add(this.panel_1_5_line);
			this.panel_1_5.Controls.Add(this.lbl_FaceDetectValue);
			this.panel_1_5.Controls.Add(this.pictureBoxFaceDetect);
			this.panel_1_5.Name = "panel_1_5";
			this.panel_1_5_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_1_5_line, "panel_1_5_line");
			this.panel_1_5_line.Name = "panel_1_5_line";
			this.lbl_FaceDetectValue.AutoEllipsis = true;
			this.lbl_FaceDetectValue.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_FaceDetectValue, "lbl_FaceDetectValue");
			this.lbl_FaceDetectValue.Name = "lbl_FaceDetectValue";
			this.lbl_FaceDetectValue.UseMnemonic = false;
			this.lbl_FaceDetectValue.Click += this.FaceDetect_Click;
			componentResourceManager.ApplyResources(this.pictureBoxFaceDetect, "pictureBoxFaceDetect");
			this.pictureBoxFaceDetect.Name = "pictureBoxFaceDetect";
			this.pictureBoxFaceDetect.TabStop = false;
			this.pictureBoxFaceDetect.Click += this.FaceDetect_Click;
			this.pictureBoxFaceDetect.MouseWheel += this.FaceDetect_MouseWheel;
			componentResourceManager.ApplyResources(this.panel_0_6, "panel_0_6");
			this.panel_0_6.Controls.Add(this.panel_0_6_line);
			this.panel_0_6.Controls.Add(this.lbl_FaceEyeDetect);
			this.panel_0_6.Name = "panel_0_6";
			this.panel_0_6_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_0_6_line, "panel_0_6_line");
			this.panel_0_6_line.Name = "panel_0_6_line";
			this.lbl_FaceEyeDetect.AutoEllipsis = true;
			this.lbl_FaceEyeDetect.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_FaceEyeDetect, "lbl_FaceEyeDetect");
			this.lbl_FaceEyeDetect.Name = "lbl_FaceEyeDetect";
			componentResourceManager.ApplyResources(this.panel_1_6, "panel_1_6");
			this.panel_1_6.Controls.Add(this.panel_1_6_line);
			this.panel_1_6.Controls.Add(this.lbl_FaceEyeDetectValue);
			this.panel_1_6.Controls.Add(this.pictureBoxFaceEyeDetect);
			this.panel_1_6.Name = "panel_1_6";
			this.panel_1_6_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_1_6_line, "panel_1_6_line");
			this.panel_1_6_line.Name = "panel_1_6_line";
			this.lbl_FaceEyeDetectValue.AutoEllipsis = true;
			this.lbl_FaceEyeDetectValue.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_FaceEyeDetectValue, "lbl_FaceEyeDetectValue");
			this.lbl_FaceEyeDetectValue.Name = "lbl_FaceEyeDetectValue";
			this.lbl_FaceEyeDetectValue.UseMnemonic = false;
			this.lbl_FaceEyeDetectValue.Click += this.FaceEyeDetect_Click;
			componentResourceManager.ApplyResources(this.pictureBoxFaceEyeDetect, "pictureBoxFaceEyeDetect");
			this.pictureBoxFaceEyeDetect.Name = "pictureBoxFaceEyeDetect";
			this.pictureBoxFaceEyeDetect.TabStop = false;
			this.pictureBoxFaceEyeDetect.Click += this.FaceEyeDetect_Click;
			this.pictureBoxFaceEyeDetect.MouseWheel += this.FaceEyeDetect_MouseWheel;
			componentResourceManager.ApplyResources(this.panel_0_7, "panel_0_7");
			this.panel_0_7.Controls.Add(this.panel_0_7_line);
			this.panel_0_7.Controls.Add(this.lbl_FocusLimiterMode);
			this.panel_0_7.Name = "panel_0_7";
			this.panel_0_7_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_0_7_line, "panel_0_7_line");
			this.panel_0_7_line.Name = "panel_0_7_line";
			this.lbl_FocusLimiterMode.AutoEllipsis = true;
			this.lbl_FocusLimiterMode.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_FocusLimiterMode, "lbl_FocusLimiterMode");
			this.lbl_FocusLimiterMode.Name = "lbl_FocusLimiterMode";
			componentResourceManager.ApplyResources(this.panel_1_7, "panel_1_7");
			this.panel_1_7.Controls.Add(this.panel_1_7_line);
			this.panel_1_7.Controls.Add(this.lbl_FocusLimiterModeValue);
			this.panel_1_7.Controls.Add(this.pictureBoxFocusLimiterMode);
			this.panel_1_7.Name = "panel_1_7";
			this.panel_1_7_line.BackColor = Color.FromArgb(60, 60, 60);
			componentResourceManager.ApplyResources(this.panel_1_7_line, "panel_1_7_line");
			this.panel_1_7_line.Name = "panel_1_7_line";
			this.lbl_FocusLimiterModeValue.AutoEllipsis = true;
			this.lbl_FocusLimiterModeValue.ForeColor = Color.FromArgb(240, 240, 240);
			componentResourceManager.ApplyResources(this.lbl_FocusLimiterModeValue, "lbl_FocusLimiterModeValue");
			this.lbl_FocusLimiterModeValue.Name = "lbl_FocusLimiterModeValue";
			this.lbl_FocusLimiterModeValue.UseMnemonic = false;
			this.lbl_FocusLimiterModeValue.Click += this.FocusLimiterMode_Click;
			componentResourceManager.ApplyResources(this.pictureBoxFocusLimiterMode, "pictureBoxFocusLimiterMode");
			this.pictureBoxFocusLimiterMode.Name = "pictureBoxFocusLimiterMode";
			this.pictureBoxFocusLimiterMode.TabStop = false;
			this.pictureBoxFocusLimiterMode.Click += this.FocusLimiterMode_Click;
			this.pictureBoxFocusLimiterMode.MouseWheel += this.FocusLimiterMode_MouseWheel;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.DimGray;
			base.Controls.Add(this.design_LayoutTable);
			base.Name = "UiFocusSetting";
			base.Tag = "UiFocusSettingTitle";
			this.design_LayoutTable.ResumeLayout(false);
			this.design_LayoutTable.PerformLayout();
			this.panel_0_0.ResumeLayout(false);
			this.panel_0_1.ResumeLayout(false);
			this.panel_1_1.ResumeLayout(false);
			this.panel_1_1.PerformLayout();
			((ISupportInitialize)this.trackBarFocusSize).EndInit();
			this.panel_0_2.ResumeLayout(false);
			this.panel_1_2.ResumeLayout(false);
			((ISupportInitialize)this.pictureBoxFocusMode).EndInit();
			this.panel_0_3.ResumeLayout(false);
			this.panel_1_3.ResumeLayout(false);
			((ISupportInitialize)this.pictureBoxAFMode).EndInit();
			this.panel_0_4.ResumeLayout(false);
			this.panel_1_4.ResumeLayout(false);
			((ISupportInitialize)this.pictureBoxFocusPoints).EndInit();
			this.panel_0_5.ResumeLayout(false);
			this.panel_1_5.ResumeLayout(false);
			((ISupportInitialize)this.pictureBoxFaceDetect).EndInit();
			this.panel_0_6.ResumeLayout(false);
			this.panel_1_6.ResumeLayout(false);
			((ISupportInitialize)this.pictureBoxFaceEyeDetect).EndInit();
			this.panel_0_7.ResumeLayout(false);
			this.panel_1_7.ResumeLayout(false);
			((ISupportInitialize)this.pictureBoxFocusLimiterMode).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Each menu is made only if its field is null, so repeated calls keep existing menus and
		/// their handlers. Opening refills the items every time, and MouseWheel is wired to the
		/// strip's own MouseWheelEx. Each menu is set as ContextMenuStrip on both the value label
		/// and the picture box of its row, so a right click on either opens it.
		/// </summary>
		private void initializeContextMenuStripEx()
		{
			if (this.contextMenuFocusMode == null)
			{
				this.contextMenuFocusMode = new ContextMenuStripEx();
				this.contextMenuFocusMode.Name = "contextMenuFocusMode";
				this.contextMenuFocusMode.Opening += this.contextMenuFocusMode_Opening;
				this.contextMenuFocusMode.MouseWheel += this.contextMenuFocusMode.MouseWheelEx;
				this.lbl_FocusModeValue.ContextMenuStrip = this.contextMenuFocusMode;
				this.pictureBoxFocusMode.ContextMenuStrip = this.contextMenuFocusMode;
			}
			if (this.contextMenuAFMode == null)
			{
				this.contextMenuAFMode = new ContextMenuStripEx();
				this.contextMenuAFMode.Name = "contextMenuAFMode";
				this.contextMenuAFMode.Opening += this.contextMenuAFMode_Opening;
				this.contextMenuAFMode.MouseWheel += this.contextMenuAFMode.MouseWheelEx;
				this.lbl_AFModeValue.ContextMenuStrip = this.contextMenuAFMode;
				this.pictureBoxAFMode.ContextMenuStrip = this.contextMenuAFMode;
			}
			if (this.contextMenuFocusPoints == null)
			{
				this.contextMenuFocusPoints = new ContextMenuStripEx();
				this.contextMenuFocusPoints.Name = "contextMenuFocusPoints";
				this.contextMenuFocusPoints.Opening += this.contextMenuFocusPoints_Opening;
				this.contextMenuFocusPoints.MouseWheel += this.contextMenuFocusPoints.MouseWheelEx;
				this.lbl_FocusPointsValue.ContextMenuStrip = this.contextMenuFocusPoints;
				this.pictureBoxFocusPoints.ContextMenuStrip = this.contextMenuFocusPoints;
			}
			if (this.contextMenuFaceDetect == null)
			{
				this.contextMenuFaceDetect = new ContextMenuStripEx();
				this.contextMenuFaceDetect.Name = "contextMenuFaceDetect";
				this.contextMenuFaceDetect.Opening += this.contextMenuFaceDetect_Opening;
				this.contextMenuFaceDetect.MouseWheel += this.contextMenuFaceDetect.MouseWheelEx;
				this.lbl_FaceDetectValue.ContextMenuStrip = this.contextMenuFaceDetect;
				this.pictureBoxFaceDetect.ContextMenuStrip = this.contextMenuFaceDetect;
			}
			if (this.contextMenuFaceEyeDetect == null)
			{
				this.contextMenuFaceEyeDetect = new ContextMenuStripEx();
				this.contextMenuFaceEyeDetect.Name = "contextMenuFaceEyeDetect";
				this.contextMenuFaceEyeDetect.Opening += this.contextMenuFaceEyeDetect_Opening;
				this.contextMenuFaceEyeDetect.MouseWheel += this.contextMenuFaceEyeDetect.MouseWheelEx;
				this.lbl_FaceEyeDetectValue.ContextMenuStrip = this.contextMenuFaceEyeDetect;
				this.pictureBoxFaceEyeDetect.ContextMenuStrip = this.contextMenuFaceEyeDetect;
			}
			if (this.contextMenuFocusLimiter == null)
			{
				this.contextMenuFocusLimiter = new ContextMenuStripEx();
				this.contextMenuFocusLimiter.Name = "contextMenuFocusLimiter";
				this.contextMenuFocusLimiter.Opening += this.contextMenuFocusLimiterMode_Opening;
				this.contextMenuFocusLimiter.MouseWheel += this.contextMenuFocusLimiter.MouseWheelEx;
				this.lbl_FocusLimiterModeValue.ContextMenuStrip = this.contextMenuFocusLimiter;
				this.pictureBoxFocusLimiterMode.ContextMenuStrip = this.contextMenuFocusLimiter;
			}
		}

		/// <summary>
		/// Fills a menu with the values, the current one checked; picking one sends it to the
		/// camera through work on a background worker.
		/// </summary>
		private void fillMenu(ContextMenuStripEx menu, CancelEventArgs e, int[] values, int current, Func<int, string> text, DoWorkEventHandler work)
		{
			// The items are rebuilt on every opening so they match the values the control allows
			// at that moment.
			menu.Items.Clear();
			foreach (int value in values)
			{
				ToolStripMenuItem item = new ToolStripMenuItem(text(value));
				item.Checked = value == current;
				// picked holds this item's value for the lambda, so each item's Click sends its
				// own value.
				int picked = value;
				item.Click += (s, a) => this.sendValue(work, picked);
				menu.Items.Add(item);
			}
			// With no values the opening is cancelled, so an empty menu is not shown.
			e.Cancel = menu.Items.Count == 0;
		}

		/// <summary>
		/// Takes the list from allowedValues and the item text from valueText for the same prop.
		/// </summary>
		private void fillMenu(ContextMenuStripEx menu, CancelEventArgs e, string prop, int current, DoWorkEventHandler work)
		{
			this.fillMenu(menu, e, this.allowedValues(prop), current, value => this.valueText(prop, value), work);
		}

		private unsafe void contextMenuFocusMode_Opening(object sender, CancelEventArgs e)
		{
			this.fillMenu(this.contextMenuFocusMode, e, BodyProp.FocusMode, Module1.FocusModeGet(this.FFTCtrl), this.backgroundFocusMode);
		}

		private unsafe void contextMenuAFMode_Opening(object sender, CancelEventArgs e)
		{
			this.fillMenu(this.contextMenuAFMode, e, BodyProp.AFMode, Module1.AFModeGet(this.FFTCtrl), this.backgroundAFMode);
		}

		private unsafe void contextMenuFocusPoints_Opening(object sender, CancelEventArgs e)
		{
			this.fillMenu(this.contextMenuFocusPoints, e, BodyProp.FocusPoints, Module1.ControlGet(this.FFTCtrl, BodyProp.FocusPoints), this.backgroundFocusPoints);
		}

		private unsafe void contextMenuFaceDetect_Opening(object sender, CancelEventArgs e)
		{
			this.fillMenu(this.contextMenuFaceDetect, e, BodyProp.FaceDetection, Module1.ControlGet(this.FFTCtrl, BodyProp.FaceDetection), this.backgroundFaceDetect);
		}

		private void contextMenuFaceEyeDetect_Opening(object sender, CancelEventArgs e)
		{
			// The face/eye menu works on packed values. Its list, current value and text come from
			// faceEyeValues, getFaceEyeDetect and faceEyeText, and backgroundFaceEyeDetect unpacks
			// a picked value.
			this.fillMenu(this.contextMenuFaceEyeDetect, e, this.faceEyeValues(), this.getFaceEyeDetect(), this.faceEyeText, this.backgroundFaceEyeDetect);
		}

		private unsafe void contextMenuFocusLimiterMode_Opening(object sender, CancelEventArgs e)
		{
			this.fillMenu(this.contextMenuFocusLimiter, e, BodyProp.FocusLimiter, Module1.ControlGet(this.FFTCtrl, BodyProp.FocusLimiter), this.backgroundFocusLimiterMode);
		}

		/// <summary>
		/// Each send uses a new worker with only DoWork attached. BackgroundWorker catches
		/// exceptions from work and reports them only to RunWorkerCompleted, which has no handler
		/// here. The panel changes only when updateControls next runs, as it does through
		/// ctrlEvent.
		/// </summary>
		private void sendValue(DoWorkEventHandler work, int value)
		{
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += work;
			backgroundWorker.RunWorkerAsync(value);
		}

		/// <summary>
		/// A wheel notch on an enabled row sends the next value (down) or the previous one (up) of
		/// the list, stopping at its ends.
		/// </summary>
		private unsafe void stepValue(object sender, MouseEventArgs e, int[] values, int current, DoWorkEventHandler work)
		{
			HandledMouseEventArgs handledMouseEventArgs = e as HandledMouseEventArgs;
			if (handledMouseEventArgs != null)
			{
				handledMouseEventArgs.Handled = true;
			}
			int delta = e.Delta;
			bool up = false;
			// The direction comes from the sign of delta, and a zero delta counts as down. A zero
			// delta is then skipped below, as is a disabled sender.
			this.calculationMouseWheelAction(&delta, &up);
			if (delta == 0 || !((Control)sender).Enabled)
			{
				return;
			}
			// When current is not in the list, up picks the last value and down the first.
			// Example: with values [1, 2, 5] and current 2, down sends 5 and up sends 1. With
			// current 5 and down, the next index is 3, outside the list, so nothing is sent.
			int index = Array.IndexOf<int>(values, current);
			int next = index < 0 ? (up ? values.Length - 1 : 0) : (up ? index - 1 : index + 1);
			if (next >= 0 && next < values.Length)
			{
				this.sendValue(work, values[next]);
			}
		}

		/// <summary>
		/// A positive delta means up and is left as it is. Zero or a negative delta means down and
		/// is made non-negative, so -120 becomes 120. One call steps one value, whatever the size
		/// of delta.
		/// </summary>
		private unsafe void calculationMouseWheelAction(int* val, bool* direction)
		{
			if (*val > 0)
			{
				*direction = true;
				return;
			}
			*direction = false;
			*val = -*val;
		}

		/// <summary>
		/// A DoWork handler run on a worker thread. The boxed int argument is cast back and sent as
		/// unsigned, and the AF mode, focus points, face detection and focus limiter handlers below
		/// work the same way.
		/// </summary>
		private unsafe void backgroundFocusMode(object sender, DoWorkEventArgs e)
		{
			int value = (int)e.Argument;
			Module1.FocusModeSet(this.FFTCtrl, (uint)value);
		}

		/// <summary>
		/// Opens the row's menu at the cursor, rebuilding it first if close_childWindow has cleared
		/// it. Focus then moves to the picture box, the control whose MouseWheel handler steps the
		/// value.
		/// </summary>
		private void FocusMode_Click(object sender, EventArgs e)
		{
			if (this.contextMenuFocusMode == null)
			{
				this.initializeContextMenuStripEx();
			}
			Point position = Cursor.Position;
			this.contextMenuFocusMode.Show(position);
			this.pictureBoxFocusMode.Focus();
		}

		/// <summary>
		/// The wheel handler is wired only on the picture box, and stepValue ignores the wheel
		/// while that box is disabled.
		/// </summary>
		private unsafe void FocusMode_MouseWheel(object sender, MouseEventArgs e)
		{
			this.stepValue(sender, e, this.allowedValues(BodyProp.FocusMode), Module1.FocusModeGet(this.FFTCtrl), this.backgroundFocusMode);
		}

		private unsafe void backgroundAFMode(object sender, DoWorkEventArgs e)
		{
			int value = (int)e.Argument;
			Module1.AFModeSet(this.FFTCtrl, (uint)value);
		}

		private void AFMode_Click(object sender, EventArgs e)
		{
			if (this.contextMenuAFMode == null)
			{
				this.initializeContextMenuStripEx();
			}
			Point position = Cursor.Position;
			this.contextMenuAFMode.Show(position);
			this.pictureBoxAFMode.Focus();
		}

		private unsafe void AFMode_MouseWheel(object sender, MouseEventArgs e)
		{
			this.stepValue(sender, e, this.allowedValues(BodyProp.AFMode), Module1.AFModeGet(this.FFTCtrl), this.backgroundAFMode);
		}

		private unsafe void backgroundFocusPoints(object sender, DoWorkEventArgs e)
		{
			int value = (int)e.Argument;
			Module1.FocusPointsSet(this.FFTCtrl, (uint)value);
		}

		private void FocusPoints_Click(object sender, EventArgs e)
		{
			if (this.contextMenuFocusPoints == null)
			{
				this.initializeContextMenuStripEx();
			}
			Point position = Cursor.Position;
			this.contextMenuFocusPoints.Show(position);
			this.pictureBoxFocusPoints.Focus();
		}

		private unsafe void FocusPoints_MouseWheel(object sender, MouseEventArgs e)
		{
			this.stepValue(sender, e, this.allowedValues(BodyProp.FocusPoints), Module1.ControlGet(this.FFTCtrl, BodyProp.FocusPoints), this.backgroundFocusPoints);
		}

		private unsafe void backgroundFaceDetect(object sender, DoWorkEventArgs e)
		{
			int value = (int)e.Argument;
			Module1.FaceDetectionSet(this.FFTCtrl, (uint)value);
		}

		private void FaceDetect_Click(object sender, EventArgs e)
		{
			if (this.contextMenuFaceDetect == null)
			{
				this.initializeContextMenuStripEx();
			}
			Point position = Cursor.Position;
			this.contextMenuFaceDetect.Show(position);
			this.pictureBoxFaceDetect.Focus();
		}

		private unsafe void FaceDetect_MouseWheel(object sender, MouseEventArgs e)
		{
			this.stepValue(sender, e, this.allowedValues(BodyProp.FaceDetection), Module1.ControlGet(this.FFTCtrl, BodyProp.FaceDetection), this.backgroundFaceDetect);
		}

		/// <summary>
		/// Unpacks two 4-bit fields. Bits 4 to 7 go to FaceDetectionSet, the same call the face detect row uses,
		/// and bits 0 to 3 go to EyeDetectionSet. Higher bits are dropped. For example, 0x21 (33) sends 2 to
		/// FaceDetectionSet and 1 to EyeDetectionSet.
		/// </summary>
		private unsafe void backgroundFaceEyeDetect(object sender, DoWorkEventArgs e)
		{
			int value = (int)e.Argument;
			// Face is sent before eye. For the face-off entry of the packed list, the eye value
			// sent is FaceDetectionOff (1).
			Module1.FaceDetectionSet(this.FFTCtrl, (uint)(value >> 4 & 15));
			Module1.EyeDetectionSet(this.FFTCtrl, (uint)(value & 15));
		}

		private void FaceEyeDetect_Click(object sender, EventArgs e)
		{
			if (this.contextMenuFaceEyeDetect == null)
			{
				this.initializeContextMenuStripEx();
			}
			Point position = Cursor.Position;
			this.contextMenuFaceEyeDetect.Show(position);
			this.pictureBoxFaceEyeDetect.Focus();
		}

		/// <summary>
		/// Steps through the packed pairs, so one notch can change face detection, eye detection or
		/// both. Example: with [17, 32, 35] and current 17, down sends 32, which turns face
		/// detection on with eye 0.
		/// </summary>
		private void FaceEyeDetect_MouseWheel(object sender, MouseEventArgs e)
		{
			this.stepValue(sender, e, this.faceEyeValues(), this.getFaceEyeDetect(), this.backgroundFaceEyeDetect);
		}

		private unsafe void backgroundFocusLimiterMode(object sender, DoWorkEventArgs e)
		{
			int value = (int)e.Argument;
			Module1.FocusLimiterSet(this.FFTCtrl, (uint)value);
		}

		private void FocusLimiterMode_Click(object sender, EventArgs e)
		{
			if (this.contextMenuFocusLimiter == null)
			{
				this.initializeContextMenuStripEx();
			}
			Point position = Cursor.Position;
			this.contextMenuFocusLimiter.Show(position);
			this.pictureBoxFocusLimiterMode.Focus();
		}

		private unsafe void FocusLimiterMode_MouseWheel(object sender, MouseEventArgs e)
		{
			this.stepValue(sender, e, this.allowedValues(BodyProp.FocusLimiter), Module1.ControlGet(this.FFTCtrl, BodyProp.FocusLimiter), this.backgroundFocusLimiterMode);
		}

		/// <summary>
		/// Raw native pointer. It is released through Module1.DeleteControl in releaseResources, so it must
		/// not be used after Dispose.
		/// </summary>
		public unsafe FFTCtrlFocusSetting* FFTCtrl;

		/// <summary>
		/// False until the first updateControls, which sets it before it runs ui_initialize.
		/// </summary>
		private bool init;

		/// <summary>Face detection off, as the body and the face/eye value have it.</summary>
		private const int FaceDetectionOff = 1;

		/// <summary>
		/// Holds the delegate behind the native function pointer for the panel's lifetime.
		/// </summary>
		private CtrlCallBackDelegate ctrlCallBack;

		/// <summary>
		/// Created on the first valueText call and reused for every label and menu text.
		/// </summary>
		private ComponentResourceManager valueNames;

		/// <summary>
		/// Marshalled with the Cdecl convention for the pointer passed to SetControlHandler.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private unsafe delegate int CtrlCallBackDelegate(int eventType, void* userParam, int lParam1, void* lParam2);

		/// <summary>
		/// Obtained from Module1.GlobalCamera in ui_initialize. It is null until then, and the methods that
		/// read it assume initialization has run.
		/// </summary>
		private unsafe CFFCamera* m_FFCamera;

		/// <summary>
		/// The six menus are made lazily and set to null by close_childWindow; a null field means
		/// the menu is built again on next use.
		/// </summary>
		private ContextMenuStripEx contextMenuFocusMode;

		private ContextMenuStripEx contextMenuAFMode;

		private ContextMenuStripEx contextMenuFocusPoints;

		private ContextMenuStripEx contextMenuFaceDetect;

		private ContextMenuStripEx contextMenuFaceEyeDetect;

		private ContextMenuStripEx contextMenuFocusLimiter;

		private TableLayoutPanel design_LayoutTable;

		private Panel panel_0_0;

		/// <summary>
		/// Its CheckedChanged event runs check_Changed, which is also raised when code sets
		/// Checked.
		/// </summary>
		private CheckBox ui_FocusArea;

		private Panel panel_1_0;

		private Panel panel_0_1;

		private Label lbl_FocusSize;

		private Panel panel_1_1;

		private Label lbl_focusSize_S;

		/// <summary>
		/// Positions 1 to 5, mapped to and from native sizes by FocusAreaSizeFromPosition and
		/// FocusTrackBarPosition.
		/// </summary>
		private TrackBar trackBarFocusSize;

		private Label lbl_focusSize_L;

		private Panel panel_0_2;

		private Panel panel_0_2_line;

		private Label lbl_FocusMode;

		private Panel panel_1_2;

		private Panel panel_1_2_line;

		private Label lbl_FocusModeValue;

		private PictureBox pictureBoxFocusMode;

		private Panel panel_0_3;

		private Panel panel_0_3_line;

		private Label lbl_AFMode;

		private Panel panel_1_3;

		private Panel panel_1_3_line;

		private Label lbl_AFModeValue;

		private PictureBox pictureBoxAFMode;

		private Panel panel_0_4;

		private Panel panel_0_4_line;

		private Label lbl_FocusPoints;

		private Panel panel_1_4;

		private Panel panel_1_4_line;

		private Label lbl_FocusPointsValue;

		private PictureBox pictureBoxFocusPoints;

		/// <summary>
		/// Panels 0_5/1_5 and 0_6/1_6 share the table, and ui_enable shows one pair at a time.
		/// </summary>
		private Panel panel_0_5;

		private Panel panel_0_5_line;

		private Label lbl_FaceDetect;

		private Panel panel_1_5;

		private Panel panel_1_5_line;

		private Label lbl_FaceDetectValue;

		private PictureBox pictureBoxFaceDetect;

		private Panel panel_0_6;

		private Panel panel_0_6_line;

		private Label lbl_FaceEyeDetect;

		private Panel panel_1_6;

		private Panel panel_1_6_line;

		private Label lbl_FaceEyeDetectValue;

		private PictureBox pictureBoxFaceEyeDetect;

		private Panel panel_0_7;

		private Panel panel_0_7_line;

		private Label lbl_FocusLimiterMode;

		private Panel panel_1_7;

		private Panel panel_1_7_line;

		private Label lbl_FocusLimiterModeValue;

		private PictureBox pictureBoxFocusLimiterMode;

		/// <summary>
		/// Disposed in releaseResources when non-null.
		/// </summary>
		private Container components;
	}
}
