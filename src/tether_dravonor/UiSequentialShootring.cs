/*
 * Shows and edits a camera control's sequential shooting (exposure bracket, focus bracket and
 * time-lapse) on a panel. updateControls makes the native control and its time-lapse part on first
 * use, registers FFTCtrlEvent as its handler and starts a 250 ms timer, then refreshControls
 * copies the control's values into the panel's controls. Native events only post refreshControls
 * to the panel's thread, while the timer follows live view, the shutter button and a running
 * time-lapse, which have no event. Every write to the panel's controls from the control's state
 * runs with tetherENV.m_eventflag set, so their change events write nothing back.
 * FFTCtrl_SequentialShooting_destructor stops the timer and removes the handler before it deletes
 * the control.
 */
namespace tether_dravonor
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class UiSequentialShootring
    {
        /// <summary>The texts of the bracket orders (mode 0, 1, 2) and steps (speed type 0, 1, 2).</summary>
        private static readonly string[] OrderTexts = { "0 / - / +", "- / 0 / +", "+ / 0 / -" };
        /// <summary>
        /// The index of each text is the value the control takes for order or step; the menus, the
        /// wheel and the background workers convert both ways by index and Array.IndexOf, so the
        /// texts must stay distinct and in this order.
        /// </summary>
        private static readonly string[] StepTexts = { "1/3 EV", "2/3 EV", "1 EV" };

        /// <summary>Set while the panel itself sets its controls, so that their events change nothing.</summary>
        private struct TetherEnv
        {
            internal bool m_eventflag;
        }

        /// <summary>
        /// A struct held in a field: tetherENV.m_eventflag changes this field in place, while a
        /// copy of the struct would carry its own flag.
        /// </summary>
        private TetherEnv tetherENV;

        /// <summary>
        /// The native handler's signature; the user parameter is always null, as registered in
        /// updateControls.
        /// </summary>
        unsafe private delegate int CtrlEventDelegate(int eventType, void* userParam, int lParam1, void* lParam2);

        /// <summary>
        /// Held in a field so the delegate is not collected while native code still holds the
        /// function pointer made from it.
        /// </summary>
        private CtrlEventDelegate m_CtrlDelegate;
        private Timer m_StateTimer;
        /// <summary>
        /// Last seen live view and full-press states; the timer enables the controls again only
        /// when one of them changes.
        /// </summary>
        private bool m_LiveViewActive;
        private bool m_FullPress;
        private bool m_TimeLapseRunning;
        /// <summary>
        /// When the timer first saw the time-lapse running, so the countdown can lag the camera by
        /// up to one tick.
        /// </summary>
        private DateTime m_TimeLapseStart;

        /// <summary>
        /// Makes the panel's control on first use, then shows its values as the panel is expanded.
        /// </summary>
        unsafe public void updateControls()
        {
            // Null on first use and again after the destructor, which then makes a new control;
            // the time-lapse part is always taken from the control just made.
            if (FFTCtrl == null)
            {
                m_FFCamera = Callback.CFFCamera_GetCamera();
                FFTCtrl = Module1.NewSequentialShooting();
                FFTCtrl_tl = Module1.SequentialTimelapse(FFTCtrl);
            }

            // The menus, the shot count items, the handler and the timer are set up once for the
            // panel.
            if (!init)
            {
                initializeContextMenuStripEx();

                int min, max;
                // The shot count list holds every count in the range, both ends included: a range
                // of 1 to 3 gives the items 1, 2, 3.
                Module1.TimelapseShotCountRange(FFTCtrl_tl, &min, &max);
                tl_ShotsCnt.Items.Clear();
                for (int i = min; i <= max; i++)
                    tl_ShotsCnt.Items.Add(i.ToString());

                m_CtrlDelegate = new CtrlEventDelegate(FFTCtrlEvent);
                Module1.SetControlHandler((FFTBase*)FFTCtrl, (void*)Marshal.GetFunctionPointerForDelegate(m_CtrlDelegate), null);

                // The timer joins the panel's container so it is disposed with it; the container
                // is made here if there is none yet.
                if (components == null)
                    components = new Container();
                m_StateTimer = new Timer(components);
                m_StateTimer.Interval = 250;
                m_StateTimer.Tick += new EventHandler(stateTimer_Tick);
                m_StateTimer.Start();

                init = true;
            }

            refreshControls();
        }

        /// <summary>
        /// Shows the control's values; their controls' events are held back meanwhile.
        /// </summary>
        unsafe private void refreshControls()
        {
            if (FFTCtrl == null)
                return;

            // The flag is saved and restored rather than cleared, so a caller that had already set
            // it keeps it set after this returns.
            bool eventflag = tetherENV.m_eventflag;
            tetherENV.m_eventflag = true;

            eb_Check.Checked = FFTCtrl_SequentialShooting_bGetExpBktMode(FFTCtrl);
            fb_Check.Checked = Module1.IsFocusBracketMode(FFTCtrl);
            fb_epBtn1.Checked = FFTCtrl_SequentialShooting_bGetFocusBktMode_Start(FFTCtrl);
            fb_epBtn2.Checked = FFTCtrl_SequentialShooting_bGetFocusBktMode_Inf(FFTCtrl);
            fb_epSld1.Value = Module1.FocusBracketPosition(FFTCtrl, FocusBKT_End_Position.FOCUSBKT_END_START);
            fb_epSld2.Value = Module1.FocusBracketPosition(FFTCtrl, FocusBKT_End_Position.FOCUSBKT_END_INF);
            fb_ShotsCnt.Text = FFTCtrl_SequentialShooting_u32GetShootNo(FFTCtrl).ToString();
            tl_Stat = FFTCtrl_SequentialShooting_bGetTimeLapseMode(FFTCtrl);
            tl_Radio.Checked = tl_Stat;

            UpdateOrder();
            UpdateStep();
            UpdateShotsCnt();
            UpdateTimeLapse_TimeValue();
            // Set after UpdateTimeLapse_TimeValue, still under the flag, so the shots text does
            // not write back.
            tl_ShotsCnt.Text = Module1.TimelapseGetShotCount(FFTCtrl_tl).ToString();

            // Restored before the cached states are read, since enabling changes no values.
            tetherENV.m_eventflag = eventflag;

            // Cached here too, so the next tick compares against what was just used to enable the
            // controls.
            m_LiveViewActive = FFCamera_bIsLiveViewActive(m_FFCamera) != 0;
            m_FullPress = FFCamera_bIsFullPressShutter(m_FFCamera) != 0;
            enableControls();
        }

        /// <summary>Enables what the state allows; a time-lapse being shot keeps its settings.</summary>
        private void enableControls()
        {
            // ui_enable runs first so that it cannot enable again the time-lapse settings that a
            // running time-lapse must keep.
            ui_enable();
            if (m_TimeLapseRunning)
                enableTimelapse(false);
        }

        /// <summary>
        /// The control's handler (background threads): a change, or a shot of a bracket series
        /// (event 3), is shown on the panel's thread.
        /// </summary>
        unsafe private int FFTCtrlEvent(int eventType, void* userParam, int lParam1, void* lParam2)
        {
            // BeginInvoke posts without waiting, so the native thread is not held; once the handle
            // is gone or the panel is disposed, the event is dropped. Every event returns 0.
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new voidDelegate(refreshControls));
            return 0;
        }

        /// <summary>
        /// Follows what has no event: the live view and the shutter button (the panel is enabled
        /// anew), and the time-lapse being shot (its countdown).
        /// </summary>
        unsafe private void stateTimer_Tick(object sender, EventArgs e)
        {
            if (FFTCtrl == null)
                return;

            bool liveView = FFCamera_bIsLiveViewActive(m_FFCamera) != 0;
            bool fullPress = FFCamera_bIsFullPressShutter(m_FFCamera) != 0;
            // Enabling only on a change keeps the panel from being enabled anew every 250 ms.
            if (liveView != m_LiveViewActive || fullPress != m_FullPress)
            {
                m_LiveViewActive = liveView;
                m_FullPress = fullPress;
                enableControls();
            }

            // Running needs both time-lapse mode on this control and the shared control camera
            // reporting a time-lapse being shot (1).
            bool running = FFTCtrl_SequentialShooting_bGetTimeLapseMode(FFTCtrl) && Module1.IsShootingTimelapse(Module1.SharedCtrlCamera()) == 1;
            if (running && !m_TimeLapseRunning)
            {
                m_TimeLapseRunning = true;
                m_TimeLapseStart = DateTime.Now;
                updateTimelapse_StartShoot();
            }
            else if (!running && m_TimeLapseRunning)
            {
                // The end is told by its cause: a camera no longer connected ends in the terminate
                // message, a time-lapse mode still on means the series finished, and a mode turned
                // off only clears the message.
                m_TimeLapseRunning = false;
                if (Module1.IsCameraConnected(m_FFCamera) != 1)
                    updateTimelapse_Terminate();
                else if (FFTCtrl_SequentialShooting_bGetTimeLapseMode(FFTCtrl))
                    updateTimelapse_FinishShoot();
                else
                    clearMessage();
            }

            if (m_TimeLapseRunning)
            {
                // The interval in seconds is at least 1, so the divisions below never divide by
                // zero. With 0 h 1 min 30 s (90 s) and 200 s elapsed, the shot is min(count, 200 /
                // 90 + 1) = min(count, 3) and the next shot is in 90 - 200 % 90 = 70 s, shown as
                // 00:01:10.
                int interval = Math.Max(1, Module1.TimelapseGetHours(FFTCtrl_tl) * 3600 + Module1.TimelapseGetMinutes(FFTCtrl_tl) * 60 + Module1.TimelapseGetSeconds(FFTCtrl_tl));
                int count = Module1.TimelapseGetShotCount(FFTCtrl_tl);
                int elapsed = (int)(DateTime.Now - m_TimeLapseStart).TotalSeconds;
                int shots = Math.Min(count, elapsed / interval + 1);
                tl_labelCountDownTime.Text = "Next shot in " + TimeSpan.FromSeconds(interval - elapsed % interval).ToString();
                tl_labelCountDownNumber.Text = shots + " / " + count;
            }
        }

        /// <summary>
        /// Maps a control to its ID; any other sender gives 0.
        /// </summary>
        private int getMyID(object sender)
        {
            if (sender == eb_Check) return ID_eb_Check;
            if (sender == fb_Check) return ID_fb_Check;
            if (sender == fb_epBtn1) return ID_fb_epBtn1;
            if (sender == fb_epBtn2) return ID_fb_epBtn2;
            if (sender == fb_epSld1) return ID_fb_epSlider1;
            if (sender == fb_epSld2) return ID_fb_epSlider2;
            if (sender == fb_ShotsCnt) return ID_fb_ShotsCnt;
            if (sender == tl_Radio) return ID_tl_Radio;
            if (sender == tl_Hour) return ID_tl_Hour;
            if (sender == tl_Min) return ID_tl_Min;
            if (sender == tl_Sec) return ID_tl_Sec;
            if (sender == tl_ShotsCnt) return ID_tl_ShotsCnt;
            return 0;
        }

        /// <summary>std::string::find(ptr, off, count): where the count characters at ptr are, or npos.</summary>
        unsafe private uint stringFind(std.basic_string_char* str, sbyte* ptr, uint off, uint count)
        {
            return Module1.FindStringChars(str, ptr, off, count);
        }

        #region camera

        /// <summary>
        /// Live view counts as active only with a camera and the global live view control both
        /// present and that control reporting 1; the camera is only checked for null.
        /// </summary>
        unsafe private int FFCamera_bIsLiveViewActive(CFFCamera* camera)
        {
            FFTCtrlLiveview* liveView = Module1.g_pFFTCtrlLiveview;
            return camera != null && liveView != null && Module1.LiveviewRunning(liveView) == 1 ? 1 : 0;
        }

        unsafe private int FFCamera_bIsFullPressShutter(CFFCamera* camera)
        {
            // Only shutter state 2 counts as a full press.
            return camera != null && Module1.ShutterButtonState(camera) == 2 ? 1 : 0;
        }

        #endregion camera

        #region sequential shooting control

        unsafe private bool FFTCtrl_SequentialShooting_bGetExpBktMode(FFTCtrlSequentialShooting* ctrl)
        {
            // The getters read false, or 0, when there is no control.
            return ctrl != null && Module1.IsExposureBracketMode(ctrl);
        }

        unsafe private void FFTCtrl_SequentialShooting_bSetExpBktMode(FFTCtrlSequentialShooting* ctrl, bool isOn)
        {
            Module1.SetExposureBracketMode(ctrl, isOn);
        }

        unsafe private bool FFTCtrl_SequentialShooting_bGetFocusBktMode_Start(FFTCtrlSequentialShooting* ctrl)
        {
            return ctrl != null && Module1.FocusBracketIsMinusEndOn(ctrl);
        }

        unsafe private bool FFTCtrl_SequentialShooting_bGetFocusBktMode_Inf(FFTCtrlSequentialShooting* ctrl)
        {
            return ctrl != null && Module1.FocusBracketIsPlusEndOn(ctrl);
        }

        unsafe private void FFTCtrl_SequentialShooting_bSetFocusBktMode(FFTCtrlSequentialShooting* ctrl, bool isOn, bool bNotify)
        {
            Module1.SetFocusBracketMode(ctrl, isOn, bNotify);
        }

        unsafe private bool FFTCtrl_SequentialShooting_bGetTimeLapseMode(FFTCtrlSequentialShooting* ctrl)
        {
            return ctrl != null && Module1.IsTimelapseMode(ctrl);
        }

        unsafe private void FFTCtrl_SequentialShooting_bSetTimeLapseMode(FFTCtrlSequentialShooting* ctrl, bool isOn)
        {
            Module1.SetTimelapseMode(ctrl, isOn);
        }

        /// <summary>
        /// Sets an end of the focus bracket at the lens position (on) or turns it off; the panel then
        /// shows what the control holds (an end that cannot be set, without a focus bracket or on an
        /// older model, stays off).
        /// </summary>
        unsafe private int FFTCtrl_SequentialShooting_focusbktMode(FFTCtrlSequentialShooting* ctrl, FocusBKT_End_Position endPosition, bool isOn)
        {
            int result = 0;
            bool isStart = endPosition == FocusBKT_End_Position.FOCUSBKT_END_START;

            // Turning an end on takes its result from the mark call; turning it off returns 0.
            if (isOn)
                result = isStart ? Module1.FocusBracketMarkMinusEnd(ctrl) : Module1.FocusBracketMarkPlusEnd(ctrl);
            else if (isStart)
                Module1.FocusBracketSetMinusEndOn(ctrl, false);
            else
                Module1.FocusBracketSetPlusEndOn(ctrl, false);

            // Notifying after either branch makes the registered handler refresh the panel, which
            // is how it comes to show what the control holds.
            Module1.NotifyControlChanged((FFTBase*)ctrl);
            return result;
        }

        unsafe private void FFTCtrl_SequentialShooting_focusbktSlider(FFTCtrlSequentialShooting* ctrl, FocusBKT_End_Position endPosition, int position)
        {
            Module1.FocusBracketSlider(ctrl, endPosition, position);
        }

        unsafe private int FFTCtrl_SequentialShooting_u32GetShootNo(FFTCtrlSequentialShooting* ctrl)
        {
            return ctrl != null ? Module1.FocusBracketShotCount(ctrl) : 0;
        }

        /// <summary>
        /// Sets the focus bracket's shots, 1 up to the maximum (a count above it the control keeps
        /// as 0, which reads as the maximum), and returns what it holds.
        /// </summary>
        unsafe private int FFTCtrl_SequentialShooting_u32SetShootNo(FFTCtrlSequentialShooting* ctrl, int shootNo)
        {
            // Without a control the requested count comes back unchanged.
            if (ctrl == null)
                return shootNo;
            // A count of 0 or below is sent as 1.
            int stored = Module1.FocusBracketSetShotCount(ctrl, Math.Max(1, shootNo));
            // What the set call returns is compared with what the control then reports; a mismatch
            // means the count was not kept, and 0 is written.
            if (stored != Module1.FocusBracketShotCount(ctrl))
                Module1.FocusBracketSetShotCount(ctrl, 0);
            return Module1.FocusBracketShotCount(ctrl);
        }

        unsafe private void FFTCtrl_SequentialShooting_destructor(FFTCtrlSequentialShooting* ctrl)
        {
            // The timer stops first, so no tick reaches a control being deleted; the handler is
            // removed before the delete, so no native event calls back into the panel for it.
            if (m_StateTimer != null)
                m_StateTimer.Stop();
            close_childWindow();
            Module1.SetControlHandler((FFTBase*)ctrl, null, null);
            Module1.DeleteSequentialShooting(ctrl);
            // Nulling both pointers makes the guards return early and lets the next updateControls
            // make a new control.
            FFTCtrl = null;
            FFTCtrl_tl = null;
        }

        /// <summary>The shots of the exposure bracket.</summary>
        unsafe private int FFTCtrl_EnableSetShootNo(FFTCtrlSequentialShooting* ctrl)
        {
            return ctrl != null ? Module1.ExposureBracketShotCount(ctrl) : 0;
        }

        /// <summary>Steps the exposure bracket's shots by step, within what its step allows (ExposureBracketShotRange).</summary>
        unsafe private void FFTCtrl_EnableSetShootNo_inc_dec(FFTCtrlSequentialShooting* ctrl, int step)
        {
            // The new count is clamped into the range for the current step: in a range of 3 to 9,
            // a count of 9 stepped by +2 stays 9, and a count of 3 stepped by -1 stays 3.
            int first, last;
            Module1.ExposureBracketShotRange(ctrl, &first, &last);
            Module1.ExposureBracketSetShotCount(ctrl, Math.Max(first, Math.Min(last, Module1.ExposureBracketShotCount(ctrl) + step)));
        }

        #endregion sequential shooting control

        #region time-lapse control

        /// <summary>
        /// The time-lapse setters pass values on unchecked; the combos offer only what the range
        /// calls allow.
        /// </summary>
        unsafe private void TLCtrlp_bSetHour(FFTCtrlTimelapse* ctrl, int value)
        {
            Module1.TimelapseSetHours(ctrl, value);
        }

        unsafe private void TLCtrlp_bSetMin(FFTCtrlTimelapse* ctrl, int value)
        {
            Module1.TimelapseSetMinutes(ctrl, value);
        }

        unsafe private void TLCtrlp_bSetSec(FFTCtrlTimelapse* ctrl, int value)
        {
            Module1.TimelapseSetSeconds(ctrl, value);
        }

        unsafe private void TLCtrlp_bSetShootNo(FFTCtrlTimelapse* ctrl, int value)
        {
            Module1.TimelapseSetShotCount(ctrl, value);
        }

        /// <summary>The time-lapse is on: a full press of the shutter starts it.</summary>
        unsafe private void TLCtrlp_bSetTlFlagOn(FFTCtrlTimelapse* ctrl)
        {
            Module1.TimelapseTurnOn(ctrl);
        }

        /// <summary>The time-lapse is off, and stops if it is being shot.</summary>
        unsafe private void TLCtrlp_bSetTlFlagOff(FFTCtrlTimelapse* ctrl)
        {
            // Turned off first, then stopped, so a series being shot ends as well.
            Module1.TimelapseTurnOff(ctrl);
            Module1.TimelapseStop(ctrl);
        }

        #endregion time-lapse control

        #region values

        unsafe private void UpdateOrder()
        {
            int mode = Module1.ExposureBracketOrder(FFTCtrl);
            // A value outside the texts shows an empty label.
            eb_labelOrderValue.Text = 0 <= mode && mode < OrderTexts.Length ? OrderTexts[mode] : "";
        }

        unsafe private void UpdateStep()
        {
            int speedType = Module1.ExposureBracketStep(FFTCtrl);
            eb_labelStepValue.Text = 0 <= speedType && speedType < StepTexts.Length ? StepTexts[speedType] : "";
        }

        /// <summary>
        /// Fills the hours, minutes and seconds with what the time-lapse allows now, the current
        /// value selected.
        /// </summary>
        unsafe private void UpdateTimeLapse_TimeValue()
        {
            // Also called from refreshControls with the flag already set; restoring the saved
            // value keeps the caller's flag.
            bool eventflag = tetherENV.m_eventflag;
            tetherENV.m_eventflag = true;

            int min, max;
            Module1.TimelapseHourRange(FFTCtrl_tl, &min, &max);
            fillCombo(tl_Hour, min, max, Module1.TimelapseGetHours(FFTCtrl_tl));
            Module1.TimelapseMinuteRange(FFTCtrl_tl, &min, &max);
            fillCombo(tl_Min, min, max, Module1.TimelapseGetMinutes(FFTCtrl_tl));
            Module1.TimelapseSecondRange(FFTCtrl_tl, &min, &max);
            fillCombo(tl_Sec, min, max, Module1.TimelapseGetSeconds(FFTCtrl_tl));

            tetherENV.m_eventflag = eventflag;
        }

        private static void fillCombo(ComboBox combo, int min, int max, int value)
        {
            // BeginUpdate holds back redrawing while the items are rebuilt.
            combo.BeginUpdate();
            combo.Items.Clear();
            for (int i = min; i <= max; i++)
                combo.Items.Add(i.ToString());
            // The value is clamped into the range and made an index from min: with 0 to 23 and a
            // value of 30, index 23 (the item 23) is selected.
            combo.SelectedIndex = Math.Max(min, Math.Min(max, value)) - min;
            combo.EndUpdate();
        }

        unsafe private void backgroundOrder(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker's thread; the text is mapped back to its index, and a text not in
            // the list changes nothing.
            int mode = Array.IndexOf(OrderTexts, (string)e.Argument);
            if (0 <= mode)
                Module1.ExposureBracketSetOrder(FFTCtrl, mode);
        }

        unsafe private void backgroundStep(object sender, DoWorkEventArgs e)
        {
            int speedType = Array.IndexOf(StepTexts, (string)e.Argument);
            if (0 <= speedType)
                Module1.ExposureBracketSetStep(FFTCtrl, speedType);
        }

        /// <summary>The count typed into the time-lapse's shots: digits only, at most the maximum.</summary>
        unsafe private void shotsCntTextChanged(object sender, EventArgs e)
        {
            // Setting the text raises TextChanged again with digits only, so this pass returns and
            // the next one goes on; the caret is moved to the end.
            string digits = Regex.Replace(tl_ShotsCnt.Text, "[^0-9]", "");
            if (digits != tl_ShotsCnt.Text)
            {
                tl_ShotsCnt.Text = digits;
                tl_ShotsCnt.SelectionStart = digits.Length;
                return;
            }

            // An empty text is left as it is while typing; losing focus restores it.
            if (FFTCtrl_tl == null || digits.Length == 0)
                return;

            int min, max;
            Module1.TimelapseShotCountRange(FFTCtrl_tl, &min, &max);
            // Above the maximum the text becomes the maximum, which raises TextChanged again and
            // applies it: with a maximum of 999, typing 1500 applies 999. Below the minimum
            // nothing is applied while typing, as when 1 is typed on the way to 12 with a minimum
            // of 2.
            long val = long.Parse(digits);
            if (max < val)
                tl_ShotsCnt.Text = max.ToString();
            else if (min <= val)
                ctrlEvent(ID_tl_ShotsCnt, (int)val);
        }

        /// <summary>A count left empty or below the minimum shows the time-lapse's count again.</summary>
        unsafe private void shotsCntTextLostFocus(object sender, EventArgs e)
        {
            if (FFTCtrl_tl == null)
                return;

            int min, max;
            Module1.TimelapseShotCountRange(FFTCtrl_tl, &min, &max);
            long val;
            // A text that is not a number, or is below the minimum, shows the control's count
            // again: with a minimum of 2, 1 is replaced.
            if (!long.TryParse(tl_ShotsCnt.Text, out val) || val < min)
                tl_ShotsCnt.Text = Module1.TimelapseGetShotCount(FFTCtrl_tl).ToString();
        }

        #endregion values

        #region menus

        unsafe private void contextMenuOrder_Opening(object sender, CancelEventArgs e)
        {
            // Without a control the menu does not open.
            if (FFTCtrl == null)
            {
                e.Cancel = true;
                return;
            }

            // Rebuilt on each opening, so the check mark follows the current value.
            contextMenuOrder.Items.Clear();
            int mode = Module1.ExposureBracketOrder(FFTCtrl);
            for (int i = 0; i < OrderTexts.Length; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(OrderTexts[i]);
                item.Checked = i == mode;
                item.Click += new EventHandler(contextMenuOrderItem_Click);
                contextMenuOrder.Items.Add(item);
            }
            e.Cancel = false;
        }

        unsafe private void contextMenuStep_Opening(object sender, CancelEventArgs e)
        {
            if (FFTCtrl == null)
            {
                e.Cancel = true;
                return;
            }

            contextMenuStep.Items.Clear();
            int speedType = Module1.ExposureBracketStep(FFTCtrl);
            for (int i = 0; i < StepTexts.Length; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(StepTexts[i]);
                item.Checked = i == speedType;
                item.Click += new EventHandler(contextMenuStepItem_Click);
                contextMenuStep.Items.Add(item);
            }
            e.Cancel = false;
        }

        /// <summary>The counts that the step allows; each item's Tag is its distance from the current count.</summary>
        unsafe private void contextMenuShotsCnt_Opening(object sender, CancelEventArgs e)
        {
            if (FFTCtrl == null)
            {
                e.Cancel = true;
                return;
            }

            contextMenuShotsCnt.Items.Clear();
            int first, last;
            Module1.ExposureBracketShotRange(FFTCtrl, &first, &last);
            int count = Module1.ExposureBracketShotCount(FFTCtrl);
            // With a count of 5, the item 7 gets Tag 2 and the item 3 gets Tag -2.
            for (int i = first; i <= last; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(i.ToString());
                item.Tag = i - count;
                item.Checked = i == count;
                item.Click += new EventHandler(contextMenuShotsCntItem_Click);
                contextMenuShotsCnt.Items.Add(item);
            }
            e.Cancel = false;
        }

        /// <summary>How many items a wheel turn moves: up towards the first item (negative), down towards the last.</summary>
        unsafe private int wheelSteps(MouseEventArgs e)
        {
            // calculationMouseWheelAction sets val and the direction from the delta; each scroll
            // delta in val is one step, and a nonzero val below it still gives 1, so a delta of
            // two notches gives 2.
            int val = e.Delta;
            bool up;
            calculationMouseWheelAction(&val, &up);
            int steps = Math.Max(1, val / SystemInformation.MouseWheelScrollDelta);
            // Marking the event handled keeps it from going further up to the parent.
            HandledMouseEventArgs handled = e as HandledMouseEventArgs;
            if (handled != null)
                handled.Handled = true;
            return val == 0 ? 0 : (up ? -steps : steps);
        }

        unsafe private void Order_MouseWheel(object sender, MouseEventArgs e)
        {
            int steps = wheelSteps(e);
            if (FFTCtrl == null || steps == 0)
                return;

            // The order is clamped to the texts, so 2 stepped by +1 stays 2; unlike the step, the
            // worker still runs when the order is unchanged.
            int mode = Math.Max(0, Math.Min(OrderTexts.Length - 1, Module1.ExposureBracketOrder(FFTCtrl) + steps));
            BackgroundWorker backgroundOrderProc = new BackgroundWorker();
            backgroundOrderProc.DoWork += new DoWorkEventHandler(backgroundOrder);
            backgroundOrderProc.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundOrderCompleted);
            // The text goes as the worker's argument and is mapped back to an order in
            // backgroundOrder, so the camera call runs off the panel's thread.
            backgroundOrderProc.RunWorkerAsync(OrderTexts[mode]);
        }

        unsafe private void Step_MouseWheel(object sender, MouseEventArgs e)
        {
            int steps = wheelSteps(e);
            if (FFTCtrl == null || steps == 0)
                return;

            int speedType = Math.Max(0, Math.Min(StepTexts.Length - 1, Module1.ExposureBracketStep(FFTCtrl) + steps));
            // A step left unchanged by the clamp starts no worker.
            if (speedType == Module1.ExposureBracketStep(FFTCtrl))
                return;
            BackgroundWorker backgroundStepProc = new BackgroundWorker();
            backgroundStepProc.DoWork += new DoWorkEventHandler(backgroundStep);
            backgroundStepProc.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundStepCompleted);
            backgroundStepProc.RunWorkerAsync(StepTexts[speedType]);
        }

        unsafe private void ShotsCnt_MouseWheel(object sender, MouseEventArgs e)
        {
            int steps = wheelSteps(e);
            if (FFTCtrl == null || steps == 0)
                return;

            BackgroundWorker backgroundShotsCntProc = new BackgroundWorker();
            backgroundShotsCntProc.DoWork += new DoWorkEventHandler(backgroundShotsCnt);
            backgroundShotsCntProc.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundShotsCntCompleted);
            // The signed step count goes to the worker as it is, with no clamping here.
            backgroundShotsCntProc.RunWorkerAsync(steps);
        }

        #endregion menus
    }
}
