/*
 * Shows a camera's image-quality settings as an eighteen-row, two-column panel and lets the user
 * change them. Each row pairs a title label with a value label and a picture box. A click or
 * right-click opens a menu of the values the native control allows, and a wheel notch steps to the
 * neighbouring allowed value. Choosing a value hands it to a BackgroundWorker, whose work method
 * writes it through the native control in FFTCtrl. updateControls must run first: it creates that
 * control, initialises the panel once and registers ctrlEvent, which posts updateControls back to
 * the UI thread on every callback. Disposing releases the native control and drops the stored
 * monochrome tunes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace tether_dravonor {
	public partial class UiImageQualitySettings : UserControl {
        /// <summary>
        /// Native control that every Set* call in the background workers writes through. It is
        /// released in releaseResources(). It is read from worker threads, so it has to stay valid until every
        /// started worker has finished.
        /// </summary>
        public unsafe FFTCtrlImageQualitySettings* FFTCtrl;

        /// <summary>
        /// Set by the first updateControls call, which then runs ui_initialize; it is never reset,
        /// so ui_initialize runs at most once for the control's life.
        /// </summary>
        private bool init;
        /// <summary>
        /// True while the colour/monochrome worker runs. ColorMonochrome_Click sets it and
        /// backgroundColorMonochromeCompleted clears it, so a second click in that time is ignored.
        /// </summary>
        private bool bProcessing;
        /// <summary>
        /// Camera handle copied from CBasePage.m_FFCamera in ui_initialize and not read again
        /// afterwards; the support queries in ui_enable and the connection check in updateControls
        /// all use this copy.
        /// </summary>
        private unsafe CFFCamera* m_FFCamera;

        /// <summary>
        /// One menu per row that offers a list of values; the colour/monochrome row has none,
        /// because its click runs a worker instead. Each menu is built by
        /// initializeContextMenuStripEx, filled afresh on every opening by fillMenu, and set back
        /// to null by close_childWindow.
        /// </summary>
        private ContextMenuStripEx contextMenuImageSize;
        private ContextMenuStripEx contextMenuImageQuality;
        private ContextMenuStripEx contextMenuFilmSimulation;
        private ContextMenuStripEx contextMenuBlackImageTone;
        private ContextMenuStripEx contextMenuWideDynamicRange;
        private ContextMenuStripEx contextMenuGrainEffect;
        /// <summary>
        /// Size menu of the grain row; a pick here resends the grain strength read by grainSize
        /// together with the new size.
        /// </summary>
        private ContextMenuStripEx contextMenuGrainEffectSize;
        private ContextMenuStripEx contextMenuShadowing;
        private ContextMenuStripEx contextMenuSmoothSkinEffect;
        private ContextMenuStripEx contextMenuHighLightTone;
        private ContextMenuStripEx contextMenuShadowTone;
        private ContextMenuStripEx contextMenuColor;
        private ContextMenuStripEx contextMenuSharpness;
        private ContextMenuStripEx contextMenuNoiseReducation;
        private ContextMenuStripEx contextMenuLongExposureNR;
        private ContextMenuStripEx contextMenuColorSpace;
        private ContextMenuStripEx contextMenuClarity;
        private ContextMenuStripEx contextMenuBlueEffect;

        /// <summary>
        /// Two-column table holding the 18 rows: column 0 holds the title panels, column 1 the
        /// value panels.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel design_LayoutTable;
        /// <summary>
        /// Panels are named panel_&lt;column&gt;_&lt;number&gt;, but the number is not the table
        /// row: InitializeComponent puts panel_0_15 in row 4, panel_0_17 in row 8, panel_0_16 in
        /// row 15, panel_0_13 in row 16 and panel_0_14 in row 17.
        /// </summary>
        private System.Windows.Forms.Panel panel_0_0;
        private System.Windows.Forms.Panel panel_0_1;
        private System.Windows.Forms.Panel panel_0_2;
        private System.Windows.Forms.Panel panel_0_3;
        private System.Windows.Forms.Panel panel_0_4;
        private System.Windows.Forms.Panel panel_0_5;
        private System.Windows.Forms.Panel panel_0_6;
        private System.Windows.Forms.Panel panel_0_7;
        private System.Windows.Forms.Panel panel_0_8;
        private System.Windows.Forms.Panel panel_0_9;
        private System.Windows.Forms.Panel panel_0_10;
        private System.Windows.Forms.Panel panel_0_11;
        private System.Windows.Forms.Panel panel_0_12;
        private System.Windows.Forms.Panel panel_0_13;
        private System.Windows.Forms.Panel panel_0_14;
        /// <summary>
        /// The *_line panels are separators that get only resource layout and a back colour of
        /// RGB(60, 60, 60); the first row's panels, panel_0_0 and panel_1_0, have none.
        /// </summary>
        private System.Windows.Forms.Panel panel_0_15_line;
        private System.Windows.Forms.Panel panel_0_15;
        private System.Windows.Forms.Panel panel_0_16;
        private System.Windows.Forms.Panel panel_0_17;
        /// <summary>
        /// Each column-1 panel holds a row's value label and picture box; panel_1_5 holds both
        /// grain pairs, strength and size.
        /// </summary>
        private System.Windows.Forms.Panel panel_1_0;
        private System.Windows.Forms.Panel panel_1_1;
        private System.Windows.Forms.Panel panel_1_2;
        private System.Windows.Forms.Panel panel_1_3;
        private System.Windows.Forms.Panel panel_1_4;
        private System.Windows.Forms.Panel panel_1_5;
        private System.Windows.Forms.Panel panel_1_6;
        private System.Windows.Forms.Panel panel_1_7;
        private System.Windows.Forms.Panel panel_1_8;
        private System.Windows.Forms.Panel panel_1_9;
        private System.Windows.Forms.Panel panel_1_10;
        private System.Windows.Forms.Panel panel_1_11;
        private System.Windows.Forms.Panel panel_1_12;
        private System.Windows.Forms.Panel panel_1_13;
        private System.Windows.Forms.Panel panel_1_14;
        private System.Windows.Forms.Panel panel_1_15;
        private System.Windows.Forms.Panel panel_1_16;
        private System.Windows.Forms.Panel panel_1_17;
        private System.Windows.Forms.Panel panel_0_1_line;
        private System.Windows.Forms.Panel panel_0_2_line;
        private System.Windows.Forms.Panel panel_0_3_line;
        private System.Windows.Forms.Panel panel_0_4_line;
        private System.Windows.Forms.Panel panel_0_5_line;
        private System.Windows.Forms.Panel panel_0_6_line;
        private System.Windows.Forms.Panel panel_0_7_line;
        private System.Windows.Forms.Panel panel_0_8_line;
        private System.Windows.Forms.Panel panel_0_9_line;
        private System.Windows.Forms.Panel panel_0_10_line;
        private System.Windows.Forms.Panel panel_0_11_line;
        private System.Windows.Forms.Panel panel_0_12_line;
        private System.Windows.Forms.Panel panel_0_13_line;
        private System.Windows.Forms.Panel panel_0_14_line;
        private System.Windows.Forms.Panel panel_0_16_line;
        private System.Windows.Forms.Panel panel_0_17_line;
        private System.Windows.Forms.Panel panel_1_1_line;
        private System.Windows.Forms.Panel panel_1_2_line;
        private System.Windows.Forms.Panel panel_1_3_line;
        private System.Windows.Forms.Panel panel_1_4_line;
        private System.Windows.Forms.Panel panel_1_5_line;
        private System.Windows.Forms.Panel panel_1_6_line;
        private System.Windows.Forms.Panel panel_1_7_line;
        private System.Windows.Forms.Panel panel_1_8_line;
        private System.Windows.Forms.Panel panel_1_9_line;
        private System.Windows.Forms.Panel panel_1_10_line;
        private System.Windows.Forms.Panel panel_1_11_line;
        private System.Windows.Forms.Panel panel_1_12_line;
        private System.Windows.Forms.Panel panel_1_13_line;
        private System.Windows.Forms.Panel panel_1_14_line;
        private System.Windows.Forms.Panel panel_1_15_line;
        private System.Windows.Forms.Panel panel_1_16_line;
        private System.Windows.Forms.Panel panel_1_17_line;
        /// <summary>
        /// Title labels. lbl_Strenth and lbl_GrainEffectSize share the grain title panel, and
        /// ui_enable switches them together with the strength and size rows.
        /// </summary>
        private System.Windows.Forms.Label lbl_ImageSize;
        private System.Windows.Forms.Label lbl_ImageQuality;
        private System.Windows.Forms.Label lbl_FilmSimulation;
        private System.Windows.Forms.Label lbl_BlackImageTone;
        private System.Windows.Forms.Label lbl_ColorMonochrome;
        private System.Windows.Forms.Label lbl_WideDynamicRange;
        private System.Windows.Forms.Label lbl_GrainEffect;
        private System.Windows.Forms.Label lbl_Strenth;
        private System.Windows.Forms.Label lbl_GrainEffectSize;
        private System.Windows.Forms.Label lbl_Shadowing;
        private System.Windows.Forms.Label lbl_SmoothSkinEffect;
        private System.Windows.Forms.Label lbl_HighLightTone;
        private System.Windows.Forms.Label lbl_ShadowTone;
        private System.Windows.Forms.Label lbl_Color;
        private System.Windows.Forms.Label lbl_Sharpness;
        private System.Windows.Forms.Label lbl_NoiseReducation;
        private System.Windows.Forms.Label lbl_LongExposureNR;
        private System.Windows.Forms.Label lbl_ColorSpace;
        private System.Windows.Forms.Label lbl_Clarity;
        private System.Windows.Forms.Label lbl_BlueEffect;
        /// <summary>
        /// Value labels: their Text is what updateControls shows, their Click opens the row's menu,
        /// and lbl_ColorMonochromeValue also keeps the current monochrome tunes in its Tag.
        /// </summary>
        private System.Windows.Forms.Label lbl_ImageSizeValue;
        private System.Windows.Forms.Label lbl_ImageQualityValue;
        private System.Windows.Forms.Label lbl_FilmSimulationValue;
        private System.Windows.Forms.Label lbl_BlackImageToneValue;
        private System.Windows.Forms.Label lbl_ColorMonochromeValue;
        private System.Windows.Forms.Label lbl_WideDynamicRangeValue;
        private System.Windows.Forms.Label lbl_GrainEffectValue;
        private System.Windows.Forms.Label lbl_GrainEffectSizeValue;
        private System.Windows.Forms.Label lbl_ShadowingValue;
        private System.Windows.Forms.Label lbl_SmoothSkinEffectValue;
        private System.Windows.Forms.Label lbl_HighLightToneValue;
        private System.Windows.Forms.Label lbl_ShadowToneValue;
        private System.Windows.Forms.Label lbl_ColorValue;
        private System.Windows.Forms.Label lbl_SharpnessValue;
        private System.Windows.Forms.Label lbl_NoiseReducationValue;
        private System.Windows.Forms.Label lbl_LongExposureNRValue;
        private System.Windows.Forms.Label lbl_ColorSpaceValue;
        private System.Windows.Forms.Label lbl_BlueEffectValue;
        private System.Windows.Forms.Label lbl_ClarityValue;
        /// <summary>
        /// Picture boxes take the row's Click and MouseWheel; every one except
        /// pictureBoxColorMonochrome has a wheel handler.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxImageSize;
        private System.Windows.Forms.PictureBox pictureBoxImageQuality;
        private System.Windows.Forms.PictureBox pictureBoxFilmSimulation;
        private System.Windows.Forms.PictureBox pictureBoxBlackImageTone;
        private System.Windows.Forms.PictureBox pictureBoxColorMonochrome;
        private System.Windows.Forms.PictureBox pictureBoxWideDynamicRange;
        private System.Windows.Forms.PictureBox pictureBoxGrainEffect;
        private System.Windows.Forms.PictureBox pictureBoxGrainEffectSize;
        private System.Windows.Forms.PictureBox pictureBoxShadowing;
        private System.Windows.Forms.PictureBox pictureBoxSmoothSkinEffect;
        private System.Windows.Forms.PictureBox pictureBoxHighLightTone;
        private System.Windows.Forms.PictureBox pictureBoxShadowTone;
        private System.Windows.Forms.PictureBox pictureBoxColor;
        private System.Windows.Forms.PictureBox pictureBoxSharpness;
        private System.Windows.Forms.PictureBox pictureBoxNoiseReducation;
        private System.Windows.Forms.PictureBox pictureBoxLongExposureNR;
        private System.Windows.Forms.PictureBox pictureBoxColorSpace;
        private System.Windows.Forms.PictureBox pictureBoxBlueEffect;
        private System.Windows.Forms.PictureBox pictureBoxClarity;
        /// <summary>
        /// Designer container, disposed in releaseResources when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only builds the controls; the native control, camera pointer, menus and callback wait
        /// for the first updateControls call.
        /// </summary>
        public UiImageQualitySettings() {
			init = false;
            bProcessing = false;

            try {
                this.InitializeComponent();

                bProcessing = false;
            }
            catch {
                // This calls the base Dispose directly, not this class's override, so releaseResources() does
                // not run on a half-built control whose fields may still be null. The exception is
                // then rethrown unchanged.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Called from Dispose(true). Frees the designer container, then the native control, then
        /// the tunes kept on the colour/monochrome value label; the menus are not touched here.
        /// </summary>
        private unsafe void releaseResources() {
            if (this.components != null) {
				this.components.Dispose();
			}

            // Copied to a local so the field can be cleared before the pointer is handed to the
            // release call.
            FFTCtrlImageQualitySettings* fFTCtrl = this.FFTCtrl;
            if (fFTCtrl != null) {
                // The control is released through its FFTBase base pointer and the field cleared,
                // so a setting worker still running afterwards reaches no camera.
                this.FFTCtrl = null;
                CFFCtrlResource.release_Ctrl(((FFTBase*)fFTCtrl));
			}

            // Drops the tunes, so a colour/monochrome worker that reads the Tag after this finds
            // null and sends nothing.
            if (this.lbl_ColorMonochromeValue.Tag != null) {
                this.lbl_ColorMonochromeValue.Tag = null;
			}
		}

        /// <summary>
        /// Runs once, from updateControls, after FFTCtrl exists. The camera pointer must be taken
        /// before ui_enable, whose support queries all read it. ui_reset then clears all value
        /// text, and setCtrlCallBackFunc needs FFTCtrl to register ctrlEvent on it.
        /// </summary>
        private unsafe void ui_initialize() {
            m_FFCamera = CBasePage.m_FFCamera;
            // Builds every missing menu and attaches each as the ContextMenuStrip of its value
            // label and picture box.
            initializeContextMenuStripEx();

            this.ui_enable();
            this.ui_reset();

            setCtrlCallBackFunc();
        }

        /// <summary>
        /// Sets each row's Enabled state from the camera's support queries. That state is the
        /// panel's record of which rows are live: showValue, stepValue and the monochrome block in
        /// updateControls all read Enabled. Image quality, film simulation, highlight and shadow
        /// tone, colour, sharpness, noise reduction and colour space are enabled here without any
        /// query.
        /// </summary>
        private unsafe void ui_enable() {
            // A nonzero result means supported; 0 disables the whole row, title, value label and
            // picture box alike.
            if (CFFCtrlImageQualitySettings.GetColorModeBlueEffectSupport(m_FFCamera) != 0) {
                this.lbl_BlueEffect.Enabled = true;
                this.lbl_BlueEffectValue.Enabled = true;
                this.pictureBoxBlueEffect.Enabled = true;
            }
            else {
                this.lbl_BlueEffect.Enabled = false;
                this.lbl_BlueEffectValue.Enabled = false;
                this.pictureBoxBlueEffect.Enabled = false;
            }

            if (CFFCtrlImageQualitySettings.GetColorModeClarityTuneSupport(m_FFCamera) != 0) {
                this.lbl_Clarity.Enabled = true;
                this.lbl_ClarityValue.Enabled = true;
                this.pictureBoxClarity.Enabled = true;
            }
            else {
                this.lbl_Clarity.Enabled = false;
                this.lbl_ClarityValue.Enabled = false;
                this.pictureBoxClarity.Enabled = false;
            }

            // Inverted test: a nonzero thumb-image result disables the image-size row, and zero
            // enables it.
            if (CFFCtrlImageQualitySettings.GetThumbImageSupport(m_FFCamera) != 0) {
                this.lbl_ImageSize.Enabled = false;
                this.lbl_ImageSizeValue.Enabled = false;
                this.pictureBoxImageSize.Enabled = false;
            }
            else {
                this.lbl_ImageSize.Enabled = true;
                this.lbl_ImageSizeValue.Enabled = true;
                this.pictureBoxImageSize.Enabled = true;
            }

            this.lbl_ImageQuality.Enabled = true;
            this.lbl_ImageQualityValue.Enabled = true;
            this.pictureBoxImageQuality.Enabled = true;

            this.lbl_FilmSimulation.Enabled = true;
            this.lbl_FilmSimulationValue.Enabled = true;
            this.pictureBoxFilmSimulation.Enabled = true;

            // The colour/monochrome and black-image-tone rows exclude each other. With
            // monochromatic colour supported, only colour/monochrome is enabled; otherwise
            // colour/monochrome is off and black-image tone follows the tune support. At most one
            // of the two is enabled.
            if (CFFCtrlImageQualitySettings.GetMonochromaticColorSupport(m_FFCamera) != 0) {
                this.lbl_ColorMonochrome.Enabled = true;
                this.lbl_ColorMonochromeValue.Enabled = true;
                this.pictureBoxColorMonochrome.Enabled = true;

                this.lbl_BlackImageTone.Enabled = false;
                this.lbl_BlackImageToneValue.Enabled = false;
                this.pictureBoxBlackImageTone.Enabled = false;
            }
            else {
                this.lbl_ColorMonochrome.Enabled = false;
                this.lbl_ColorMonochromeValue.Enabled = false;
                this.pictureBoxColorMonochrome.Enabled = false;

                if (CFFCtrlImageQualitySettings.GetMonochromaticColorTuneSupport(m_FFCamera) != 0) {
                    this.lbl_BlackImageTone.Enabled = true;
                    this.lbl_BlackImageToneValue.Enabled = true;
                    this.pictureBoxBlackImageTone.Enabled = true;
                }
                else {
                    this.lbl_BlackImageTone.Enabled = false;
                    this.lbl_BlackImageToneValue.Enabled = false;
                    this.pictureBoxBlackImageTone.Enabled = false;
                }
            }

            if (CFFCtrlImageQualitySettings.GetWideDynamicRangeSupport(m_FFCamera) != 0) {
                this.lbl_WideDynamicRange.Enabled = true;
                this.lbl_WideDynamicRangeValue.Enabled = true;
                this.pictureBoxWideDynamicRange.Enabled = true;
            }
            else {
                this.lbl_WideDynamicRange.Enabled = false;
                this.lbl_WideDynamicRangeValue.Enabled = false;
                this.pictureBoxWideDynamicRange.Enabled = false;
            }

            // With grain tuning supported, the strength and size rows are both enabled. Without it
            // the size row is off, and the strength row depends on GetLongExposureNRmode: nonzero
            // turns it off, zero leaves it on.
            if (CFFCtrlImageQualitySettings.GetGrainEffectTuneSupport(m_FFCamera) != 0) {
                this.lbl_GrainEffect.Enabled = true;
                this.lbl_GrainEffectValue.Enabled = true;
                this.pictureBoxGrainEffect.Enabled = true;

                this.lbl_Strenth.Enabled = true;
                this.lbl_GrainEffectSize.Enabled = true;
                this.lbl_GrainEffectSizeValue.Enabled = true;
                this.pictureBoxGrainEffectSize.Enabled = true;
            }
            else {
                this.lbl_GrainEffectSize.Enabled = false;
                this.lbl_GrainEffectSizeValue.Enabled = false;
                this.pictureBoxGrainEffectSize.Enabled = false;

                if (CFFCtrlImageQualitySettings.GetLongExposureNRmode(m_FFCamera) != 0) {
                    this.lbl_GrainEffect.Enabled = false;
                    this.lbl_Strenth.Enabled = false;
                    this.lbl_GrainEffectValue.Enabled = false;
                    this.pictureBoxGrainEffect.Enabled = false;
                }
                else {
                    this.lbl_GrainEffect.Enabled = true;
                    this.lbl_Strenth.Enabled = true;
                    this.lbl_GrainEffectValue.Enabled = true;
                    this.pictureBoxGrainEffect.Enabled = true;
                }
            }

            if (CFFCtrlImageQualitySettings.GetShadowingTuneSupport(m_FFCamera) != 0) {
                this.lbl_Shadowing.Enabled = true;
                this.lbl_ShadowingValue.Enabled = true;
                this.pictureBoxShadowing.Enabled = true;
            }
            else {
                this.lbl_Shadowing.Enabled = false;
                this.lbl_ShadowingValue.Enabled = false;
                this.pictureBoxShadowing.Enabled = false;
            }

            // The smooth-skin row is gated by GetRAWotherSetSupport; there is no query of its own
            // for it.
            if (CFFCtrlImageQualitySettings.GetRAWotherSetSupport(m_FFCamera) != 0) {
                this.lbl_SmoothSkinEffect.Enabled = true;
                this.lbl_SmoothSkinEffectValue.Enabled = true;
                this.pictureBoxSmoothSkinEffect.Enabled = true;
            }
            else {
                this.lbl_SmoothSkinEffect.Enabled = false;
                this.lbl_SmoothSkinEffectValue.Enabled = false;
                this.pictureBoxSmoothSkinEffect.Enabled = false;
            }

            this.lbl_HighLightTone.Enabled = true;
            this.lbl_HighLightToneValue.Enabled = true;
            this.pictureBoxHighLightTone.Enabled = true;

            this.lbl_ShadowTone.Enabled = true;
            this.lbl_ShadowToneValue.Enabled = true;
            this.pictureBoxShadowTone.Enabled = true;

            this.lbl_Color.Enabled = true;
            this.lbl_ColorValue.Enabled = true;
            this.pictureBoxColor.Enabled = true;

            this.lbl_Sharpness.Enabled = true;
            this.lbl_SharpnessValue.Enabled = true;
            this.pictureBoxSharpness.Enabled = true;

            this.lbl_NoiseReducation.Enabled = true;
            this.lbl_NoiseReducationValue.Enabled = true;
            this.pictureBoxNoiseReducation.Enabled = true;

            // Same GetLongExposureNRmode query as in the grain branch: nonzero disables the
            // long-exposure NR row as well.
            if (CFFCtrlImageQualitySettings.GetLongExposureNRmode(m_FFCamera) != 0) {
                this.lbl_LongExposureNR.Enabled = false;
                this.lbl_LongExposureNRValue.Enabled = false;
                this.pictureBoxLongExposureNR.Enabled = false;
            }
            else {
                this.lbl_LongExposureNR.Enabled = true;
                this.lbl_LongExposureNRValue.Enabled = true;
                this.pictureBoxLongExposureNR.Enabled = true;
            }

            this.lbl_ColorSpace.Enabled = true;
            this.lbl_ColorSpaceValue.Enabled = true;
            this.pictureBoxColorSpace.Enabled = true;
        }

        /// <summary>
        /// Turns every row off, including blue effect and clarity. updateControls runs it after
        /// ui_reset when no camera is connected, so the rows show no text and stepValue ignores
        /// wheel notches on them.
        /// </summary>
        private void ui_disable() {
            this.lbl_ImageSize.Enabled = false;
            this.lbl_ImageSizeValue.Enabled = false;
            this.pictureBoxImageSize.Enabled = false;

            this.lbl_ImageQuality.Enabled = false;
            this.lbl_ImageQualityValue.Enabled = false;
            this.pictureBoxImageQuality.Enabled = false;

            this.lbl_FilmSimulation.Enabled = false;
            this.lbl_FilmSimulationValue.Enabled = false;
            this.pictureBoxFilmSimulation.Enabled = false;

            this.lbl_BlackImageTone.Enabled = false;
            this.lbl_BlackImageToneValue.Enabled = false;
            this.pictureBoxBlackImageTone.Enabled = false;

            this.lbl_ColorMonochrome.Enabled = false;
            this.lbl_ColorMonochromeValue.Enabled = false;
            this.pictureBoxColorMonochrome.Enabled = false;

            this.lbl_WideDynamicRange.Enabled = false;
            this.lbl_WideDynamicRangeValue.Enabled = false;
            this.pictureBoxWideDynamicRange.Enabled = false;

            this.lbl_GrainEffect.Enabled = false;
            this.lbl_GrainEffectValue.Enabled = false;
            this.pictureBoxGrainEffect.Enabled = false;
            this.lbl_Strenth.Enabled = false;

            this.lbl_GrainEffectSize.Enabled = false;
            this.lbl_GrainEffectSizeValue.Enabled = false;
            this.pictureBoxGrainEffectSize.Enabled = false;

            this.lbl_Shadowing.Enabled = false;
            this.lbl_ShadowingValue.Enabled = false;
            this.pictureBoxShadowing.Enabled = false;

            this.lbl_SmoothSkinEffect.Enabled = false;
            this.lbl_SmoothSkinEffectValue.Enabled = false;
            this.pictureBoxSmoothSkinEffect.Enabled = false;

            this.lbl_HighLightTone.Enabled = false;
            this.lbl_HighLightToneValue.Enabled = false;
            this.pictureBoxHighLightTone.Enabled = false;

            this.lbl_ShadowTone.Enabled = false;
            this.lbl_ShadowToneValue.Enabled = false;
            this.pictureBoxShadowTone.Enabled = false;

            this.lbl_Color.Enabled = false;
            this.lbl_ColorValue.Enabled = false;
            this.pictureBoxColor.Enabled = false;

            this.lbl_Sharpness.Enabled = false;
            this.lbl_SharpnessValue.Enabled = false;
            this.pictureBoxSharpness.Enabled = false;

            this.lbl_NoiseReducation.Enabled = false;
            this.lbl_NoiseReducationValue.Enabled = false;
            this.pictureBoxNoiseReducation.Enabled = false;

            this.lbl_LongExposureNR.Enabled = false;
            this.lbl_LongExposureNRValue.Enabled = false;
            this.pictureBoxLongExposureNR.Enabled = false;

            this.lbl_ColorSpace.Enabled = false;
            this.lbl_ColorSpaceValue.Enabled = false;
            this.pictureBoxColorSpace.Enabled = false;

            this.lbl_Clarity.Enabled = false;
            this.lbl_ClarityValue.Enabled = false;
            this.pictureBoxClarity.Enabled = false;

            this.lbl_BlueEffect.Enabled = false;
            this.lbl_BlueEffectValue.Enabled = false;
            this.pictureBoxBlueEffect.Enabled = false;
        }

        /// <summary>
        /// Hides, closes and disposes each menu in turn and sets its field to null. The next Click
        /// on a row then finds its menu null and calls initializeContextMenuStripEx, which rebuilds
        /// only the null menus and reattaches them to the labels and picture boxes.
        /// </summary>
        private void close_childWindow() {
            // One temporary, reused for each menu below.
            ContextMenuStripEx contextMenuStripEx;

            if (this.contextMenuBlueEffect != null) {
                // Hide is only called for a menu that is on screen; Close and Dispose follow
                // either way.
                if (this.contextMenuBlueEffect.Visible) {
                    this.contextMenuBlueEffect.Hide();
                }

                this.contextMenuBlueEffect.Close();
                contextMenuStripEx = this.contextMenuBlueEffect;
                contextMenuStripEx?.Dispose();

                // Nulling the field is what lets initializeContextMenuStripEx create this menu
                // again later.
                this.contextMenuBlueEffect = null;
            }

            if (this.contextMenuClarity != null) {
                if (this.contextMenuClarity.Visible) {
                    this.contextMenuClarity.Hide();
                }

                this.contextMenuClarity.Close();
                contextMenuStripEx = this.contextMenuClarity;
                contextMenuStripEx?.Dispose();

                this.contextMenuClarity = null;
            }

            if (this.contextMenuImageSize != null) {
				if (this.contextMenuImageSize.Visible) {
					this.contextMenuImageSize.Hide();
				}

				this.contextMenuImageSize.Close();
                contextMenuStripEx = this.contextMenuImageSize;
				contextMenuStripEx?.Dispose();

				this.contextMenuImageSize = null;
			}

			if(this.contextMenuImageQuality != null) {
				if (this.contextMenuImageQuality.Visible) {
					this.contextMenuImageQuality.Hide();
				}

				this.contextMenuImageQuality.Close();
                contextMenuStripEx = this.contextMenuImageQuality;
				contextMenuStripEx?.Dispose();

				this.contextMenuImageQuality = null;
			}

			if(this.contextMenuFilmSimulation != null) {
				if (this.contextMenuFilmSimulation.Visible) {
					this.contextMenuFilmSimulation.Hide();
				}

				this.contextMenuFilmSimulation.Close();
                contextMenuStripEx = this.contextMenuFilmSimulation;
				contextMenuStripEx?.Dispose();

                this.contextMenuFilmSimulation = null;
			}

			if(this.contextMenuBlackImageTone != null) {
				if (this.contextMenuBlackImageTone.Visible) {
					this.contextMenuBlackImageTone.Hide();
				}

				this.contextMenuBlackImageTone.Close();
                contextMenuStripEx = this.contextMenuBlackImageTone;
				contextMenuStripEx?.Dispose();

                this.contextMenuBlackImageTone = null;
			}

			if(this.contextMenuWideDynamicRange != null) {
				if (this.contextMenuWideDynamicRange.Visible) {
					this.contextMenuWideDynamicRange.Hide();
				}

				this.contextMenuWideDynamicRange.Close();
                contextMenuStripEx = this.contextMenuWideDynamicRange;
				contextMenuStripEx?.Dispose();

                this.contextMenuWideDynamicRange = null;
			}

			if(this.contextMenuGrainEffect != null) {
				if (this.contextMenuGrainEffect.Visible) {
					this.contextMenuGrainEffect.Hide();
				}

				this.contextMenuGrainEffect.Close();
                contextMenuStripEx = this.contextMenuGrainEffect;
				contextMenuStripEx?.Dispose();

                this.contextMenuGrainEffect = null;
			}

			if(this.contextMenuGrainEffectSize != null) {
				if (this.contextMenuGrainEffectSize.Visible) {
					this.contextMenuGrainEffectSize.Hide();
				}

				this.contextMenuGrainEffectSize.Close();
                contextMenuStripEx = this.contextMenuGrainEffectSize;
				contextMenuStripEx?.Dispose();

                this.contextMenuGrainEffectSize = null;
			}

			if(this.contextMenuShadowing != null) {
				if (this.contextMenuShadowing.Visible) {
					this.contextMenuShadowing.Hide();
				}

				this.contextMenuShadowing.Close();
                contextMenuStripEx = this.contextMenuShadowing;
				contextMenuStripEx?.Dispose();

                this.contextMenuShadowing = null;
			}

			if(this.contextMenuSmoothSkinEffect != null) {
				if (this.contextMenuSmoothSkinEffect.Visible) {
					this.contextMenuSmoothSkinEffect.Hide();
				}

				this.contextMenuSmoothSkinEffect.Close();
                contextMenuStripEx = this.contextMenuSmoothSkinEffect;
				contextMenuStripEx?.Dispose();

                this.contextMenuSmoothSkinEffect = null;
			}

			if(this.contextMenuHighLightTone != null) {
				if (this.contextMenuHighLightTone.Visible) {
					this.contextMenuHighLightTone.Hide();
				}

				this.contextMenuHighLightTone.Close();
                contextMenuStripEx = this.contextMenuHighLightTone;
				contextMenuStripEx?.Dispose();

                this.contextMenuHighLightTone = null;
			}

			if(this.contextMenuShadowTone != null) {
				if (this.contextMenuShadowTone.Visible) {
					this.contextMenuShadowTone.Hide();
				}

				this.contextMenuShadowTone.Close();
                contextMenuStripEx = this.contextMenuShadowTone;
				contextMenuStripEx?.Dispose();

                this.contextMenuShadowTone = null;
			}

			if(this.contextMenuColor != null) {
				if (this.contextMenuColor.Visible) {
					this.contextMenuColor.Hide();
				}

				this.contextMenuColor.Close();
                contextMenuStripEx = this.contextMenuColor;
				contextMenuStripEx?.Dispose();

                this.contextMenuColor = null;
			}

			if(this.contextMenuSharpness != null) {
				if (this.contextMenuSharpness.Visible) {
					this.contextMenuSharpness.Hide();
				}

				this.contextMenuSharpness.Close();
                contextMenuStripEx = this.contextMenuSharpness;
				contextMenuStripEx?.Dispose();

                this.contextMenuSharpness = null;
			}

			if(this.contextMenuNoiseReducation != null) {
				if (this.contextMenuNoiseReducation.Visible) {
					this.contextMenuNoiseReducation.Hide();
				}

				this.contextMenuNoiseReducation.Close();
                contextMenuStripEx = this.contextMenuNoiseReducation;
				contextMenuStripEx?.Dispose();

                this.contextMenuNoiseReducation = null;
			}

			if(this.contextMenuLongExposureNR != null) {
				if (this.contextMenuLongExposureNR.Visible) {
					this.contextMenuLongExposureNR.Hide();
				}

				this.contextMenuLongExposureNR.Close();
                contextMenuStripEx = this.contextMenuLongExposureNR;
				contextMenuStripEx?.Dispose();

                this.contextMenuLongExposureNR = null;
			}

			if(this.contextMenuColorSpace != null) {
				if (this.contextMenuColorSpace.Visible) {
					this.contextMenuColorSpace.Hide();
				}

				this.contextMenuColorSpace.Close();
                contextMenuStripEx = this.contextMenuColorSpace;
				contextMenuStripEx?.Dispose();

                this.contextMenuColorSpace = null;
			}
		}

        /// <summary>
        /// Creates all controls and suspends layout. Each control then takes position, size and
        /// text from ApplyResources, plus an RGB(240, 240, 240) text colour or the RGB(60, 60, 60)
        /// separator colour, and its handlers. A row's value label and picture box share one Click
        /// handler; picture boxes also get the wheel handler, and the grain-size box sends its
        /// wheel to GrainEffect_MouseWheel. Labels set UseMnemonic false, so an ampersand in their
        /// text shows as itself. Layout resumes last: the table, then the panels, then the control
        /// itself.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(UiImageQualitySettings));

            this.design_LayoutTable = new System.Windows.Forms.TableLayoutPanel();
		
            this.panel_0_0 = new System.Windows.Forms.Panel();
            this.lbl_ImageSize = new System.Windows.Forms.Label();
            this.panel_1_0 = new System.Windows.Forms.Panel();
            this.lbl_ImageSizeValue = new System.Windows.Forms.Label();
            this.pictureBoxImageSize = new System.Windows.Forms.PictureBox();

            this.panel_0_1 = new System.Windows.Forms.Panel();
            this.panel_0_1_line = new System.Windows.Forms.Panel();
            this.lbl_ImageQuality = new System.Windows.Forms.Label();
            this.panel_1_1 = new System.Windows.Forms.Panel();
            this.panel_1_1_line = new System.Windows.Forms.Panel();
            this.lbl_ImageQualityValue = new System.Windows.Forms.Label();
            this.pictureBoxImageQuality = new System.Windows.Forms.PictureBox();

            this.panel_0_2 = new System.Windows.Forms.Panel();
            this.panel_0_2_line = new System.Windows.Forms.Panel();
            this.lbl_FilmSimulation = new System.Windows.Forms.Label();
            this.panel_1_2 = new System.Windows.Forms.Panel();
            this.panel_1_2_line = new System.Windows.Forms.Panel();
            this.lbl_FilmSimulationValue = new System.Windows.Forms.Label();
            this.pictureBoxFilmSimulation = new System.Windows.Forms.PictureBox();
            
            this.panel_0_3 = new System.Windows.Forms.Panel();
            this.panel_0_3_line = new System.Windows.Forms.Panel();
            this.lbl_BlackImageTone = new System.Windows.Forms.Label();
            this.panel_1_3 = new System.Windows.Forms.Panel();
            this.panel_1_3_line = new System.Windows.Forms.Panel();
            this.lbl_BlackImageToneValue = new System.Windows.Forms.Label();
            this.pictureBoxBlackImageTone = new System.Windows.Forms.PictureBox();

            this.panel_0_15 = new System.Windows.Forms.Panel();
            this.panel_0_15_line = new System.Windows.Forms.Panel();
            this.lbl_ColorMonochrome = new System.Windows.Forms.Label();
            this.panel_1_15 = new System.Windows.Forms.Panel();
            this.panel_1_15_line = new System.Windows.Forms.Panel();
            this.lbl_ColorMonochromeValue = new System.Windows.Forms.Label();
            this.pictureBoxColorMonochrome = new System.Windows.Forms.PictureBox();
            
            this.panel_0_4 = new System.Windows.Forms.Panel();
            this.panel_0_4_line = new System.Windows.Forms.Panel();
            this.lbl_WideDynamicRange = new System.Windows.Forms.Label();
            this.panel_1_4 = new System.Windows.Forms.Panel();
            this.panel_1_4_line = new System.Windows.Forms.Panel();
            this.lbl_WideDynamicRangeValue = new System.Windows.Forms.Label();
            this.pictureBoxWideDynamicRange = new System.Windows.Forms.PictureBox();
            
            this.panel_0_5 = new System.Windows.Forms.Panel();
            this.lbl_GrainEffectSize = new System.Windows.Forms.Label();
            this.lbl_Strenth = new System.Windows.Forms.Label();
            this.panel_0_5_line = new System.Windows.Forms.Panel();
            this.lbl_GrainEffect = new System.Windows.Forms.Label();
            this.panel_1_5 = new System.Windows.Forms.Panel();
            this.pictureBoxGrainEffectSize = new System.Windows.Forms.PictureBox();
            this.lbl_GrainEffectSizeValue = new System.Windows.Forms.Label();
            this.panel_1_5_line = new System.Windows.Forms.Panel();
            this.lbl_GrainEffectValue = new System.Windows.Forms.Label();
            this.pictureBoxGrainEffect = new System.Windows.Forms.PictureBox();

            this.panel_0_6 = new System.Windows.Forms.Panel();
            this.panel_0_6_line = new System.Windows.Forms.Panel();
            this.lbl_Shadowing = new System.Windows.Forms.Label();
            this.panel_1_6 = new System.Windows.Forms.Panel();
            this.panel_1_6_line = new System.Windows.Forms.Panel();
            this.lbl_ShadowingValue = new System.Windows.Forms.Label();
            this.pictureBoxShadowing = new System.Windows.Forms.PictureBox();
            
            this.panel_0_17 = new System.Windows.Forms.Panel();
            this.panel_0_17_line = new System.Windows.Forms.Panel();
            this.lbl_BlueEffect = new System.Windows.Forms.Label();
            this.panel_1_17 = new System.Windows.Forms.Panel();
            this.panel_1_17_line = new System.Windows.Forms.Panel();
            this.lbl_BlueEffectValue = new System.Windows.Forms.Label();
            this.pictureBoxBlueEffect = new System.Windows.Forms.PictureBox();

            this.panel_0_7 = new System.Windows.Forms.Panel();
            this.panel_0_7_line = new System.Windows.Forms.Panel();
            this.lbl_SmoothSkinEffect = new System.Windows.Forms.Label();
            this.panel_1_7 = new System.Windows.Forms.Panel();
            this.panel_1_7_line = new System.Windows.Forms.Panel();
            this.lbl_SmoothSkinEffectValue = new System.Windows.Forms.Label();
            this.pictureBoxSmoothSkinEffect = new System.Windows.Forms.PictureBox();
            
            this.panel_0_8 = new System.Windows.Forms.Panel();
            this.panel_0_8_line = new System.Windows.Forms.Panel();
            this.lbl_HighLightTone = new System.Windows.Forms.Label();
            this.panel_1_8 = new System.Windows.Forms.Panel();
            this.panel_1_8_line = new System.Windows.Forms.Panel();
            this.lbl_HighLightToneValue = new System.Windows.Forms.Label();
            this.pictureBoxHighLightTone = new System.Windows.Forms.PictureBox();
            
            this.panel_0_9 = new System.Windows.Forms.Panel();
            this.panel_0_9_line = new System.Windows.Forms.Panel();
            this.lbl_ShadowTone = new System.Windows.Forms.Label();
            this.panel_1_9 = new System.Windows.Forms.Panel();
            this.panel_1_9_line = new System.Windows.Forms.Panel();
            this.lbl_ShadowToneValue = new System.Windows.Forms.Label();
            this.pictureBoxShadowTone = new System.Windows.Forms.PictureBox();
            
            this.panel_0_10 = new System.Windows.Forms.Panel();
            this.panel_0_10_line = new System.Windows.Forms.Panel();
            this.lbl_Color = new System.Windows.Forms.Label();
            this.panel_1_10 = new System.Windows.Forms.Panel();
            this.panel_1_10_line = new System.Windows.Forms.Panel();
            this.lbl_ColorValue = new System.Windows.Forms.Label();
            this.pictureBoxColor = new System.Windows.Forms.PictureBox();

            this.panel_0_11 = new System.Windows.Forms.Panel();
            this.panel_0_11_line = new System.Windows.Forms.Panel();
            this.lbl_Sharpness = new System.Windows.Forms.Label();
            this.panel_1_11 = new System.Windows.Forms.Panel();
            this.panel_1_11_line = new System.Windows.Forms.Panel();
            this.lbl_SharpnessValue = new System.Windows.Forms.Label();
            this.pictureBoxSharpness = new System.Windows.Forms.PictureBox();

            this.panel_0_12 = new System.Windows.Forms.Panel();
            this.panel_0_12_line = new System.Windows.Forms.Panel();
            this.lbl_NoiseReducation = new System.Windows.Forms.Label();
            this.panel_1_12 = new System.Windows.Forms.Panel();
            this.panel_1_12_line = new System.Windows.Forms.Panel();
            this.lbl_NoiseReducationValue = new System.Windows.Forms.Label();
            this.pictureBoxNoiseReducation = new System.Windows.Forms.PictureBox();

            this.panel_0_16 = new System.Windows.Forms.Panel();
            this.panel_0_16_line = new System.Windows.Forms.Panel();
            this.lbl_Clarity = new System.Windows.Forms.Label();
            this.panel_1_16 = new System.Windows.Forms.Panel();
            this.panel_1_16_line = new System.Windows.Forms.Panel();
            this.pictureBoxClarity = new System.Windows.Forms.PictureBox();
            this.lbl_ClarityValue = new System.Windows.Forms.Label();

            this.panel_0_13 = new System.Windows.Forms.Panel();
            this.panel_0_13_line = new System.Windows.Forms.Panel();
            this.lbl_LongExposureNR = new System.Windows.Forms.Label();
            this.panel_1_13 = new System.Windows.Forms.Panel();
            this.panel_1_13_line = new System.Windows.Forms.Panel();
            this.lbl_LongExposureNRValue = new System.Windows.Forms.Label();
            this.pictureBoxLongExposureNR = new System.Windows.Forms.PictureBox();

            this.panel_0_14 = new System.Windows.Forms.Panel();
            this.panel_0_14_line = new System.Windows.Forms.Panel();
            this.lbl_ColorSpace = new System.Windows.Forms.Label();
            this.panel_1_14 = new System.Windows.Forms.Panel();
            this.panel_1_14_line = new System.Windows.Forms.Panel();
            this.lbl_ColorSpaceValue = new System.Windows.Forms.Label();
            this.pictureBoxColorSpace = new System.Windows.Forms.PictureBox();

            this.design_LayoutTable.SuspendLayout();

            this.panel_0_0.SuspendLayout();
            this.panel_1_0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageSize)).BeginInit();

            this.panel_0_1.SuspendLayout();
            this.panel_1_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageQuality)).BeginInit();

            this.panel_0_2.SuspendLayout();
            this.panel_1_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFilmSimulation)).BeginInit();

            this.panel_0_3.SuspendLayout();
            this.panel_1_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlackImageTone)).BeginInit();

            this.panel_0_15.SuspendLayout();
            this.panel_1_15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColorMonochrome)).BeginInit();
            
            this.panel_0_4.SuspendLayout();
            this.panel_1_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWideDynamicRange)).BeginInit();
           
            this.panel_0_5.SuspendLayout();
            this.panel_1_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGrainEffectSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGrainEffect)).BeginInit();

            this.panel_0_6.SuspendLayout();
            this.panel_1_6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShadowing)).BeginInit();
            
            this.panel_0_17.SuspendLayout();
            this.panel_1_17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlueEffect)).BeginInit();

            this.panel_0_7.SuspendLayout();
            this.panel_1_7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSmoothSkinEffect)).BeginInit();
            
            this.panel_0_8.SuspendLayout();
            this.panel_1_8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHighLightTone)).BeginInit();
            
            this.panel_0_9.SuspendLayout();
            this.panel_1_9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShadowTone)).BeginInit();
            
            this.panel_0_10.SuspendLayout();
            this.panel_1_10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor)).BeginInit();
            
            this.panel_0_11.SuspendLayout();
            this.panel_1_11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSharpness)).BeginInit();
           
            this.panel_0_12.SuspendLayout();
            this.panel_1_12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNoiseReducation)).BeginInit();
            
            this.panel_0_16.SuspendLayout();
            this.panel_1_16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClarity)).BeginInit();
            
            this.panel_0_13.SuspendLayout();
            this.panel_1_13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLongExposureNR)).BeginInit();
           
            this.panel_0_14.SuspendLayout();
            this.panel_1_14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColorSpace)).BeginInit();

            this.SuspendLayout();

            // design_LayoutTable
            resources.ApplyResources(this.design_LayoutTable, "design_LayoutTable");
            this.design_LayoutTable.BackColor = Color.Transparent;
            this.design_LayoutTable.Controls.Add(this.panel_0_0, 0, 0);
            this.design_LayoutTable.Controls.Add(this.panel_1_0, 1, 0);
            this.design_LayoutTable.Controls.Add(this.panel_0_1, 0, 1);
            this.design_LayoutTable.Controls.Add(this.panel_1_1, 1, 1);
            this.design_LayoutTable.Controls.Add(this.panel_0_2, 0, 2);
            this.design_LayoutTable.Controls.Add(this.panel_1_2, 1, 2);
            this.design_LayoutTable.Controls.Add(this.panel_0_3, 0, 3);
            this.design_LayoutTable.Controls.Add(this.panel_1_3, 1, 3);
            this.design_LayoutTable.Controls.Add(this.panel_0_15, 0, 4);
            this.design_LayoutTable.Controls.Add(this.panel_1_15, 1, 4);
            this.design_LayoutTable.Controls.Add(this.panel_0_4, 0, 5);
            this.design_LayoutTable.Controls.Add(this.panel_1_4, 1, 5);
            this.design_LayoutTable.Controls.Add(this.panel_0_5, 0, 6);
            this.design_LayoutTable.Controls.Add(this.panel_1_5, 1, 6);
            this.design_LayoutTable.Controls.Add(this.panel_0_6, 0, 7);
            this.design_LayoutTable.Controls.Add(this.panel_1_6, 1, 7);
            this.design_LayoutTable.Controls.Add(this.panel_0_17, 0, 8);
            this.design_LayoutTable.Controls.Add(this.panel_1_17, 1, 8);
            this.design_LayoutTable.Controls.Add(this.panel_0_7, 0, 9);
            this.design_LayoutTable.Controls.Add(this.panel_1_7, 1, 9);
			this.design_LayoutTable.Controls.Add(this.panel_0_8, 0, 10);
			this.design_LayoutTable.Controls.Add(this.panel_1_8, 1, 10);
			this.design_LayoutTable.Controls.Add(this.panel_0_9, 0, 11);
			this.design_LayoutTable.Controls.Add(this.panel_1_9, 1, 11);
			this.design_LayoutTable.Controls.Add(this.panel_0_10, 0, 12);
			this.design_LayoutTable.Controls.Add(this.panel_1_10, 1, 12);
			this.design_LayoutTable.Controls.Add(this.panel_0_11, 0, 13);
			this.design_LayoutTable.Controls.Add(this.panel_1_11, 1, 13);
			this.design_LayoutTable.Controls.Add(this.panel_0_12, 0, 14);
            this.design_LayoutTable.Controls.Add(this.panel_1_12, 1, 14);
            this.design_LayoutTable.Controls.Add(this.panel_0_16, 0, 15);
            this.design_LayoutTable.Controls.Add(this.panel_1_16, 1, 15);
            this.design_LayoutTable.Controls.Add(this.panel_0_13, 0, 16);
            this.design_LayoutTable.Controls.Add(this.panel_1_13, 1, 16);
            this.design_LayoutTable.Controls.Add(this.panel_0_14, 0, 17);
            this.design_LayoutTable.Controls.Add(this.panel_1_14, 1, 17);
            this.design_LayoutTable.Name = "design_LayoutTable";

            // panel_0_0
            resources.ApplyResources(this.panel_0_0, "panel_0_0");
            this.panel_0_0.Controls.Add(this.lbl_ImageSize);
            this.panel_0_0.Name = "panel_0_0";

            // lbl_ImageSize
            resources.ApplyResources(this.lbl_ImageSize, "lbl_ImageSize");
            this.lbl_ImageSize.AutoEllipsis = true;
            this.lbl_ImageSize.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                    , (int)(((byte)(240)))
                                    , (int)(((byte)(240))));
            this.lbl_ImageSize.Name = "lbl_ImageSize";
            this.lbl_ImageSize.UseMnemonic = false;

            // panel_1_0
            resources.ApplyResources(this.panel_1_0, "panel_1_0");
            this.panel_1_0.Controls.Add(this.lbl_ImageSizeValue);
            this.panel_1_0.Controls.Add(this.pictureBoxImageSize);
            this.panel_1_0.Name = "panel_1_0";

            // pictureBoxImageSize
            resources.ApplyResources(this.pictureBoxImageSize, "pictureBoxImageSize");
            this.pictureBoxImageSize.Name = "pictureBoxImageSize";
            this.pictureBoxImageSize.TabStop = false;
            this.pictureBoxImageSize.Click += new EventHandler(ImageSize_Click);
            this.pictureBoxImageSize.MouseWheel += new MouseEventHandler(ImageSize_MouseWheel);

            // lbl_ImageSizeValue
            resources.ApplyResources(this.lbl_ImageSizeValue, "lbl_ImageSizeValue");
            this.lbl_ImageSizeValue.AutoEllipsis = true;
            this.lbl_ImageSizeValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                   , (int)(((byte)(240)))
                                                   , (int)(((byte)(240))));
            this.lbl_ImageSizeValue.Name = "lbl_ImageSizeValue";
            this.lbl_ImageSizeValue.UseMnemonic = false;
            this.lbl_ImageSizeValue.Click += new EventHandler(ImageSize_Click);

            // panel_0_1
            resources.ApplyResources(this.panel_0_1, "panel_0_1");
            this.panel_0_1.Controls.Add(this.panel_0_1_line);
            this.panel_0_1.Controls.Add(this.lbl_ImageQuality);
            this.panel_0_1.Name = "panel_0_1";

            // panel_0_1_line
            resources.ApplyResources(this.panel_0_1_line, "panel_0_1_line");
            this.panel_0_1_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_1_line.Name = "panel_0_1_line";

            // lbl_ImageQuality
            resources.ApplyResources(this.lbl_ImageQuality, "lbl_ImageQuality");
            this.lbl_ImageQuality.AutoEllipsis = true;
            this.lbl_ImageQuality.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                , (int)(((byte)(240)))
                                                , (int)(((byte)(240))));
            this.lbl_ImageQuality.Name = "lbl_ImageQuality";
            this.lbl_ImageQuality.UseMnemonic = false;

            // panel_1_1
            resources.ApplyResources(this.panel_1_1, "panel_1_1");
            this.panel_1_1.Controls.Add(this.panel_1_1_line);
            this.panel_1_1.Controls.Add(this.lbl_ImageQualityValue);
            this.panel_1_1.Controls.Add(this.pictureBoxImageQuality);
            this.panel_1_1.Name = "panel_1_1";

            // panel_1_1_line
            resources.ApplyResources(this.panel_1_1_line, "panel_1_1_line");
            this.panel_1_1_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_1_line.Name = "panel_1_1_line";

            // pictureBoxImageQuality
            resources.ApplyResources(this.pictureBoxImageQuality, "pictureBoxImageQuality");
            this.pictureBoxImageQuality.Name = "pictureBoxImageQuality";
            this.pictureBoxImageQuality.TabStop = false;
            this.pictureBoxImageQuality.Click += new EventHandler(ImageQuality_Click);
            this.pictureBoxImageQuality.MouseWheel += new MouseEventHandler(ImageQuality_MouseWheel);

            // lbl_ImageQualityValue
            resources.ApplyResources(this.lbl_ImageQualityValue, "lbl_ImageQualityValue");
            this.lbl_ImageQualityValue.AutoEllipsis = true;
            this.lbl_ImageQualityValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                     , (int)(((byte)(240)))
                                                     , (int)(((byte)(240))));
            this.lbl_ImageQualityValue.Name = "lbl_ImageQualityValue";
            this.lbl_ImageQualityValue.UseMnemonic = false;
            this.lbl_ImageQualityValue.Click += new EventHandler(ImageQuality_Click);

            // panel_0_2
            resources.ApplyResources(this.panel_0_2, "panel_0_2");
            this.panel_0_2.Controls.Add(this.panel_0_2_line);
            this.panel_0_2.Controls.Add(this.lbl_FilmSimulation);
            this.panel_0_2.Name = "panel_0_2";

            // panel_0_2_line
            resources.ApplyResources(this.panel_0_2_line, "panel_0_2_line");
            this.panel_0_2_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_2_line.Name = "panel_0_2_line";

            // lbl_FilmSimulation
            resources.ApplyResources(this.lbl_FilmSimulation, "lbl_FilmSimulation");
            this.lbl_FilmSimulation.AutoEllipsis = true;
            this.lbl_FilmSimulation.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                  , (int)(((byte)(240)))
                                                  , (int)(((byte)(240))));
            this.lbl_FilmSimulation.Name = "lbl_FilmSimulation";
            this.lbl_FilmSimulation.UseMnemonic = false;

            // panel_1_2
            resources.ApplyResources(this.panel_1_2, "panel_1_2");
            this.panel_1_2.Controls.Add(this.panel_1_2_line);
            this.panel_1_2.Controls.Add(this.lbl_FilmSimulationValue);
            this.panel_1_2.Controls.Add(this.pictureBoxFilmSimulation);
            this.panel_1_2.Name = "panel_1_2";

            // panel_1_2_line
            resources.ApplyResources(this.panel_1_2_line, "panel_1_2_line");
            this.panel_1_2_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_2_line.Name = "panel_1_2_line";

            // pictureBoxFilmSimulation
            resources.ApplyResources(this.pictureBoxFilmSimulation, "pictureBoxFilmSimulation");
            this.pictureBoxFilmSimulation.Name = "pictureBoxFilmSimulation";
            this.pictureBoxFilmSimulation.TabStop = false;
            this.pictureBoxFilmSimulation.Click += new EventHandler(FilmSimulation_Click);
            this.pictureBoxFilmSimulation.MouseWheel += new MouseEventHandler(FilmSimulation_MouseWheel);

            // lbl_FilmSimulationValue
            resources.ApplyResources(this.lbl_FilmSimulationValue, "lbl_FilmSimulationValue");
            this.lbl_FilmSimulationValue.AutoEllipsis = true;
            this.lbl_FilmSimulationValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                       , (int)(((byte)(240)))
                                                       , (int)(((byte)(240))));
            this.lbl_FilmSimulationValue.Name = "lbl_FilmSimulationValue";
            this.lbl_FilmSimulationValue.UseMnemonic = false;
            this.lbl_FilmSimulationValue.Click += new EventHandler(FilmSimulation_Click);

            // panel_0_3
            resources.ApplyResources(this.panel_0_3, "panel_0_3");
            this.panel_0_3.Controls.Add(this.panel_0_3_line);
            this.panel_0_3.Controls.Add(this.lbl_BlackImageTone);
            this.panel_0_3.Name = "panel_0_3";

            // panel_0_3_line
            resources.ApplyResources(this.panel_0_3_line, "panel_0_3_line");
            this.panel_0_3_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_3_line.Name = "panel_0_3_line";

            // lbl_BlackImageTone
            resources.ApplyResources(this.lbl_BlackImageTone, "lbl_BlackImageTone");
            this.lbl_BlackImageTone.AutoEllipsis = true;
            this.lbl_BlackImageTone.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                  , (int)(((byte)(240)))
                                                  , (int)(((byte)(240))));
            this.lbl_BlackImageTone.Name = "lbl_BlackImageTone";
            this.lbl_BlackImageTone.UseMnemonic = false;

            // panel_1_3
            resources.ApplyResources(this.panel_1_3, "panel_1_3");
            this.panel_1_3.Controls.Add(this.panel_1_3_line);
            this.panel_1_3.Controls.Add(this.lbl_BlackImageToneValue);
            this.panel_1_3.Controls.Add(this.pictureBoxBlackImageTone);
            this.panel_1_3.Name = "panel_1_3";

            // panel_1_3_line
            resources.ApplyResources(this.panel_1_3_line, "panel_1_3_line");
            this.panel_1_3_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_3_line.Name = "panel_1_3_line";

            // pictureBoxBlackImageTone
            resources.ApplyResources(this.pictureBoxBlackImageTone, "pictureBoxBlackImageTone");
            this.pictureBoxBlackImageTone.Name = "pictureBoxBlackImageTone";
            this.pictureBoxBlackImageTone.TabStop = false;
            this.pictureBoxBlackImageTone.Click += new EventHandler(BlackImageTone_Click);
            this.pictureBoxBlackImageTone.MouseWheel += new MouseEventHandler(BlackImageTone_MouseWheel);

            // lbl_BlackImageToneValue
            resources.ApplyResources(this.lbl_BlackImageToneValue, "lbl_BlackImageToneValue");
            this.lbl_BlackImageToneValue.AutoEllipsis = true;
            this.lbl_BlackImageToneValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                      , (int)(((byte)(240)))
                                                      , (int)(((byte)(240))));
            this.lbl_BlackImageToneValue.Name = "lbl_BlackImageToneValue";
            this.lbl_BlackImageToneValue.UseMnemonic = false;
            this.lbl_BlackImageToneValue.Click += new EventHandler(BlackImageTone_Click);

            // panel_0_15
            resources.ApplyResources(this.panel_0_15, "panel_0_15");
            this.panel_0_15.Controls.Add(this.panel_0_15_line);
            this.panel_0_15.Controls.Add(this.lbl_ColorMonochrome);
            this.panel_0_15.Name = "panel_0_15";

            // panel_0_15_line
            resources.ApplyResources(this.panel_0_15_line, "panel_0_15_line");
            this.panel_0_15_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_15_line.Name = "panel_0_15_line";

            // lbl_ColorMonochrome
            resources.ApplyResources(this.lbl_ColorMonochrome, "lbl_ColorMonochrome");
            this.lbl_ColorMonochrome.AutoEllipsis = true;
            this.lbl_ColorMonochrome.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                    , (int)(((byte)(240)))
                                                    , (int)(((byte)(240))));
            this.lbl_ColorMonochrome.Name = "lbl_ColorMonochrome";
            this.lbl_ColorMonochrome.UseMnemonic = false;

            // panel_1_15
            resources.ApplyResources(this.panel_1_15, "panel_1_15");
            this.panel_1_15.Controls.Add(this.panel_1_15_line);
            this.panel_1_15.Controls.Add(this.lbl_ColorMonochromeValue);
            this.panel_1_15.Controls.Add(this.pictureBoxColorMonochrome);
            this.panel_1_15.Name = "panel_1_15";

            // panel_1_15_line
            resources.ApplyResources(this.panel_1_15_line, "panel_1_15_line");
            this.panel_1_15_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_15_line.Name = "panel_1_15_line";

            // pictureBoxColorMonochrome
            resources.ApplyResources(this.pictureBoxColorMonochrome, "pictureBoxColorMonochrome");
            this.pictureBoxColorMonochrome.Name = "pictureBoxColorMonochrome";
            this.pictureBoxColorMonochrome.TabStop = false;
            this.pictureBoxColorMonochrome.Click += new EventHandler(ColorMonochrome_Click);

            // lbl_ColorMonochromeValue
            resources.ApplyResources(this.lbl_ColorMonochromeValue, "lbl_ColorMonochromeValue");
            this.lbl_ColorMonochromeValue.AutoEllipsis = true;
            this.lbl_ColorMonochromeValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                         , (int)(((byte)(240)))
                                                         , (int)(((byte)(240))));
            this.lbl_ColorMonochromeValue.Name = "lbl_ColorMonochromeValue";
            this.lbl_ColorMonochromeValue.UseMnemonic = false;
            this.lbl_ColorMonochromeValue.Click += new EventHandler(ColorMonochrome_Click);

            // panel_0_4
            resources.ApplyResources(this.panel_0_4, "panel_0_4");
            this.panel_0_4.Controls.Add(this.panel_0_4_line);
            this.panel_0_4.Controls.Add(this.lbl_WideDynamicRange);
            this.panel_0_4.Name = "panel_0_4";

            // panel_0_4_line
            resources.ApplyResources(this.panel_0_4_line, "panel_0_4_line");
            this.panel_0_4_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_4_line.Name = "panel_0_4_line";

            // lbl_WideDynamicRange
            resources.ApplyResources(this.lbl_WideDynamicRange, "lbl_WideDynamicRange");
            this.lbl_WideDynamicRange.AutoEllipsis = true;
            this.lbl_WideDynamicRange.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                   , (int)(((byte)(240)))
                                                   , (int)(((byte)(240))));
            this.lbl_WideDynamicRange.Name = "lbl_WideDynamicRange";
            this.lbl_WideDynamicRange.UseMnemonic = false;

            // panel_1_4
            resources.ApplyResources(this.panel_1_4, "panel_1_4");
            this.panel_1_4.Controls.Add(this.panel_1_4_line);
            this.panel_1_4.Controls.Add(this.lbl_WideDynamicRangeValue);
            this.panel_1_4.Controls.Add(this.pictureBoxWideDynamicRange);
            this.panel_1_4.Name = "panel_1_4";

            // panel_1_4_line
            resources.ApplyResources(this.panel_1_4_line, "panel_1_4_line");
            this.panel_1_4_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_4_line.Name = "panel_1_4_line";
            
            // lbl_WideDynamicRangeValue
            resources.ApplyResources(this.lbl_WideDynamicRangeValue, "lbl_WideDynamicRangeValue");
            this.lbl_WideDynamicRangeValue.AutoEllipsis = true;
            this.lbl_WideDynamicRangeValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                        , (int)(((byte)(240)))
                                                        , (int)(((byte)(240))));
            this.lbl_WideDynamicRangeValue.Name = "lbl_WideDynamicRangeValue";
            this.lbl_WideDynamicRangeValue.UseMnemonic = false;
            this.lbl_WideDynamicRangeValue.Click += new EventHandler(WideDynamicRange_Click);


            // pictureBoxWideDynamicRange
            resources.ApplyResources(this.pictureBoxWideDynamicRange, "pictureBoxWideDynamicRange");
            this.pictureBoxWideDynamicRange.Name = "pictureBoxWideDynamicRange";
            this.pictureBoxWideDynamicRange.TabStop = false;
            this.pictureBoxWideDynamicRange.Click += new EventHandler(WideDynamicRange_Click);
            this.pictureBoxWideDynamicRange.MouseWheel += new MouseEventHandler(WideDynamicRange_MouseWheel);

            // panel_0_5
            resources.ApplyResources(this.panel_0_5, "panel_0_5");
            this.panel_0_5.Controls.Add(this.lbl_GrainEffectSize);
            this.panel_0_5.Controls.Add(this.lbl_Strenth);
            this.panel_0_5.Controls.Add(this.panel_0_5_line);
            this.panel_0_5.Controls.Add(this.lbl_GrainEffect);
            this.panel_0_5.Name = "panel_0_5";

            // lbl_GrainEffectSize
            resources.ApplyResources(this.lbl_GrainEffectSize, "lbl_GrainEffectSize");
            this.lbl_GrainEffectSize.AutoEllipsis = true;
            this.lbl_GrainEffectSize.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                    , (int)(((byte)(240)))
                                                    , (int)(((byte)(240))));
            this.lbl_GrainEffectSize.Name = "lbl_GrainEffectSize";
            this.lbl_GrainEffectSize.UseMnemonic = false;

            // lbl_Strenth
            resources.ApplyResources(this.lbl_Strenth, "lbl_Strenth");
            this.lbl_Strenth.AutoEllipsis = true;
            this.lbl_Strenth.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                            , (int)(((byte)(240)))
                                            , (int)(((byte)(240))));
            this.lbl_Strenth.Name = "lbl_Strenth";
            this.lbl_Strenth.UseMnemonic = false;

            // panel_0_5_line
            resources.ApplyResources(this.panel_0_5_line, "panel_0_5_line");
            this.panel_0_5_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_5_line.Name = "panel_0_5_line";

            // lbl_GrainEffect
            resources.ApplyResources(this.lbl_GrainEffect, "lbl_GrainEffect");
            this.lbl_GrainEffect.AutoEllipsis = true;
            this.lbl_GrainEffect.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                , (int)(((byte)(240)))
                                                , (int)(((byte)(240))));
            this.lbl_GrainEffect.Name = "lbl_GrainEffect";
            this.lbl_GrainEffect.UseMnemonic = false;

            // panel_1_5
            resources.ApplyResources(this.panel_1_5, "panel_1_5");
            this.panel_1_5.Controls.Add(this.pictureBoxGrainEffectSize);
            this.panel_1_5.Controls.Add(this.lbl_GrainEffectSizeValue);
            this.panel_1_5.Controls.Add(this.panel_1_5_line);
            this.panel_1_5.Controls.Add(this.lbl_GrainEffectValue);
            this.panel_1_5.Controls.Add(this.pictureBoxGrainEffect);
            this.panel_1_5.Name = "panel_1_5";

            // pictureBoxGrainEffectSize
            resources.ApplyResources(this.pictureBoxGrainEffectSize, "pictureBoxGrainEffectSize");
            this.pictureBoxGrainEffectSize.Name = "pictureBoxGrainEffectSize";
            this.pictureBoxGrainEffectSize.TabStop = false;
            this.pictureBoxGrainEffectSize.Click += new EventHandler(GrainEffectSize_Click);
            this.pictureBoxGrainEffectSize.MouseWheel += new MouseEventHandler(GrainEffect_MouseWheel);
            // lbl_GrainEffectSizeValue
            resources.ApplyResources(this.lbl_GrainEffectSizeValue, "lbl_GrainEffectSizeValue");
            this.lbl_GrainEffectSizeValue.AutoEllipsis = true;
            this.lbl_GrainEffectSizeValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                         , (int)(((byte)(240)))
                                                         , (int)(((byte)(240))));
            this.lbl_GrainEffectSizeValue.Name = "lbl_GrainEffectSizeValue";
            this.lbl_GrainEffectSizeValue.UseMnemonic = false;
            this.lbl_GrainEffectSizeValue.Click += new EventHandler(GrainEffectSize_Click);
            
            // panel_1_5_line
            resources.ApplyResources(this.panel_1_5_line, "panel_1_5_line");
            this.panel_1_5_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_5_line.Name = "panel_1_5_line";

            // lbl_GrainEffectValue
            resources.ApplyResources(this.lbl_GrainEffectValue, "lbl_GrainEffectValue");
            this.lbl_GrainEffectValue.AutoEllipsis = true;
            this.lbl_GrainEffectValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                     , (int)(((byte)(240)))
                                                     , (int)(((byte)(240))));
            this.lbl_GrainEffectValue.Name = "lbl_GrainEffectValue";
            this.lbl_GrainEffectValue.UseMnemonic = false;
            this.lbl_GrainEffectValue.Click += new EventHandler(GrainEffect_Click);

            // pictureBoxGrainEffect
            resources.ApplyResources(this.pictureBoxGrainEffect, "pictureBoxGrainEffect");
            this.pictureBoxGrainEffect.Name = "pictureBoxGrainEffect";
            this.pictureBoxGrainEffect.TabStop = false;
            this.pictureBoxGrainEffect.Click += new EventHandler(GrainEffect_Click);
            this.pictureBoxGrainEffect.MouseWheel += new MouseEventHandler(GrainEffect_MouseWheel);

            // panel_0_6
            resources.ApplyResources(this.panel_0_6, "panel_0_6");
            this.panel_0_6.Controls.Add(this.panel_0_6_line);
            this.panel_0_6.Controls.Add(this.lbl_Shadowing);
            this.panel_0_6.Name = "panel_0_6";

            // panel_0_6_line
            resources.ApplyResources(this.panel_0_6_line, "panel_0_6_line");
            this.panel_0_6_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_6_line.Name = "panel_0_6_line";

            // lbl_Shadowing
            resources.ApplyResources(this.lbl_Shadowing, "lbl_Shadowing");
            this.lbl_Shadowing.AutoEllipsis = true;
            this.lbl_Shadowing.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                              , (int)(((byte)(240)))
                                              , (int)(((byte)(240))));
            this.lbl_Shadowing.Name = "lbl_Shadowing";
            this.lbl_Shadowing.UseMnemonic = false;

            // panel_1_6
            resources.ApplyResources(this.panel_1_6, "panel_1_6");
            this.panel_1_6.Controls.Add(this.panel_1_6_line);
            this.panel_1_6.Controls.Add(this.lbl_ShadowingValue);
            this.panel_1_6.Controls.Add(this.pictureBoxShadowing);
            this.panel_1_6.Name = "panel_1_6";

            // panel_1_6_line
            resources.ApplyResources(this.panel_1_6_line, "panel_1_6_line");
            this.panel_1_6_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_6_line.Name = "panel_1_6_line";
            
            // lbl_ShadowingValue
            resources.ApplyResources(this.lbl_ShadowingValue, "lbl_ShadowingValue");
            this.lbl_ShadowingValue.AutoEllipsis = true;
            this.lbl_ShadowingValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                   , (int)(((byte)(240)))
                                                   , (int)(((byte)(240))));
            this.lbl_ShadowingValue.Name = "lbl_ShadowingValue";
            this.lbl_ShadowingValue.UseMnemonic = false;
            this.lbl_ShadowingValue.Click += new EventHandler(Shadowing_Click);

            // pictureBoxShadowing
            resources.ApplyResources(this.pictureBoxShadowing, "pictureBoxShadowing");
            this.pictureBoxShadowing.Name = "pictureBoxShadowing";
            this.pictureBoxShadowing.TabStop = false;
            this.pictureBoxShadowing.Click += new EventHandler(Shadowing_Click);
            this.pictureBoxShadowing.MouseWheel += new MouseEventHandler(Shadowing_MouseWheel);

            // panel_0_17
            resources.ApplyResources(this.panel_0_17, "panel_0_17");
            this.panel_0_17.Controls.Add(this.panel_0_17_line);
            this.panel_0_17.Controls.Add(this.lbl_BlueEffect);
            this.panel_0_17.Name = "panel_0_17";

            // panel_0_17_line
            resources.ApplyResources(this.panel_0_17_line, "panel_0_17_line");
            this.panel_0_17_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_17_line.Name = "panel_0_17_line";

            // lbl_BlueEffect
            resources.ApplyResources(this.lbl_BlueEffect, "lbl_BlueEffect");
            this.lbl_BlueEffect.AutoEllipsis = true;
            this.lbl_BlueEffect.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                               , (int)(((byte)(240)))
                                               , (int)(((byte)(240))));
            this.lbl_BlueEffect.Name = "lbl_BlueEffect";
            this.lbl_BlueEffect.UseMnemonic = false;

            // panel_1_17
            resources.ApplyResources(this.panel_1_17, "panel_1_17");
            this.panel_1_17.Controls.Add(this.panel_1_17_line);
            this.panel_1_17.Controls.Add(this.lbl_BlueEffectValue);
            this.panel_1_17.Controls.Add(this.pictureBoxBlueEffect);
            this.panel_1_17.Name = "panel_1_17";

            // panel_1_17_line
            resources.ApplyResources(this.panel_1_17_line, "panel_1_17_line");
            this.panel_1_17_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_17_line.Name = "panel_1_17_line";
            
            // lbl_BlueEffectValue
            resources.ApplyResources(this.lbl_BlueEffectValue, "lbl_BlueEffectValue");
            this.lbl_BlueEffectValue.AutoEllipsis = true;
            this.lbl_BlueEffectValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                    , (int)(((byte)(240)))
                                                    , (int)(((byte)(240))));
            this.lbl_BlueEffectValue.Name = "lbl_BlueEffectValue";
            this.lbl_BlueEffectValue.UseMnemonic = false;
            this.lbl_BlueEffectValue.Click += new EventHandler(BlueEffect_Click);

            // pictureBoxBlueEffect
            resources.ApplyResources(this.pictureBoxBlueEffect, "pictureBoxBlueEffect");
            this.pictureBoxBlueEffect.Name = "pictureBoxBlueEffect";
            this.pictureBoxBlueEffect.TabStop = false;
            this.pictureBoxBlueEffect.Click += new EventHandler(BlueEffect_Click);
            this.pictureBoxBlueEffect.MouseWheel += new MouseEventHandler(BlueEffect_MouseWheel);

            // panel_0_7
            resources.ApplyResources(this.panel_0_7, "panel_0_7");
            this.panel_0_7.Controls.Add(this.panel_0_7_line);
            this.panel_0_7.Controls.Add(this.lbl_SmoothSkinEffect);
            this.panel_0_7.Name = "panel_0_7";

            // panel_0_7_line
            resources.ApplyResources(this.panel_0_7_line, "panel_0_7_line");
            this.panel_0_7_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_7_line.Name = "panel_0_7_line";

            // lbl_SmoothSkinEffect
            resources.ApplyResources(this.lbl_SmoothSkinEffect, "lbl_SmoothSkinEffect");
            this.lbl_SmoothSkinEffect.AutoEllipsis = true;
            this.lbl_SmoothSkinEffect.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                    , (int)(((byte)(240)))
                                                    , (int)(((byte)(240))));
            this.lbl_SmoothSkinEffect.Name = "lbl_SmoothSkinEffect";
            this.lbl_SmoothSkinEffect.UseMnemonic = false;

            // panel_1_7
            resources.ApplyResources(this.panel_1_7, "panel_1_7");
            this.panel_1_7.Controls.Add(this.panel_1_7_line);
            this.panel_1_7.Controls.Add(this.lbl_SmoothSkinEffectValue);
            this.panel_1_7.Controls.Add(this.pictureBoxSmoothSkinEffect);
            this.panel_1_7.Name = "panel_1_7";

            // panel_1_7_line
            resources.ApplyResources(this.panel_1_7_line, "panel_1_7_line");
            this.panel_1_7_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_7_line.Name = "panel_1_7_line";
            
            // lbl_SmoothSkinEffectValue
            resources.ApplyResources(this.lbl_SmoothSkinEffectValue, "lbl_SmoothSkinEffectValue");
            this.lbl_SmoothSkinEffectValue.AutoEllipsis = true;
            this.lbl_SmoothSkinEffectValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                         , (int)(((byte)(240)))
                                                         , (int)(((byte)(240))));
            this.lbl_SmoothSkinEffectValue.Name = "lbl_SmoothSkinEffectValue";
            this.lbl_SmoothSkinEffectValue.UseMnemonic = false;
            this.lbl_SmoothSkinEffectValue.Click += new EventHandler(SmoothSkinEffect_Click);

            // pictureBoxSmoothSkinEffect
            resources.ApplyResources(this.pictureBoxSmoothSkinEffect, "pictureBoxSmoothSkinEffect");
            this.pictureBoxSmoothSkinEffect.Name = "pictureBoxSmoothSkinEffect";
            this.pictureBoxSmoothSkinEffect.TabStop = false;
            this.pictureBoxSmoothSkinEffect.Click += new EventHandler(SmoothSkinEffect_Click);
            this.pictureBoxSmoothSkinEffect.MouseWheel += new MouseEventHandler(SmoothSkinEffect_MouseWheel);

            // panel_0_8
            resources.ApplyResources(this.panel_0_8, "panel_0_8");
            this.panel_0_8.Controls.Add(this.panel_0_8_line);
            this.panel_0_8.Controls.Add(this.lbl_HighLightTone);
            this.panel_0_8.Name = "panel_0_8";

            // panel_0_8_line
            resources.ApplyResources(this.panel_0_8_line, "panel_0_8_line");
            this.panel_0_8_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_8_line.Name = "panel_0_8_line";

            // lbl_HighLightTone
            resources.ApplyResources(this.lbl_HighLightTone, "lbl_HighLightTone");
            this.lbl_HighLightTone.AutoEllipsis = true;
            this.lbl_HighLightTone.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                 , (int)(((byte)(240)))
                                                 , (int)(((byte)(240))));
            this.lbl_HighLightTone.Name = "lbl_HighLightTone";
            this.lbl_HighLightTone.UseMnemonic = false;

            // panel_1_8
            resources.ApplyResources(this.panel_1_8, "panel_1_8");
            this.panel_1_8.Controls.Add(this.panel_1_8_line);
            this.panel_1_8.Controls.Add(this.lbl_HighLightToneValue);
            this.panel_1_8.Controls.Add(this.pictureBoxHighLightTone);
            this.panel_1_8.Name = "panel_1_8";

            // panel_1_8_line
            resources.ApplyResources(this.panel_1_8_line, "panel_1_8_line");
            this.panel_1_8_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_8_line.Name = "panel_1_8_line";
            
            // lbl_HighLightToneValue
            resources.ApplyResources(this.lbl_HighLightToneValue, "lbl_HighLightToneValue");
            this.lbl_HighLightToneValue.AutoEllipsis = true;
            this.lbl_HighLightToneValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                       , (int)(((byte)(240)))
                                                       , (int)(((byte)(240))));
            this.lbl_HighLightToneValue.Name = "lbl_HighLightToneValue";
            this.lbl_HighLightToneValue.UseMnemonic = false;
            this.lbl_HighLightToneValue.Click += new EventHandler(HighLightTone_Click);

            // pictureBoxHighLightTone
            resources.ApplyResources(this.pictureBoxHighLightTone, "pictureBoxHighLightTone");
            this.pictureBoxHighLightTone.Name = "pictureBoxHighLightTone";
            this.pictureBoxHighLightTone.TabStop = false;
            this.pictureBoxHighLightTone.Click += new EventHandler(HighLightTone_Click);
            this.pictureBoxHighLightTone.MouseWheel += new MouseEventHandler(HighLightTone_MouseWheel);

            // panel_0_9
            resources.ApplyResources(this.panel_0_9, "panel_0_9");
            this.panel_0_9.Controls.Add(this.panel_0_9_line);
            this.panel_0_9.Controls.Add(this.lbl_ShadowTone);
            this.panel_0_9.Name = "panel_0_9";

            // panel_0_9_line
            resources.ApplyResources(this.panel_0_9_line, "panel_0_9_line");
            this.panel_0_9_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_9_line.Name = "panel_0_9_line";

            // lbl_ShadowTone
            resources.ApplyResources(this.lbl_ShadowTone, "lbl_ShadowTone");
            this.lbl_ShadowTone.AutoEllipsis = true;
            this.lbl_ShadowTone.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                               , (int)(((byte)(240)))
                                               , (int)(((byte)(240))));
            this.lbl_ShadowTone.Name = "lbl_ShadowTone";
            this.lbl_ShadowTone.UseMnemonic = false;

            // panel_1_9
            resources.ApplyResources(this.panel_1_9, "panel_1_9");
            this.panel_1_9.Controls.Add(this.panel_1_9_line);
            this.panel_1_9.Controls.Add(this.lbl_ShadowToneValue);
            this.panel_1_9.Controls.Add(this.pictureBoxShadowTone);
            this.panel_1_9.Name = "panel_1_9";

            // panel_1_9_line
            resources.ApplyResources(this.panel_1_9_line, "panel_1_9_line");
            this.panel_1_9_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_9_line.Name = "panel_1_9_line";
            
            // lbl_ShadowToneValue
            resources.ApplyResources(this.lbl_ShadowToneValue, "lbl_ShadowToneValue");
            this.lbl_ShadowToneValue.AutoEllipsis = true;
            this.lbl_ShadowToneValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                    , (int)(((byte)(240)))
                                                    , (int)(((byte)(240))));
            this.lbl_ShadowToneValue.Name = "lbl_ShadowToneValue";
            this.lbl_ShadowToneValue.UseMnemonic = false;
            this.lbl_ShadowToneValue.Click += new EventHandler(ShadowTone_Click);

            // pictureBoxShadowTone
            resources.ApplyResources(this.pictureBoxShadowTone, "pictureBoxShadowTone");
            this.pictureBoxShadowTone.Name = "pictureBoxShadowTone";
            this.pictureBoxShadowTone.TabStop = false;
            this.pictureBoxShadowTone.Click += new EventHandler(ShadowTone_Click);
            this.pictureBoxShadowTone.MouseWheel += new MouseEventHandler(ShadowTone_MouseWheel);

            // panel_0_10
            resources.ApplyResources(this.panel_0_10, "panel_0_10");
            this.panel_0_10.Controls.Add(this.panel_0_10_line);
            this.panel_0_10.Controls.Add(this.lbl_Color);
            this.panel_0_10.Name = "panel_0_10";

            // panel_0_10_line
            resources.ApplyResources(this.panel_0_10_line, "panel_0_10_line");
            this.panel_0_10_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_10_line.Name = "panel_0_10_line";

            // lbl_Color
            resources.ApplyResources(this.lbl_Color, "lbl_Color");
            this.lbl_Color.AutoEllipsis = true;
            this.lbl_Color.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                            , (int)(((byte)(240)))
                                            , (int)(((byte)(240))));
            this.lbl_Color.Name = "lbl_Color";
            this.lbl_Color.UseMnemonic = false;

            // panel_1_10
            resources.ApplyResources(this.panel_1_10, "panel_1_10");
            this.panel_1_10.Controls.Add(this.panel_1_10_line);
            this.panel_1_10.Controls.Add(this.lbl_ColorValue);
            this.panel_1_10.Controls.Add(this.pictureBoxColor);
            this.panel_1_10.Name = "panel_1_10";

            // panel_1_10_line
            resources.ApplyResources(this.panel_1_10_line, "panel_1_10_line");
            this.panel_1_10_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_10_line.Name = "panel_1_10_line";

            // lbl_ColorValue
            resources.ApplyResources(this.lbl_ColorValue, "lbl_ColorValue");
            this.lbl_ColorValue.AutoEllipsis = true;
            this.lbl_ColorValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                , (int)(((byte)(240)))
                                                , (int)(((byte)(240))));
            this.lbl_ColorValue.Name = "lbl_ColorValue";
            this.lbl_ColorValue.UseMnemonic = false;
            this.lbl_ColorValue.Click += new EventHandler(Color_Click);

            // pictureBoxColor
            resources.ApplyResources(this.pictureBoxColor, "pictureBoxColor");
            this.pictureBoxColor.Name = "pictureBoxColor";
            this.pictureBoxColor.TabStop = false;
            this.pictureBoxColor.Click += new EventHandler(Color_Click);
            this.pictureBoxColor.MouseWheel += new MouseEventHandler(Color_MouseWheel);

            // panel_0_11
            resources.ApplyResources(this.panel_0_11, "panel_0_11");
            this.panel_0_11.Controls.Add(this.panel_0_11_line);
            this.panel_0_11.Controls.Add(this.lbl_Sharpness);
            this.panel_0_11.Name = "panel_0_11";


            // panel_0_11_line
            resources.ApplyResources(this.panel_0_11_line, "panel_0_11_line");
            this.panel_0_11_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_11_line.Name = "panel_0_11_line";

            // lbl_Sharpness
            resources.ApplyResources(this.lbl_Sharpness, "lbl_Sharpness");
            this.lbl_Sharpness.AutoEllipsis = true;
            this.lbl_Sharpness.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                , (int)(((byte)(240)))
                                                , (int)(((byte)(240))));
            this.lbl_Sharpness.Name = "lbl_Sharpness";
            this.lbl_Sharpness.UseMnemonic = false;

            this.panel_1_11.Controls.Add(this.panel_1_11_line);
            this.panel_1_11.Controls.Add(this.lbl_SharpnessValue);
            this.panel_1_11.Controls.Add(this.pictureBoxSharpness);
            resources.ApplyResources(this.panel_1_11, "panel_1_11");
            this.panel_1_11.Name = "panel_1_11";

            // panel_1_11_line
            resources.ApplyResources(this.panel_1_11_line, "panel_1_11_line");
            this.panel_1_11_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_11_line.Name = "panel_1_11_line";

            // lbl_SharpnessValue
            resources.ApplyResources(this.lbl_SharpnessValue, "lbl_SharpnessValue");
            this.lbl_SharpnessValue.AutoEllipsis = true;
            this.lbl_SharpnessValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                       , (int)(((byte)(240)))
                                                       , (int)(((byte)(240))));
            this.lbl_SharpnessValue.Name = "lbl_SharpnessValue";
            this.lbl_SharpnessValue.UseMnemonic = false;
            this.lbl_SharpnessValue.Click += new EventHandler(Sharpness_Click);

            // pictureBoxSharpness
            resources.ApplyResources(this.pictureBoxSharpness, "pictureBoxSharpness");
            this.pictureBoxSharpness.Name = "pictureBoxSharpness";
            this.pictureBoxSharpness.TabStop = false;
            this.pictureBoxSharpness.Click += new EventHandler(Sharpness_Click);
            this.pictureBoxSharpness.MouseWheel += new MouseEventHandler(Sharpness_MouseWheel);

            // panel_0_12
            resources.ApplyResources(this.panel_0_12, "panel_0_12");
            this.panel_0_12.Controls.Add(this.panel_0_12_line);
            this.panel_0_12.Controls.Add(this.lbl_NoiseReducation);
            this.panel_0_12.Name = "panel_0_12";

            // panel_0_12_line
			resources.ApplyResources(this.panel_0_12_line, "panel_0_12_line");
            this.panel_0_12_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_12_line.Name = "panel_0_12_line";

            // lbl_NoiseReducation
            resources.ApplyResources(this.lbl_NoiseReducation, "lbl_NoiseReducation");
            this.lbl_NoiseReducation.AutoEllipsis = true;
            this.lbl_NoiseReducation.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                     , (int)(((byte)(240)))
                                                     , (int)(((byte)(240))));
            this.lbl_NoiseReducation.Name = "lbl_NoiseReducation";
            this.lbl_NoiseReducation.UseMnemonic = false;

            // panel_1_12
            resources.ApplyResources(this.panel_1_12, "panel_1_12");
			this.panel_1_12.Controls.Add(this.panel_1_12_line);
            this.panel_1_12.Controls.Add(this.lbl_NoiseReducationValue);
            this.panel_1_12.Controls.Add(this.pictureBoxNoiseReducation);
            this.panel_1_12.Name = "panel_1_12";

            // panel_1_12_line
            resources.ApplyResources(this.panel_1_12_line, "panel_1_12_line");
            this.panel_1_12_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_12_line.Name = "panel_1_12_line";
            
            // lbl_NoiseReducationValue
            resources.ApplyResources(this.lbl_NoiseReducationValue, "lbl_NoiseReducationValue");
            this.lbl_NoiseReducationValue.AutoEllipsis = true;
            this.lbl_NoiseReducationValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                          , (int)(((byte)(240)))
                                                          , (int)(((byte)(240))));
            this.lbl_NoiseReducationValue.Name = "lbl_NoiseReducationValue";
            this.lbl_NoiseReducationValue.UseMnemonic = false;
            this.lbl_NoiseReducationValue.Click += new EventHandler(NoiseReducation_Click);


            // pictureBoxNoiseReducation
            resources.ApplyResources(this.pictureBoxNoiseReducation, "pictureBoxNoiseReducation");
            this.pictureBoxNoiseReducation.Name = "pictureBoxNoiseReducation";
            this.pictureBoxNoiseReducation.TabStop = false;
            this.pictureBoxNoiseReducation.Click += new EventHandler(NoiseReducation_Click);
            this.pictureBoxNoiseReducation.MouseWheel += new MouseEventHandler(NoiseReducation_MouseWheel);

            // panel_0_16
            resources.ApplyResources(this.panel_0_16, "panel_0_16");
			this.panel_0_16.Controls.Add(this.panel_0_16_line);
            this.panel_0_16.Controls.Add(this.lbl_Clarity);
            this.panel_0_16.Name = "panel_0_16";

            // panel_0_16_line
            resources.ApplyResources(this.panel_0_16_line, "panel_0_16_line");
            this.panel_0_16_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_16_line.Name = "panel_0_16_line";

            // lbl_Clarity
            resources.ApplyResources(this.lbl_Clarity, "lbl_Clarity");
            this.lbl_Clarity.AutoEllipsis = true;
            this.lbl_Clarity.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                , (int)(((byte)(240)))
                                                , (int)(((byte)(240))));
            this.lbl_Clarity.Name = "lbl_Clarity";
            this.lbl_Clarity.UseMnemonic = false;

            // panel_1_16
            this.panel_1_16.Controls.Add(this.panel_1_16_line);
            this.panel_1_16.Controls.Add(this.pictureBoxClarity);
            this.panel_1_16.Controls.Add(this.lbl_ClarityValue);
            resources.ApplyResources(this.panel_1_16, "panel_1_16");
            this.panel_1_16.Name = "panel_1_16";

            // panel_1_16_line
            resources.ApplyResources(this.panel_1_16_line, "panel_1_16_line");
            this.panel_1_16_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_16_line.Name = "panel_1_16_line";

            // pictureBoxClarity
            resources.ApplyResources(this.pictureBoxClarity, "pictureBoxClarity");
            this.pictureBoxClarity.Name = "pictureBoxClarity";
            this.pictureBoxClarity.TabStop = false;
            this.pictureBoxClarity.Click += new EventHandler(Clarity_Click);
            this.pictureBoxClarity.MouseWheel += new MouseEventHandler(Clarity_MouseWheel);

            // lbl_ClarityValue
            resources.ApplyResources(this.lbl_ClarityValue, "lbl_ClarityValue");
            this.lbl_ClarityValue.AutoEllipsis = true;
            this.lbl_ClarityValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                               , (int)(((byte)(240)))
                                               , (int)(((byte)(240))));
            this.lbl_ClarityValue.Name = "lbl_ClarityValue";
            this.lbl_ClarityValue.UseMnemonic = false;
            this.lbl_ClarityValue.Click += new EventHandler(Clarity_Click);

            // panel_0_13
            resources.ApplyResources(this.panel_0_13, "panel_0_13");
			this.panel_0_13.Controls.Add(this.panel_0_13_line);
            this.panel_0_13.Controls.Add(this.lbl_LongExposureNR);
            this.panel_0_13.Name = "panel_0_13";

            // panel_0_13_line
            resources.ApplyResources(this.panel_0_13_line, "panel_0_13_line");
            this.panel_0_13_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_13_line.Name = "panel_0_13_line";

            // lbl_LongExposureNR
            resources.ApplyResources(this.lbl_LongExposureNR, "lbl_LongExposureNR");
            this.lbl_LongExposureNR.AutoEllipsis = true;
            this.lbl_LongExposureNR.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                  , (int)(((byte)(240)))
                                                  , (int)(((byte)(240))));
            this.lbl_LongExposureNR.Name = "lbl_LongExposureNR";
            this.lbl_LongExposureNR.UseMnemonic = false;

            // panel_1_13
            resources.ApplyResources(this.panel_1_13, "panel_1_13");
			this.panel_1_13.Controls.Add(this.panel_1_13_line);
            this.panel_1_13.Controls.Add(this.lbl_LongExposureNRValue);
            this.panel_1_13.Controls.Add(this.pictureBoxLongExposureNR);
            this.panel_1_13.Name = "panel_1_13";

            // panel_1_13_line
            resources.ApplyResources(this.panel_1_13_line, "panel_1_13_line");
            this.panel_1_13_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_13_line.Name = "panel_1_13_line";
            
            // lbl_LongExposureNRValue
            resources.ApplyResources(this.lbl_LongExposureNRValue, "lbl_LongExposureNRValue");
            this.lbl_LongExposureNRValue.AutoEllipsis = true;
            this.lbl_LongExposureNRValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                        , (int)(((byte)(240)))
                                                        , (int)(((byte)(240))));
            this.lbl_LongExposureNRValue.Name = "lbl_LongExposureNRValue";
            this.lbl_LongExposureNRValue.UseMnemonic = false;
            this.lbl_LongExposureNRValue.Click += new EventHandler(LongExposureNR_Click);

            // pictureBoxLongExposureNR
            resources.ApplyResources(this.pictureBoxLongExposureNR, "pictureBoxLongExposureNR");
            this.pictureBoxLongExposureNR.Name = "pictureBoxLongExposureNR";
            this.pictureBoxLongExposureNR.TabStop = false;
            this.pictureBoxLongExposureNR.Click += new EventHandler(LongExposureNR_Click);
            this.pictureBoxLongExposureNR.MouseWheel += new MouseEventHandler(LongExposureNR_MouseWheel);

            // panel_0_14
            resources.ApplyResources(this.panel_0_14, "panel_0_14");
			this.panel_0_14.Controls.Add(this.panel_0_14_line);
            this.panel_0_14.Controls.Add(this.lbl_ColorSpace);
            this.panel_0_14.Name = "panel_0_14";

            // panel_0_14_line
            resources.ApplyResources(this.panel_0_14_line, "panel_0_14_line");
            this.panel_0_14_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_0_14_line.Name = "panel_0_14_line";

            // lbl_ColorSpace
            resources.ApplyResources(this.lbl_ColorSpace, "lbl_ColorSpace");
            this.lbl_ColorSpace.AutoEllipsis = true;
            this.lbl_ColorSpace.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                               , (int)(((byte)(240)))
                                               , (int)(((byte)(240))));
            this.lbl_ColorSpace.Name = "lbl_ColorSpace";
            this.lbl_ColorSpace.UseMnemonic = false;

            // panel_1_14
            resources.ApplyResources(this.panel_1_14, "panel_1_14");
			this.panel_1_14.Controls.Add(this.panel_1_14_line);
            this.panel_1_14.Controls.Add(this.lbl_ColorSpaceValue);
            this.panel_1_14.Controls.Add(this.pictureBoxColorSpace);
            this.panel_1_14.Name = "panel_1_14";

            // panel_1_14_line
            resources.ApplyResources(this.panel_1_14_line, "panel_1_14_line");
            this.panel_1_14_line.BackColor = Color.FromArgb((int)(((byte)(60))), (int)(((byte)(60))), (int)(((byte)(60))));
            this.panel_1_14_line.Name = "panel_1_14_line";
            
            // lbl_ColorSpaceValue
            resources.ApplyResources(this.lbl_ColorSpaceValue, "lbl_ColorSpaceValue");
            this.lbl_ColorSpaceValue.AutoEllipsis = true;
            this.lbl_ColorSpaceValue.ForeColor = Color.FromArgb((int)(((byte)(240)))
                                                    , (int)(((byte)(240)))
                                                    , (int)(((byte)(240))));
            this.lbl_ColorSpaceValue.Name = "lbl_ColorSpaceValue";
            this.lbl_ColorSpaceValue.UseMnemonic = false;
            this.lbl_ColorSpaceValue.Click += new EventHandler(ColorSpace_Click);

            // pictureBoxColorSpace
            resources.ApplyResources(this.pictureBoxColorSpace, "pictureBoxColorSpace");
            this.pictureBoxColorSpace.Name = "pictureBoxColorSpace";
            this.pictureBoxColorSpace.TabStop = false;
            this.pictureBoxColorSpace.Click += new EventHandler(ColorSpace_Click);
            this.pictureBoxColorSpace.MouseWheel += new MouseEventHandler(ColorSpace_MouseWheel);

            // this
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.DimGray;
            this.Controls.Add(this.design_LayoutTable);
            this.Name = "UiImageQualitySettings";
            this.Tag = "UiImageQualitySettingsTitle";

            this.design_LayoutTable.ResumeLayout(false);
            this.design_LayoutTable.PerformLayout();

            this.panel_0_0.ResumeLayout(false);
            this.panel_1_0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageSize)).EndInit();

            this.panel_0_1.ResumeLayout(false);
            this.panel_1_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageQuality)).EndInit();

            this.panel_0_2.ResumeLayout(false);
            this.panel_1_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFilmSimulation)).EndInit();

            this.panel_0_3.ResumeLayout(false);
            this.panel_1_3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlackImageTone)).EndInit();

            this.panel_0_15.ResumeLayout(false);
            this.panel_1_15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColorMonochrome)).EndInit();

            this.panel_0_4.ResumeLayout(false);
            this.panel_1_4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWideDynamicRange)).EndInit();

            this.panel_0_5.ResumeLayout(false);
            this.panel_1_5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGrainEffectSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGrainEffect)).EndInit();

            this.panel_0_6.ResumeLayout(false);
            this.panel_1_6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShadowing)).EndInit();

            this.panel_0_17.ResumeLayout(false);
            this.panel_1_17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlueEffect)).EndInit();

            this.panel_0_7.ResumeLayout(false);
            this.panel_1_7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSmoothSkinEffect)).EndInit();

            this.panel_0_8.ResumeLayout(false);
            this.panel_1_8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHighLightTone)).EndInit();

            this.panel_0_9.ResumeLayout(false);
            this.panel_1_9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShadowTone)).EndInit();

            this.panel_0_10.ResumeLayout(false);
            this.panel_1_10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor)).EndInit();

            this.panel_0_11.ResumeLayout(false);
            this.panel_1_11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSharpness)).EndInit();

            this.panel_0_12.ResumeLayout(false);
            this.panel_1_12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNoiseReducation)).EndInit();

            this.panel_0_16.ResumeLayout(false);
            this.panel_1_16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClarity)).EndInit();

            this.panel_0_13.ResumeLayout(false);
            this.panel_1_13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLongExposureNR)).EndInit();

            this.panel_0_14.ResumeLayout(false);
            this.panel_1_14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColorSpace)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Creates each menu that is null and leaves existing ones alone, so it serves both the
        /// first setup from ui_initialize and the rebuild after close_childWindow. Each menu is
        /// filled by its Opening handler, sends its own MouseWheel to its MouseWheelEx, and becomes
        /// the ContextMenuStrip of its value label and picture box, so a right-click opens it as
        /// well as the Click handlers.
        /// </summary>
        private void initializeContextMenuStripEx() {
            if (this.contextMenuBlueEffect == null) {
                this.contextMenuBlueEffect = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuBlueEffect.Name = "contextMenuBlueEffect";
                // Opening fills the items just before display, so the list and check mark match
                // the camera at that moment and an empty list cancels the opening.
                this.contextMenuBlueEffect.Opening += new CancelEventHandler(this.contextMenuBlueEffect_Opening);
                // The menu's wheel goes to the menu's own MouseWheelEx, not to stepValue.
                this.contextMenuBlueEffect.MouseWheel += this.contextMenuBlueEffect.MouseWheelEx;
                // The value label and picture box share this one menu instance.
                this.lbl_BlueEffectValue.ContextMenuStrip = this.contextMenuBlueEffect;
                this.pictureBoxBlueEffect.ContextMenuStrip = this.contextMenuBlueEffect;
            }

            if (this.contextMenuClarity == null) {
                this.contextMenuClarity = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuClarity.Name = "contextMenuClarity";
                this.contextMenuClarity.Opening += new CancelEventHandler(this.contextMenuClarity_Opening);
                this.contextMenuClarity.MouseWheel += this.contextMenuClarity.MouseWheelEx;
                this.lbl_ClarityValue.ContextMenuStrip = this.contextMenuClarity;
                this.pictureBoxClarity.ContextMenuStrip = this.contextMenuClarity;
            }
            
            if (this.contextMenuImageSize == null) {
                this.contextMenuImageSize = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuImageSize.Name = "contextMenuImageSize";
                this.contextMenuImageSize.Opening += new CancelEventHandler(this.contextMenuImageSize_Opening);
                this.contextMenuImageSize.MouseWheel += this.contextMenuImageSize.MouseWheelEx;
                this.lbl_ImageSizeValue.ContextMenuStrip = this.contextMenuImageSize;
                this.pictureBoxImageSize.ContextMenuStrip = this.contextMenuImageSize;
            }
            
			if(this.contextMenuImageQuality == null) {
                this.contextMenuImageQuality = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuImageQuality.Name = "contextMenuImageQuality";
				this.contextMenuImageQuality.Opening += new CancelEventHandler(this.contextMenuImageQuality_Opening);
                this.contextMenuImageQuality.MouseWheel += this.contextMenuImageQuality.MouseWheelEx;
                this.lbl_ImageQualityValue.ContextMenuStrip = this.contextMenuImageQuality;
                this.pictureBoxImageQuality.ContextMenuStrip = this.contextMenuImageQuality;
			}

			if(this.contextMenuFilmSimulation == null) {
                this.contextMenuFilmSimulation = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuFilmSimulation.Name = "contextMenuFilmSimulation";
                this.contextMenuFilmSimulation.Opening += new CancelEventHandler(this.contextMenuFilmSimulation_Opening);
                this.contextMenuFilmSimulation.MouseWheel += this.contextMenuFilmSimulation.MouseWheelEx;
                this.lbl_FilmSimulationValue.ContextMenuStrip = this.contextMenuFilmSimulation;
                this.pictureBoxFilmSimulation.ContextMenuStrip = this.contextMenuFilmSimulation;
			}

			if(this.contextMenuBlackImageTone == null) {
                this.contextMenuBlackImageTone = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuBlackImageTone.Name = "contextMenuBlackImageTone";
                this.contextMenuBlackImageTone.Opening += new CancelEventHandler(this.contextMenuBlackImageTone_Opening);
                this.contextMenuBlackImageTone.MouseWheel += this.contextMenuBlackImageTone.MouseWheelEx;
                this.lbl_BlackImageToneValue.ContextMenuStrip = this.contextMenuBlackImageTone;
                this.pictureBoxBlackImageTone.ContextMenuStrip = this.contextMenuBlackImageTone;
			}

			if(this.contextMenuWideDynamicRange == null) {
                this.contextMenuWideDynamicRange = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuWideDynamicRange.Name = "contextMenuWideDynamicRange";
                this.contextMenuWideDynamicRange.Opening += new CancelEventHandler(this.contextMenuWideDynamicRange_Opening);
                this.contextMenuWideDynamicRange.MouseWheel += this.contextMenuWideDynamicRange.MouseWheelEx;
                this.lbl_WideDynamicRangeValue.ContextMenuStrip = this.contextMenuWideDynamicRange;
                this.pictureBoxWideDynamicRange.ContextMenuStrip = this.contextMenuWideDynamicRange;
			}

			if(this.contextMenuGrainEffect == null) {
                this.contextMenuGrainEffect = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuGrainEffect.Name = "contextMenuGrainEffect";
				this.contextMenuGrainEffect.Opening += new CancelEventHandler(this.contextMenuGrainEffect_Opening);
                this.contextMenuGrainEffect.MouseWheel += this.contextMenuGrainEffect.MouseWheelEx;
                this.lbl_GrainEffectValue.ContextMenuStrip = this.contextMenuGrainEffect;
                this.pictureBoxGrainEffect.ContextMenuStrip = this.contextMenuGrainEffect;
			}

			// The size menu is attached only to the size label and size picture box; the strength
			// menu above belongs to the strength pair.
			if(this.contextMenuGrainEffectSize == null) {
                this.contextMenuGrainEffectSize = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuGrainEffectSize.Name = "contextMenuGrainEffectSize";
				this.contextMenuGrainEffectSize.Opening += new CancelEventHandler(this.contextMenuGrainEffectSize_Opening);
                this.contextMenuGrainEffectSize.MouseWheel += this.contextMenuGrainEffectSize.MouseWheelEx;
                this.lbl_GrainEffectSizeValue.ContextMenuStrip = this.contextMenuGrainEffectSize;
                this.pictureBoxGrainEffectSize.ContextMenuStrip = this.contextMenuGrainEffectSize;
			}

			if(this.contextMenuShadowing == null) {
                this.contextMenuShadowing = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuShadowing.Name = "contextMenuShadowing";
                this.contextMenuShadowing.Opening += new CancelEventHandler(this.contextMenuShadowing_Opening);
                this.contextMenuShadowing.MouseWheel += this.contextMenuShadowing.MouseWheelEx;
                this.lbl_ShadowingValue.ContextMenuStrip = this.contextMenuShadowing;
                this.pictureBoxShadowing.ContextMenuStrip = this.contextMenuShadowing;
			}

			if(this.contextMenuSmoothSkinEffect == null) {
                this.contextMenuSmoothSkinEffect = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuSmoothSkinEffect.Name = "contextMenuSmoothSkinEffect";
                 this.contextMenuSmoothSkinEffect.Opening += new CancelEventHandler(this.contextMenuSmoothSkinEffect_Opening);
                this.contextMenuSmoothSkinEffect.MouseWheel += this.contextMenuSmoothSkinEffect.MouseWheelEx;
                this.lbl_SmoothSkinEffectValue.ContextMenuStrip = this.contextMenuSmoothSkinEffect;
                this.pictureBoxSmoothSkinEffect.ContextMenuStrip = this.contextMenuSmoothSkinEffect;
			}

			if(this.contextMenuHighLightTone == null) {
                this.contextMenuHighLightTone = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuHighLightTone.Name = "contextMenuHighLightTone";
                this.contextMenuHighLightTone.Opening += new CancelEventHandler(this.contextMenuHighLightTone_Opening);
                this.contextMenuHighLightTone.MouseWheel += this.contextMenuHighLightTone.MouseWheelEx;
                this.lbl_HighLightToneValue.ContextMenuStrip = this.contextMenuHighLightTone;
                this.pictureBoxHighLightTone.ContextMenuStrip = this.contextMenuHighLightTone;
			}

			if(this.contextMenuShadowTone == null) {
                this.contextMenuShadowTone = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuShadowTone.Name = "contextMenuShadowTone";
                this.contextMenuShadowTone.Opening += new CancelEventHandler(this.contextMenuShadowTone_Opening);
                this.contextMenuShadowTone.MouseWheel += this.contextMenuShadowTone.MouseWheelEx;
                this.lbl_ShadowToneValue.ContextMenuStrip = this.contextMenuShadowTone;
                this.pictureBoxShadowTone.ContextMenuStrip = this.contextMenuShadowTone;
			}

			if(this.contextMenuColor == null) {
                this.contextMenuColor = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuColor.Name = "contextMenuColor";
                this.contextMenuColor.Opening += new CancelEventHandler(this.contextMenuColor_Opening);
                this.contextMenuColor.MouseWheel += this.contextMenuColor.MouseWheelEx;
                this.lbl_ColorValue.ContextMenuStrip = this.contextMenuColor;
                this.pictureBoxColor.ContextMenuStrip = this.contextMenuColor;
			}

			if(this.contextMenuSharpness == null) {
                this.contextMenuSharpness = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuSharpness.Name = "contextMenuSharpness";
                this.contextMenuSharpness.Opening += new CancelEventHandler(this.contextMenuSharpness_Opening);
                this.contextMenuSharpness.MouseWheel += this.contextMenuSharpness.MouseWheelEx;
                this.lbl_SharpnessValue.ContextMenuStrip = this.contextMenuSharpness;
                this.pictureBoxSharpness.ContextMenuStrip = this.contextMenuSharpness;
			}

			if(this.contextMenuNoiseReducation == null) {
                this.contextMenuNoiseReducation = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuNoiseReducation.Name = "contextMenuNoiseReducation";
                this.contextMenuNoiseReducation.Opening += new CancelEventHandler(this.contextMenuNoiseReducation_Opening);
                this.contextMenuNoiseReducation.MouseWheel += this.contextMenuNoiseReducation.MouseWheelEx;
                this.lbl_NoiseReducationValue.ContextMenuStrip = this.contextMenuNoiseReducation;
                this.pictureBoxNoiseReducation.ContextMenuStrip = this.contextMenuNoiseReducation;
			}

			if(this.contextMenuLongExposureNR == null) {
                this.contextMenuLongExposureNR = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuLongExposureNR.Name = "contextMenuLongExposureNR";
                this.contextMenuLongExposureNR.Opening += new CancelEventHandler(this.contextMenuLongExposureNR_Opening);
                this.contextMenuLongExposureNR.MouseWheel += this.contextMenuLongExposureNR.MouseWheelEx;
                this.lbl_LongExposureNRValue.ContextMenuStrip = this.contextMenuLongExposureNR;
                this.pictureBoxLongExposureNR.ContextMenuStrip = this.contextMenuLongExposureNR;
			}

			if(this.contextMenuColorSpace == null) {
                this.contextMenuColorSpace = new tether_dravonor.ContextMenuStripEx();
                this.contextMenuColorSpace.Name = "contextMenuColorSpace";
                this.contextMenuColorSpace.Opening += new CancelEventHandler(this.contextMenuColorSpace_Opening);
                this.contextMenuColorSpace.MouseWheel += this.contextMenuColorSpace.MouseWheelEx;
                this.lbl_ColorSpaceValue.ContextMenuStrip = this.contextMenuColorSpace;
                this.pictureBoxColorSpace.ContextMenuStrip = this.contextMenuColorSpace;
			}
		}

        /// <summary>
        /// Splits a wheel delta in place into direction and magnitude. A positive delta means up
        /// and is left as is; anything else means down, with the sign flipped. Delta 120 gives up
        /// true and 120; delta -120 gives up false and 120; delta 0 gives up false and 0, which
        /// stepValue treats as no step.
        /// </summary>
        private unsafe void calculationMouseWheelAction(int* val, bool* direction) {
            if (*val > 0) {
                *direction = true;
            }
            else {
                *direction = false;
                *val = -*val;
            }
        }

        /// <summary>
        /// Image-size worker body, run on a thread-pool thread by sendValue. The argument must be a
        /// boxed int: it is unboxed to int and then converted to uint, so in the default unchecked
        /// context a negative value wraps, -1 becoming 4294967295.
        /// </summary>
        private unsafe void backgroundImageSize(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // FFTCtrl is read when the worker runs, not when the value was picked.
            CFFCtrlImageQualitySettings.SetImageSize(this.FFTCtrl, (uint)(int)e.Argument);
        }

        /// <summary>
        /// Shared by the value label and picture box. Rebuilds missing menus, opens the image-size
        /// menu at the mouse's screen position, then focuses the picture box, the control carrying
        /// the row's wheel handler.
        /// </summary>
        private void ImageSize_Click(object sender, EventArgs e) {
            // A null menu means close_childWindow ran since the last build; all missing menus are
            // recreated, not just this one.
            if (this.contextMenuImageSize == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;

            // Showing at a screen point places the menu under the mouse, whether the click came
            // from the label or the picture box.
            this.contextMenuImageSize.Show(position);

            this.pictureBoxImageSize.Focus();
        }

        /// <summary>
        /// Same unboxing and uint conversion as backgroundImageSize, for the image-quality value.
        /// </summary>
        private unsafe void backgroundImageQuality(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetImageQuality(this.FFTCtrl, (uint)(int)e.Argument);
        }

        /// <summary>
        /// Same steps as ImageSize_Click, for the image-quality row.
        /// </summary>
        private void ImageQuality_Click(object sender, EventArgs e) {
            if (this.contextMenuImageQuality == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuImageQuality.Show(position);

            this.pictureBoxImageQuality.Focus();
        }

        /// <summary>
        /// Film-simulation worker; the value comes from the menu or the wheel as a boxed int.
        /// </summary>
        private unsafe void backgroundFilmSimulation(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetFilmSimulation(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void FilmSimulation_Click(object sender, EventArgs e) {
            if (this.contextMenuFilmSimulation == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuFilmSimulation.Show(position);

            this.pictureBoxFilmSimulation.Focus();
        }

        /// <summary>
        /// Tone values can be negative, and the uint conversion wraps them, so -10 arrives at
        /// SetBlackImageTone as 4294967286.
        /// </summary>
        private unsafe void backgroundBlackImageTone(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetBlackImageTone(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void BlackImageTone_Click(object sender, EventArgs e) {
            if (this.contextMenuBlackImageTone == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuBlackImageTone.Show(position);

            this.pictureBoxBlackImageTone.Focus();
        }

        /// <summary>
        /// Reads the tunes from the label's Tag when it runs, not from e.Argument. A null Tag, as
        /// after ui_reset, a disabled row or releaseResources, means nothing is sent. On any result
        /// other than -1 the dialog is opened through BeginInvoke, because this code runs on a
        /// worker thread.
        /// </summary>
        private unsafe void backgroundColorMonochrome(object sender, System.ComponentModel.DoWorkEventArgs e) {
            ColorMonochromeTunes cmt = (ColorMonochromeTunes)this.lbl_ColorMonochromeValue.Tag;

            if (cmt != null) {
                // Sends both tunes with the two trailing flags false.
                int ret = CFFCtrlImageQualitySettings.SetMonochromeTunes(this.FFTCtrl, cmt.lTuneWC, cmt.lTuneRG, false, false);

                if (ret != -1) {
                    this.BeginInvoke(new voidDelegate(openColorMonochromeDialog));
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke; the panel's ParentForm must be a
        /// ProControlPanel, or the cast throws.
        /// </summary>
        private void openColorMonochromeDialog() {
            ((ProControlPanel)(ParentForm)).ShowColorMonochromeDialog();
        }

        /// <summary>
        /// RunWorkerCompleted is raised on the UI thread that started the worker, so the flag is
        /// cleared there, and it is cleared however the work ended.
        /// </summary>
        private void backgroundColorMonochromeCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            this.bProcessing = false;
        }

        /// <summary>
        /// The colour/monochrome row has no menu: a click starts one worker that resends the stored
        /// tunes and then opens the dialog, and further clicks return at once while it runs.
        /// </summary>
        private void ColorMonochrome_Click(object sender, EventArgs e) {
            if (this.bProcessing) {
                return;
            }

            this.bProcessing = true;

            // A new worker per click; the completion handler is what resets bProcessing.
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundColorMonochrome);
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundColorMonochromeCompleted);
            bw.RunWorkerAsync(lbl_ColorMonochromeValue.Tag);
        }

        /// <summary>
        /// Dynamic-range worker, same conversion as the other single-value workers.
        /// </summary>
        private unsafe void backgroundWideDynamicRange(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetWideDynamicRange(this.FFTCtrl, (uint)(int)e.Argument);
        }

        /// <summary>
        /// Same steps as ImageSize_Click, for the dynamic-range row.
        /// </summary>
        private void WideDynamicRange_Click(object sender, EventArgs e) {
            if (this.contextMenuWideDynamicRange == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuWideDynamicRange.Show(position);

            this.pictureBoxWideDynamicRange.Focus();
        }

        /// <summary>
        /// Expects an int[] whose first element is the strength, as grainStrength builds it, and
        /// calls the one-argument SetGrainEffect.
        /// </summary>
        private unsafe void backgroundGrainEffect(object sender, System.ComponentModel.DoWorkEventArgs e) {
            int[] param = e.Argument as int[];

            CFFCtrlImageQualitySettings.SetGrainEffect(this.FFTCtrl, (uint)param[0]);
        }

        /// <summary>
        /// Opens the strength menu; the size pair has its own handler and menu.
        /// </summary>
        private void GrainEffect_Click(object sender, EventArgs e) {
            if (this.contextMenuGrainEffect == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuGrainEffect.Show(position);

            this.pictureBoxGrainEffect.Focus();
        }

        /// <summary>
        /// Expects strength then size, as grainSize builds them, and passes both to the
        /// two-argument SetGrainEffect.
        /// </summary>
        private unsafe void backgroundGrainEffectSize(object sender, System.ComponentModel.DoWorkEventArgs e) {
            int[] param = e.Argument as int[];

            CFFCtrlImageQualitySettings.SetGrainEffect(this.FFTCtrl, (uint)param[0], (uint)param[1]);
        }

        /// <summary>
        /// Same steps as ImageSize_Click, for the grain-size pair.
        /// </summary>
        private void GrainEffectSize_Click(object sender, EventArgs e) {
            if (this.contextMenuGrainEffectSize == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuGrainEffectSize.Show(position);

            this.pictureBoxGrainEffectSize.Focus();
        }

        /// <summary>
        /// Shadowing worker; a boxed int value, converted to uint.
        /// </summary>
        private unsafe void backgroundShadowing(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetShadowing(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void Shadowing_Click(object sender, EventArgs e) {
            if (this.contextMenuShadowing == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuShadowing.Show(position);

            this.pictureBoxShadowing.Focus();
        }

        /// <summary>
        /// Smooth-skin worker; a boxed int value, converted to uint.
        /// </summary>
        private unsafe void backgroundSmoothSkinEffect(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetSmoothSkinEffect(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void SmoothSkinEffect_Click(object sender, EventArgs e) {
            if (this.contextMenuSmoothSkinEffect == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuSmoothSkinEffect.Show(position);

            this.pictureBoxSmoothSkinEffect.Focus();
        }

        /// <summary>
        /// Highlight-tone worker; a negative tone wraps in the uint conversion like the black-image
        /// tone.
        /// </summary>
        private unsafe void backgroundHighLightTone(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetHighLightTone(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void HighLightTone_Click(object sender, EventArgs e) {
            if (this.contextMenuHighLightTone == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuHighLightTone.Show(position);

            this.pictureBoxHighLightTone.Focus();
        }

        /// <summary>
        /// Shadow-tone worker, same conversion as the highlight tone.
        /// </summary>
        private unsafe void backgroundShadowTone(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetShadowTone(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void ShadowTone_Click(object sender, EventArgs e) {
            if (this.contextMenuShadowTone == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuShadowTone.Show(position);

            this.pictureBoxShadowTone.Focus();
        }

        /// <summary>
        /// Colour worker; the value is a tone in tenths, as toneProps lists it.
        /// </summary>
        private unsafe void backgroundColor(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetColor(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void Color_Click(object sender, EventArgs e) {
            if (this.contextMenuColor == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuColor.Show(position);

            this.pictureBoxColor.Focus();
        }

        /// <summary>
        /// Sharpness worker; the value is a tone in tenths, as toneProps lists it.
        /// </summary>
        private unsafe void backgroundSharpness(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetSharpness(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void Sharpness_Click(object sender, EventArgs e) {
            if (this.contextMenuSharpness == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuSharpness.Show(position);

            this.pictureBoxSharpness.Focus();
        }

        /// <summary>
        /// Noise-reduction worker; the value is a tone in tenths, as toneProps lists it.
        /// </summary>
        private unsafe void backgroundNoiseReducation(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetNoiseReducation(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void NoiseReducation_Click(object sender, EventArgs e) {
            if (this.contextMenuNoiseReducation == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuNoiseReducation.Show(position);

            this.pictureBoxNoiseReducation.Focus();
        }

        /// <summary>
        /// Blue-effect worker; only reachable while ui_enable has found blue-effect support.
        /// </summary>
        private unsafe void backgroundBlueEffect(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetBlueEffect(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void BlueEffect_Click(object sender, EventArgs e) {
            if (this.contextMenuBlueEffect == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuBlueEffect.Show(position);

            this.pictureBoxBlueEffect.Focus();
        }

        /// <summary>
        /// Clarity worker; the value is a tone in tenths, as toneProps lists it.
        /// </summary>
        private unsafe void backgroundClarity(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetClarity(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void Clarity_Click(object sender, EventArgs e) {
            if (this.contextMenuClarity == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuClarity.Show(position);

            this.pictureBoxClarity.Focus();
        }

        /// <summary>
        /// Long-exposure NR worker, same conversion as the other single-value workers.
        /// </summary>
        private unsafe void backgroundLongExposureNR(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetLongExposureNR(this.FFTCtrl, (uint)(int)e.Argument);
        }

        private void LongExposureNR_Click(object sender, EventArgs e) {
            if (this.contextMenuLongExposureNR == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuLongExposureNR.Show(position);

            this.pictureBoxLongExposureNR.Focus();
        }

        /// <summary>
        /// Colour-space worker, same conversion as the other single-value workers.
        /// </summary>
        private unsafe void backgroundColorSpace(object sender, System.ComponentModel.DoWorkEventArgs e) {
            CFFCtrlImageQualitySettings.SetColorSpace(this.FFTCtrl, (uint)(int)e.Argument);
        }

        /// <summary>
        /// Same steps as ImageSize_Click, for the colour-space row.
        /// </summary>
        private void ColorSpace_Click(object sender, EventArgs e) {
            if (this.contextMenuColorSpace == null) {
                this.initializeContextMenuStripEx();
            }

            System.Drawing.Point position = Cursor.Position;
           
            this.contextMenuColorSpace.Show(position);

            this.pictureBoxColorSpace.Focus();
        }

        /// <summary>
        /// Empties the values and forgets the monochrome tunes; updateControls shows the camera's
        /// again.
        /// </summary>
        private void ui_reset() {
            this.lbl_ImageSizeValue.Text = string.Empty;
            this.lbl_ImageQualityValue.Text = string.Empty;
            this.lbl_FilmSimulationValue.Text = string.Empty;
            this.lbl_BlackImageToneValue.Text = string.Empty;
            this.lbl_ColorMonochromeValue.Text = string.Empty;
            // With the Tag null, a colour/monochrome click sends nothing until updateControls
            // stores new tunes.
            this.lbl_ColorMonochromeValue.Tag = null;
            this.lbl_WideDynamicRangeValue.Text = string.Empty;
            this.lbl_GrainEffectValue.Text = string.Empty;
            this.lbl_GrainEffectSizeValue.Text = string.Empty;
            this.lbl_ShadowingValue.Text = string.Empty;
            this.lbl_BlueEffectValue.Text = string.Empty;
            this.lbl_SmoothSkinEffectValue.Text = string.Empty;
            this.lbl_HighLightToneValue.Text = string.Empty;
            this.lbl_ShadowToneValue.Text = string.Empty;
            this.lbl_ColorValue.Text = string.Empty;
            this.lbl_SharpnessValue.Text = string.Empty;
            this.lbl_NoiseReducationValue.Text = string.Empty;
            this.lbl_ClarityValue.Text = string.Empty;
            this.lbl_LongExposureNRValue.Text = string.Empty;
            this.lbl_ColorSpaceValue.Text = string.Empty;
        }

        /// <summary>
        /// Registers the panel's handler on its control, which then tells every change of the
        /// camera.
        /// </summary>
        private unsafe void setCtrlCallBackFunc() {
            // Wraps ctrlEvent in a delegate that is kept in the ctrlCallBack field before its
            // function pointer is taken.
            this.ctrlCallBack = new CtrlCallBackDelegate(this.ctrlEvent);
            // The user parameter passed is null; ctrlEvent does not read its userParam.
            Module1.SetControlHandler((FFTBase*)this.FFTCtrl, (void*)System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(this.ctrlCallBack), null);
            Module1.FollowCamera((FFTBase*)this.FFTCtrl);
        }

        /// <summary>
        /// The control tells its changes on the thread that made them; the panel is refreshed on
        /// its own thread.
        /// </summary>
        private unsafe int ctrlEvent(int eventType, void* userParam, int lParam1, void* lParam2) {
            // Every event type is handled alike: each callback queues one full updateControls, so
            // a burst of events queues the same number of refreshes.
            try {
                // BeginInvoke needs a window handle; before the handle exists or after it is
                // destroyed the event is dropped.
                if (this.IsHandleCreated) {
                    this.BeginInvoke(new voidDelegate(this.updateControls));
                }
            }
            catch (InvalidOperationException) {
                // The panel's window went away meanwhile.
            }
            // The return value is 0 in every case.
            return 0;
        }

        /// <summary>
        /// Makes the native control on the first call, initialises the panel once, and shows the
        /// camera's settings in the rows it offers (the rows follow the camera, as ui_enable says).
        /// </summary>
        public unsafe void updateControls() {
            // Created on the first call and reused; it has to exist before ui_initialize, which
            // registers the callback on it.
            if (this.FFTCtrl == null) {
                this.FFTCtrl = Module1.NewImageQualitySettings();
            }
            // init is set before ui_initialize runs, so if ui_initialize throws it is not tried
            // again.
            if (!this.init) {
                this.init = true;
                this.ui_initialize();
            }
            // A zero result means no camera: every row is emptied and disabled, and the method
            // returns before any value is read.
            if (Module1.IsCameraConnected(this.m_FFCamera) == 0) {
                this.ui_reset();
                this.ui_disable();
                return;
            }
            // Enabled states are refreshed before any value, because showValue and the monochrome
            // block below use Enabled to decide whether to query the camera.
            this.ui_enable();
            // Each call reads one property through FFTCtrl and formats it with valueText.
            this.showValue(this.lbl_ImageSizeValue, BodyProp.ImageSize);
            this.showValue(this.lbl_ImageQualityValue, BodyProp.ImageQuality);
            this.showValue(this.lbl_FilmSimulationValue, BodyProp.FilmSimulation);
            this.showValue(this.lbl_BlackImageToneValue, BodyProp.BlackImageTone);
            this.showValue(this.lbl_WideDynamicRangeValue, BodyProp.DynamicRange);
            this.showValue(this.lbl_GrainEffectValue, BodyProp.GrainEffect);
            this.showValue(this.lbl_GrainEffectSizeValue, BodyProp.GrainEffectSize);
            this.showValue(this.lbl_ShadowingValue, BodyProp.Shadowing);
            this.showValue(this.lbl_BlueEffectValue, BodyProp.BlueEffect);
            this.showValue(this.lbl_SmoothSkinEffectValue, BodyProp.SmoothSkinEffect);
            this.showValue(this.lbl_HighLightToneValue, BodyProp.HighlightTone);
            this.showValue(this.lbl_ShadowToneValue, BodyProp.ShadowTone);
            this.showValue(this.lbl_ColorValue, BodyProp.Color);
            this.showValue(this.lbl_SharpnessValue, BodyProp.Sharpness);
            this.showValue(this.lbl_NoiseReducationValue, BodyProp.NoiseReduction);
            this.showValue(this.lbl_ClarityValue, BodyProp.Clarity);
            this.showValue(this.lbl_LongExposureNRValue, BodyProp.LongExposureNR);
            this.showValue(this.lbl_ColorSpaceValue, BodyProp.ColorSpace);

            // The monochrome tunes are kept in the label's Tag, which the colour/monochrome worker
            // sends before the dialog opens.
            if (this.lbl_ColorMonochromeValue.Enabled) {
                ColorMonochromeTunes cmt = new ColorMonochromeTunes();
                cmt.lTuneWC = Module1.ControlGet(this.FFTCtrl, BodyProp.MonochromeWC);
                cmt.lTuneRG = Module1.ControlGet(this.FFTCtrl, BodyProp.MonochromeMG);
                // Tunes are shown divided by ten: a WC of 20 and an MG of -30 read "WC 2  MG -3",
                // with two spaces between the parts.
                this.lbl_ColorMonochromeValue.Text = "WC " + (cmt.lTuneWC / 10).ToString() + "  MG " + (cmt.lTuneRG / 10).ToString();
                this.lbl_ColorMonochromeValue.Tag = cmt;
            }
            else {
                // A disabled row keeps no tunes, so the colour/monochrome worker sends nothing for
                // it.
                this.lbl_ColorMonochromeValue.Text = string.Empty;
                this.lbl_ColorMonochromeValue.Tag = null;
            }
        }

        /// <summary>
        /// A row shows the camera's value while it is enabled, nothing otherwise.
        /// </summary>
        private unsafe void showValue(Label label, string prop) {
            // A disabled label is blanked without a ControlGet call.
            label.Text = label.Enabled ? this.valueText(prop, Module1.ControlGet(this.FFTCtrl, prop)) : string.Empty;
        }

        /// <summary>
        /// The text of a value: tones and tunes in steps with their sign (15 is "+1.5"), the others
        /// from the resources ("FilmSimulation.1"), or the number itself when they have none.
        /// </summary>
        private string valueText(string prop, int value) {
            // Tone properties become signed decimals: 15 gives "+1.5", 10 gives "+1", 0 gives "0"
            // with no sign, and -20 gives "-2". The "0.#" format keeps at most one decimal, and
            // the invariant culture keeps a dot as the separator in every locale.
            if (Array.IndexOf(UiImageQualitySettings.toneProps, prop) >= 0) {
                string text = (value / 10.0).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture);
                return value > 0 ? "+" + text : text;
            }
            // The resource manager is created on first use and cached in valueNames.
            if (this.valueNames == null) {
                this.valueNames = new ComponentResourceManager(typeof(UiImageQualitySettings));
            }
            // Looks up a key made of the property string, a dot and the number in the current UI
            // culture's resources; GetString gives null for a missing key, and the plain number is
            // shown instead, so an unnamed value 3 shows as "3".
            return this.valueNames.GetString(prop + "." + value) ?? value.ToString();
        }

        /// <summary>
        /// Asks the native control for a property's allowed values into a stack CrCapability, then
        /// copies caps.count entries into a new managed array in the order given; stepValue relies
        /// on that order for its previous and next steps. A count of 0 yields an empty array.
        /// </summary>
        private unsafe int[] allowedValues(string prop) {
            CrCapability caps;
            Module1.ControlAllowed(this.FFTCtrl, prop, &caps);
            int[] values = new int[caps.count];
            for (int i = 0; i < caps.count; i++) {
                values[i] = caps.values[i];
            }
            return values;
        }

        /// <summary>
        /// Fills a menu with the allowed values of a setting, the current one checked; picking one
        /// sends it to the camera through work on a background worker, with the argument that
        /// argument makes of it (the value itself when null). Without values the menu does not
        /// open.
        /// </summary>
        private unsafe void fillMenu(ContextMenuStripEx menu, CancelEventArgs e, string prop, DoWorkEventHandler work, Func<int, object> argument = null) {
            // The current value is read each time the menu opens, so the check mark reflects the
            // camera now.
            int current = Module1.ControlGet(this.FFTCtrl, prop);
            // Items from the previous opening are discarded and the list is rebuilt from scratch.
            menu.Items.Clear();
            foreach (int value in this.allowedValues(prop)) {
                ToolStripMenuItem item = new ToolStripMenuItem(this.valueText(prop, value));
                // If the current value is not among the allowed values, no item is checked.
                item.Checked = value == current;
                // The argument is fixed here, when the menu opens: for grain size, grainSize reads
                // the strength at this moment, not at the later click.
                object picked = argument != null ? argument(value) : value;
                // Each item's handler captures its own picked, which is declared inside the loop.
                item.Click += (s, a) => this.sendValue(work, picked);
                menu.Items.Add(item);
            }
            // Cancelling an empty menu keeps an empty popup from appearing.
            e.Cancel = menu.Items.Count == 0;
        }

        /// <summary>
        /// Starts a new BackgroundWorker for each send, with only the DoWork handler. The worker is
        /// not kept, and the label text is not changed here.
        /// </summary>
        private void sendValue(DoWorkEventHandler work, object argument) {
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += work;
            bw.RunWorkerAsync(argument);
        }

        /// <summary>
        /// A wheel notch on an enabled row sends the next allowed value (down) or the previous one
        /// (up), stopping at the first and the last.
        /// </summary>
        private unsafe void stepValue(object sender, MouseEventArgs e, string prop, DoWorkEventHandler work, Func<int, object> argument = null) {
            // Marked handled so the wheel is not passed on to a parent control as well.
            HandledMouseEventArgs handled = e as HandledMouseEventArgs;
            if (handled != null) {
                handled.Handled = true;
            }
            int delta = e.Delta;
            bool up = false;
            // After this, delta holds the magnitude and up the direction; a notch of any size
            // moves by one value.
            this.calculationMouseWheelAction(&delta, &up);
            // A zero delta, or a row that ui_enable or ui_disable has disabled, makes no change.
            if (delta == 0 || !((Control)sender).Enabled) {
                return;
            }
            int[] values = this.allowedValues(prop);
            // Position of the current value in the allowed list, or -1 when it is not there.
            int index = Array.IndexOf(values, Module1.ControlGet(this.FFTCtrl, prop));
            // Up moves to the previous entry, down to the next. With allowed values {0, 1, 2} and
            // current 1, up sends 0 and down sends 2; with current 0, up gives -1 and nothing is
            // sent. A current value missing from the list jumps to the last entry on up and the
            // first on down.
            int next = index < 0 ? (up ? values.Length - 1 : 0) : (up ? index - 1 : index + 1);
            // The bounds check stops at both ends and also covers an empty list, where next is -1
            // or 0 and both fail.
            if (next >= 0 && next < values.Length) {
                this.sendValue(work, argument != null ? argument(values[next]) : values[next]);
            }
        }

        /// <summary>The grain's strength alone, as backgroundGrainEffect takes it.</summary>
        private object grainStrength(int strength) {
            // One-element array; backgroundGrainEffect reads only index 0.
            return new int[] { strength };
        }

        /// <summary>The grain's strength as the camera has it with a new size, as backgroundGrainEffectSize takes them.</summary>
        private unsafe object grainSize(int size) {
            // Reads the current strength when called, at menu opening or at the wheel notch, so a
            // size change resends that strength with it.
            return new int[] { Module1.ControlGet(this.FFTCtrl, BodyProp.GrainEffect), size };
        }

        /// <summary>
        /// Both grain picture boxes send their wheel here: the size's steps the size, the other the
        /// strength.
        /// </summary>
        private void GrainEffect_MouseWheel(object sender, MouseEventArgs e) {
            // A reference comparison on sender picks the pair, since both grain picture boxes
            // share this handler.
            if (sender == this.pictureBoxGrainEffectSize) {
                this.stepValue(sender, e, BodyProp.GrainEffectSize, this.backgroundGrainEffectSize, this.grainSize);
            }
            else {
                this.stepValue(sender, e, BodyProp.GrainEffect, this.backgroundGrainEffect, this.grainStrength);
            }
        }

        /// <summary>
        /// Menu picks use the same argument builders as the wheel path, so both send the same array
        /// shapes to the grain workers.
        /// </summary>
        private void contextMenuGrainEffect_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuGrainEffect, e, BodyProp.GrainEffect, this.backgroundGrainEffect, this.grainStrength);
        }

        private void contextMenuGrainEffectSize_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuGrainEffectSize, e, BodyProp.GrainEffectSize, this.backgroundGrainEffectSize, this.grainSize);
        }

        /// <summary>
        /// Rows other than grain pass no argument builder, so the boxed int value itself reaches
        /// the worker, as its (uint)(int) cast needs.
        /// </summary>
        private void ImageSize_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.ImageSize, this.backgroundImageSize);
        }

        /// <summary>
        /// The image-size menu lists the allowed values, with names from the resources where there
        /// are any.
        /// </summary>
        private void contextMenuImageSize_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuImageSize, e, BodyProp.ImageSize, this.backgroundImageSize);
        }

        private void ImageQuality_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.ImageQuality, this.backgroundImageQuality);
        }

        private void contextMenuImageQuality_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuImageQuality, e, BodyProp.ImageQuality, this.backgroundImageQuality);
        }

        private void FilmSimulation_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.FilmSimulation, this.backgroundFilmSimulation);
        }

        private void contextMenuFilmSimulation_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuFilmSimulation, e, BodyProp.FilmSimulation, this.backgroundFilmSimulation);
        }

        private void BlackImageTone_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.BlackImageTone, this.backgroundBlackImageTone);
        }

        private void contextMenuBlackImageTone_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuBlackImageTone, e, BodyProp.BlackImageTone, this.backgroundBlackImageTone);
        }

        /// <summary>
        /// The dynamic-range row reads and lists the DynamicRange property, while its controls and
        /// worker are named WideDynamicRange.
        /// </summary>
        private void WideDynamicRange_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.DynamicRange, this.backgroundWideDynamicRange);
        }

        private void contextMenuWideDynamicRange_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuWideDynamicRange, e, BodyProp.DynamicRange, this.backgroundWideDynamicRange);
        }

        private void Shadowing_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.Shadowing, this.backgroundShadowing);
        }

        private void contextMenuShadowing_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuShadowing, e, BodyProp.Shadowing, this.backgroundShadowing);
        }

        private void BlueEffect_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.BlueEffect, this.backgroundBlueEffect);
        }

        private void contextMenuBlueEffect_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuBlueEffect, e, BodyProp.BlueEffect, this.backgroundBlueEffect);
        }

        private void SmoothSkinEffect_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.SmoothSkinEffect, this.backgroundSmoothSkinEffect);
        }

        private void contextMenuSmoothSkinEffect_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuSmoothSkinEffect, e, BodyProp.SmoothSkinEffect, this.backgroundSmoothSkinEffect);
        }

        /// <summary>
        /// HighlightTone is in toneProps, so its wheel steps and menu text use signed decimals such
        /// as "+1.5".
        /// </summary>
        private void HighLightTone_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.HighlightTone, this.backgroundHighLightTone);
        }

        private void contextMenuHighLightTone_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuHighLightTone, e, BodyProp.HighlightTone, this.backgroundHighLightTone);
        }

        private void ShadowTone_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.ShadowTone, this.backgroundShadowTone);
        }

        private void contextMenuShadowTone_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuShadowTone, e, BodyProp.ShadowTone, this.backgroundShadowTone);
        }

        private void Color_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.Color, this.backgroundColor);
        }

        private void contextMenuColor_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuColor, e, BodyProp.Color, this.backgroundColor);
        }

        private void Sharpness_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.Sharpness, this.backgroundSharpness);
        }

        private void contextMenuSharpness_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuSharpness, e, BodyProp.Sharpness, this.backgroundSharpness);
        }

        /// <summary>
        /// The property is NoiseReduction, while the controls and worker keep the NoiseReducation
        /// spelling.
        /// </summary>
        private void NoiseReducation_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.NoiseReduction, this.backgroundNoiseReducation);
        }

        private void contextMenuNoiseReducation_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuNoiseReducation, e, BodyProp.NoiseReduction, this.backgroundNoiseReducation);
        }

        private void Clarity_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.Clarity, this.backgroundClarity);
        }

        private void contextMenuClarity_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuClarity, e, BodyProp.Clarity, this.backgroundClarity);
        }

        private void LongExposureNR_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.LongExposureNR, this.backgroundLongExposureNR);
        }

        private void contextMenuLongExposureNR_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuLongExposureNR, e, BodyProp.LongExposureNR, this.backgroundLongExposureNR);
        }

        /// <summary>
        /// Colour space is not in toneProps, so its text comes from the resources or is the plain
        /// number.
        /// </summary>
        private void ColorSpace_MouseWheel(object sender, MouseEventArgs e) {
            this.stepValue(sender, e, BodyProp.ColorSpace, this.backgroundColorSpace);
        }

        private void contextMenuColorSpace_Opening(object sender, CancelEventArgs e) {
            this.fillMenu(this.contextMenuColorSpace, e, BodyProp.ColorSpace, this.backgroundColorSpace);
        }

        /// <summary>The settings whose values are tones or tunes in tenths of a step.</summary>
        private static readonly string[] toneProps = {
            BodyProp.BlackImageTone, BodyProp.HighlightTone, BodyProp.ShadowTone, BodyProp.Color,
            BodyProp.Sharpness, BodyProp.NoiseReduction, BodyProp.Clarity,
        };

        /// <summary>
        /// Holds the delegate given to native code by setCtrlCallBackFunc; the native side keeps
        /// only its function pointer, so the delegate must stay reachable here, or the garbage
        /// collector could collect it while that pointer is still called.
        /// </summary>
        private CtrlCallBackDelegate ctrlCallBack;

        /// <summary>
        /// Created on first use in valueText and null until then.
        /// </summary>
        private ComponentResourceManager valueNames;

        /// <summary>
        /// The native side calls the handler with the cdecl convention, so the delegate type
        /// carries it, and its parameters must match the native callback's.
        /// </summary>
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate int CtrlCallBackDelegate(int eventType, void* userParam, int lParam1, void* lParam2);

        /// <summary>
        /// Without this attribute, the .NET 4 runtime does not run this method's exception clauses
        /// for corrupted-state exceptions such as an access violation. In that case the finally
        /// below would be skipped if releasing the native control in releaseResources() faulted.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing) {
            // Only the disposing path calls releaseResources(). On the finalizer path, neither the native
            // control in FFTCtrl nor the menus are released here.
            if (disposing) {
                try {
                    this.releaseResources();
                }
                finally {
                    // Runs even when releaseResources() throws, so on this path the base control and its window
                    // handle are always disposed.
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
