/*
 * Builds the list of setting panels in a FlowLayoutPanel, each wrapping one of nine views that are
 * created once and reused. A view is listed only when Module1.search_kvL finds its entry in the
 * native container passed to reloadData. The Expand and Closed events of each panel go to
 * PanelExpand and PanelClosed. These mark the view's native controls shown or hidden through
 * Module1, then raise this class's own Expand or Closed event with this object as sender. On
 * close, a running shared live view is interrupted once neither the histogram's nor the
 * navigator's control is shown. Dispose closes the child windows of the setup and focus views.
 */
using System;
using System.Linq;

namespace tether_dravonor
{
    partial class SettingControls :IDisposable
    {
        #region コンストラクタ

        /// <summary>
        /// Each view is made here once and kept for the object's lifetime, so every field is
        /// non-null for CtrlsOf, UpdateControls and ResetCursor, and each reloadData call wraps
        /// these same instances again.
        /// </summary>
        public SettingControls()
        {
            ui_Histogram = new UiHistogram();
            ui_LiveViewNav = new SubScreen();
            ui_AssistTool = new UiAssistTool();
            ui_SequentialShooting = new UiSequentialShootring();
            ui_ImageQualitySettings = new UiImageQualitySettings();
            ui_FocusSetting = new UiFocusSetting();
            ui_ShootingSettings = new UiShootingSettings();
            ui_SetUp = new UiSetUp();
            ui_ImageInfomation = new UiImageInfomation();
        }
        #endregion

        #region Dispose

        /// <summary>
        /// The panels' child windows (the setup's dialogs, the focus settings' menus) are closed
        /// when the control panel is torn down, before the views free their native blocks.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path touches the views, since they are managed objects;
            // with disposing false nothing is done.
            if (disposing)
            {
                ui_SetUp.close_childWindow();
                ui_FocusSetting.close_childWindow();
            }
        }

        public void Dispose()
        {
            // Dispose(true) runs first, then finalization is suppressed, following the standard
            // dispose pattern for any derived class that adds a finalizer.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Both delegates carry only a sender. PanelExpand and PanelClosed pass this control as the
        /// sender, not the inner SettingPanel.
        /// </summary>
        public delegate void SettingControlsClosed(Object sender);
        public delegate void SettingControlsExpand(Object sender);

        #region イベント
        public event SettingControls.SettingControlsExpand Expand;
        /// <summary>
        /// The handler is copied to a local before the null test, so an unsubscribe between test
        /// and Invoke cannot leave a null call. The given sender is forwarded unchanged.
        /// </summary>
        protected void raise_Expand(System.Object sender)
        {
            SettingControls.SettingControlsExpand eventHandler = Expand;
            if (eventHandler != null)
            {
                eventHandler.Invoke(sender);
            }
        }

        public event SettingControls.SettingControlsClosed Closed;
        protected void raise_Closed(System.Object sender)
        {
            SettingControls.SettingControlsClosed eventHandler = Closed;
            if (eventHandler != null)
            {
                eventHandler.Invoke(sender);
            }
        }
        #endregion

        #region 変数


        /// <summary>
        /// The views are owned by this class, not by the panels. reloadData detaches each view
        /// before disposing its old panel, so the same instance can sit in the next panel.
        /// </summary>
        private UiHistogram ui_Histogram;
        private SubScreen ui_LiveViewNav;
        private UiAssistTool ui_AssistTool;
        private UiSequentialShootring ui_SequentialShooting;
        private UiImageQualitySettings ui_ImageQualitySettings;
        private UiFocusSetting ui_FocusSetting;
        private UiShootingSettings ui_ShootingSettings;
        private UiSetUp ui_SetUp;
        private UiImageInfomation ui_ImageInfomation; 
        #endregion

        #region 描画
        /// <summary>
        /// Sender must be a FlowLayoutPanel or the cast throws. The panels are added in a fixed
        /// order: histogram, navigator, assist tool, sequential shooting, image quality, focus,
        /// shooting settings, setup, image information. A view is left out whenever search_kvL
        /// returns null for its kind.
        /// </summary>
        public unsafe void reloadData(object Sender, FFTContainerDetailSettings* v)
        {
            System.Windows.Forms.FlowLayoutPanel ui=(System.Windows.Forms.FlowLayoutPanel)Sender;
            int cnt;
            // The panels of the last list are released; the views they held stay for the new ones.
            foreach (SettingPanel old in ui.Controls.OfType<SettingPanel>().ToArray())
            {
                // Clearing Parent first takes the view out of the panel's Controls. Disposing a
                // control also disposes its children, which would otherwise destroy the shared
                // view.
                old.view.Parent = null;
                old.Dispose();
            }
            // Clear also removes any remaining controls that are not SettingPanels; it does not
            // dispose them.
            ui.Controls.Clear();
            // cnt holds the number of panels added so far and gives the next TabIndex, so the tab
            // order follows the shown order with no gaps. For example, if only the navigator and
            // setup entries exist, the histogram block is skipped, the navigator gets 0 and cnt
            // becomes 1, then setup gets 1.
            cnt=0;
            if(Module1.search_kvL((FFTContainerDataSource*)v, FFTKind.FFT_field_244) != null)
            {
                // The histogram panel can only come first, so it takes index 0 directly and sets
                // cnt to 1 instead of incrementing.
                SettingPanel wk_panel = new SettingPanel(ui_Histogram);
                // Every panel wires to the same two handlers, which find the view through the
                // panel passed as sender.
                wk_panel.Expand += new SettingPanel.SettingPanelExpand(PanelExpand);
                wk_panel.Closed += new SettingPanel.SettingPanelClosed(PanelClosed);
                wk_panel.TabIndex = 0;
                cnt = 1;
                ui.Controls.Add(wk_panel);
            }

            if(Module1.search_kvL((FFTContainerDataSource*)v, FFTKind.FFT_field_232) != null)
            {                
                SettingPanel wk_panel = new SettingPanel(ui_LiveViewNav);
                wk_panel.Expand += new SettingPanel.SettingPanelExpand(PanelExpand);
                wk_panel.Closed += new SettingPanel.SettingPanelClosed(PanelClosed);
                wk_panel.TabIndex = cnt;
                cnt++;
                ui.Controls.Add(wk_panel);
            }
                                    
            if(Module1.search_kvL((FFTContainerDataSource*)v, FFTKind.FFT_field_488) != null)
            {                
                SettingPanel wk_panel = new SettingPanel(ui_AssistTool);
                wk_panel.Expand += new SettingPanel.SettingPanelExpand(PanelExpand);
                wk_panel.Closed += new SettingPanel.SettingPanelClosed(PanelClosed);
                wk_panel.TabIndex = cnt;
                cnt++;
                ui.Controls.Add(wk_panel);
            }
                        
            if(Module1.search_kvL((FFTContainerDataSource*)v, FFTKind.FFT_field_251) != null)
            {                
                SettingPanel wk_panel = new SettingPanel(ui_SequentialShooting);
                wk_panel.Expand += new SettingPanel.SettingPanelExpand(PanelExpand);
                wk_panel.Closed += new SettingPanel.SettingPanelClosed(PanelClosed);
                wk_panel.TabIndex = cnt;
                cnt++;
                ui.Controls.Add(wk_panel);
            }

            if(Module1.search_kvL((FFTContainerDataSource*)v, FFTKind.FFT_field_247) != null)
            {                
                SettingPanel wk_panel = new SettingPanel(ui_ImageQualitySettings);
                wk_panel.Expand += new SettingPanel.SettingPanelExpand(PanelExpand);
                wk_panel.Closed += new SettingPanel.SettingPanelClosed(PanelClosed);
                wk_panel.TabIndex = cnt;
                cnt++;
                ui.Controls.Add(wk_panel);
            }
            
            if(Module1.search_kvL((FFTContainerDataSource*)v, FFTKind.FFT_field_248) != null)
            {
                SettingPanel wk_panel = new SettingPanel(ui_FocusSetting);
                wk_panel.Expand += new SettingPanel.SettingPanelExpand(PanelExpand);
                wk_panel.Closed += new SettingPanel.SettingPanelClosed(PanelClosed);
                wk_panel.TabIndex = cnt;
                cnt++;
                ui.Controls.Add(wk_panel);
            }
                                    
            if(Module1.search_kvL((FFTContainerDataSource*)v, FFTKind.FFT_field_249) != null)
            {                
                SettingPanel wk_panel = new SettingPanel(ui_ShootingSettings);
                wk_panel.Expand += new SettingPanel.SettingPanelExpand(PanelExpand);
                wk_panel.Closed += new SettingPanel.SettingPanelClosed(PanelClosed);
                wk_panel.TabIndex = cnt;
                cnt++;
                ui.Controls.Add(wk_panel);
            }
                        
            if(Module1.search_kvL((FFTContainerDataSource*)v, FFTKind.FFT_field_252) != null)
            {                
                SettingPanel wk_panel = new SettingPanel(ui_SetUp);
                wk_panel.Expand += new SettingPanel.SettingPanelExpand(PanelExpand);
                wk_panel.Closed += new SettingPanel.SettingPanelClosed(PanelClosed);
                wk_panel.TabIndex = cnt;
                cnt++;
                ui.Controls.Add(wk_panel);
            }

            if(Module1.search_kvL((FFTContainerDataSource*)v, FFTKind.FFT_field_246) != null)
            {                
                SettingPanel wk_panel = new SettingPanel(ui_ImageInfomation);
                wk_panel.Expand += new SettingPanel.SettingPanelExpand(PanelExpand);
                wk_panel.Closed += new SettingPanel.SettingPanelClosed(PanelClosed);
                wk_panel.TabIndex = cnt;
                // No panel follows this one, so cnt is not advanced here.
                ui.Controls.Add(wk_panel);
            }



        }

        /// <summary>
        /// Clears the wait cursor on all nine views, both UseWaitCursor and Cursor, whether or not
        /// a view is currently listed in a panel.
        /// </summary>
        public void ResetCursor()
        {
            ui_Histogram.UseWaitCursor = false;
            ui_LiveViewNav.UseWaitCursor = false;
            ui_AssistTool.UseWaitCursor = false;
            ui_SequentialShooting.UseWaitCursor = false;
            ui_ImageQualitySettings.UseWaitCursor = false;
            ui_FocusSetting.UseWaitCursor = false;
            ui_ShootingSettings.UseWaitCursor = false;
            ui_SetUp.UseWaitCursor = false;
            ui_ImageInfomation.UseWaitCursor = false;
            ui_Histogram.Cursor = System.Windows.Forms.Cursors.Default;
            ui_LiveViewNav.Cursor = System.Windows.Forms.Cursors.Default;
            ui_AssistTool.Cursor = System.Windows.Forms.Cursors.Default;
            ui_SequentialShooting.Cursor = System.Windows.Forms.Cursors.Default;
            ui_ImageQualitySettings.Cursor = System.Windows.Forms.Cursors.Default;
            ui_FocusSetting.Cursor = System.Windows.Forms.Cursors.Default;
            ui_ShootingSettings.Cursor = System.Windows.Forms.Cursors.Default;
            ui_SetUp.Cursor = System.Windows.Forms.Cursors.Default;
            ui_ImageInfomation.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #endregion

        #region 制御
        /// <summary>
        /// The steps run in this order: show the native controls (building them on first open),
        /// tell outside listeners with this as sender, then refresh the view. On first open the
        /// view's updateControls therefore runs twice, once inside SetShowCtrl and once at the end.
        /// </summary>
        private void PanelExpand(System.Object sender)
        {
            SettingPanel sp = (SettingPanel)sender;
            System.Windows.Forms.UserControl view = sp.view;
            SetShowCtrl(view, 1);
            SettingControls.SettingControlsExpand eventHandler = Expand;
            if (eventHandler != null)
            {
                eventHandler.Invoke(this);
            }
            UpdateControls(view);
        }
        /// <summary>
        /// The view's controls are hidden first, so the ControlShown checks below already see this
        /// panel as closed. Listeners hear Closed only after the live view decision.
        /// </summary>
        private unsafe void PanelClosed(System.Object sender)
        {
            SetShowCtrl(((SettingPanel)sender).view, 0);
            // The live view that the histogram and the navigator start stops once neither shows.
            if (Module1.LiveviewRunning(Module1.SharedLiveview()) == 1 && Module1.ControlShown((FFTBase*)ui_Histogram.FFTCtrl) == 0
                && Module1.ControlShown((FFTBase*)ui_LiveViewNav.FFTCtrl) == 0)
            {
                Module1.LiveviewInterrupt(Module1.SharedLiveview(), 1, 1, 0, 0);
            }
            SettingControls.SettingControlsClosed eventHandler = Closed;
            if (eventHandler != null)
            {
                eventHandler.Invoke(this);
            }
        }

        /// <summary>
        /// Marks the native controls of a view shown (1) or hidden (0). A view that has none yet,
        /// because it opens for the first time, makes them first through its updateControls.
        /// </summary>
        private unsafe void SetShowCtrl(System.Windows.Forms.UserControl view, int show)
        {
            FFTBase*[] ctrls = CtrlsOf(view);
            // Only the first pointer is tested, so for the assist tool the overlay control stands
            // for all three. Building happens only when showing. Hiding a view never opened
            // creates nothing, and its null pointers are skipped in the loop.
            if (show != 0 && ctrls.Length > 0 && ctrls[0] == null)
            {
                UpdateControls(view);
                // The pointers are read again because updateControls may have just filled the
                // fields that were null.
                ctrls = CtrlsOf(view);
            }
            foreach (FFTBase* ctrl in ctrls)
            {
                if (ctrl != null)
                {
                    Module1.ShowControl(ctrl, show);
                }
            }
        }

        /// <summary>
        /// Matches a view by reference against the nine fields and returns its native control
        /// pointers. The assist tool yields three, every other view one, and an unknown view an
        /// empty array, so SetShowCtrl then does nothing.
        /// </summary>
        private unsafe FFTBase*[] CtrlsOf(System.Windows.Forms.UserControl view)
        {
            if (view == ui_Histogram) return new FFTBase*[] { (FFTBase*)ui_Histogram.FFTCtrl };
            if (view == ui_LiveViewNav) return new FFTBase*[] { (FFTBase*)ui_LiveViewNav.FFTCtrl };
            if (view == ui_AssistTool) return new FFTBase*[] { (FFTBase*)ui_AssistTool.ctrlOverlay, (FFTBase*)ui_AssistTool.ctrlGuideline, (FFTBase*)ui_AssistTool.ctrlWhiteBlackWarn };
            if (view == ui_SequentialShooting) return new FFTBase*[] { (FFTBase*)ui_SequentialShooting.FFTCtrl };
            if (view == ui_ImageQualitySettings) return new FFTBase*[] { (FFTBase*)ui_ImageQualitySettings.FFTCtrl };
            if (view == ui_FocusSetting) return new FFTBase*[] { (FFTBase*)ui_FocusSetting.FFTCtrl };
            if (view == ui_ShootingSettings) return new FFTBase*[] { (FFTBase*)ui_ShootingSettings.FFTCtrl };
            if (view == ui_SetUp) return new FFTBase*[] { (FFTBase*)ui_SetUp.FFTCtrl };
            if (view == ui_ImageInfomation) return new FFTBase*[] { (FFTBase*)ui_ImageInfomation.FFTCtrl };
            return new FFTBase*[0];
        }

        /// <summary>
        /// Dispatches by reference identity to the matching view's own updateControls. Each branch
        /// casts to that field's declared type, and a view matching no field is ignored.
        /// </summary>
        private void UpdateControls(System.Windows.Forms.UserControl view)
        {
            if (view == ui_Histogram)
            {
                ((UiHistogram)view).updateControls();
            } 
            else if(view == ui_LiveViewNav)
            {
                ((SubScreen)view).updateControls();
            }
            else if (view == ui_AssistTool)
            {
                ((UiAssistTool)view).updateControls();
            }
            else if (view == ui_SequentialShooting)
            {
                ((UiSequentialShootring)view).updateControls();
            }
            else if (view == ui_ImageQualitySettings)
            {
                ((UiImageQualitySettings)view).updateControls();
            }
            else if (view == ui_FocusSetting)
            {
                ((UiFocusSetting)view).updateControls();
            }
            else if (view == ui_ShootingSettings)
            {
                ((UiShootingSettings)view).updateControls();
            }
            else if (view == ui_SetUp)
            {
                ((UiSetUp)view).updateControls();
            }
            else if (view == ui_ImageInfomation)
            {
                ((UiImageInfomation)view).updateControls();
            }
        }
        #endregion
    }
}
