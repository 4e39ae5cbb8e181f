using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FFTCamera.DeviceFunctions;

partial class Module1
{
    // Controls that follow the camera: each property change, arrival or departure of the body is
    // told to their handlers as an update (ihf). One camera handler per camera serves them all.

    private static readonly Dictionary<IntPtr, List<IntPtr>> cameraFollowers = new Dictionary<IntPtr, List<IntPtr>>();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int FollowCameraDelegate(void* hCamera, int eventType, uint userParam);

    private static unsafe readonly FollowCameraDelegate followCameraDelegate = FollowCameraEvent;
    private static IntPtr followCameraCallback;

    /// <summary>
    /// Makes the control tell its handler of every change of its camera, until UnfollowCamera.
    /// </summary>
    internal static unsafe void FollowCamera(FFTBase* e)
    {
        IntPtr camera = (IntPtr)(*(int*)((IntPtr)e + 44));
        lock (cameraFollowers)
        {
            List<IntPtr> controls;
            if (!cameraFollowers.TryGetValue(camera, out controls))
            {
                controls = new List<IntPtr>();
                cameraFollowers[camera] = controls;
                if (followCameraCallback == IntPtr.Zero)
                {
                    followCameraCallback = Marshal.GetFunctionPointerForDelegate(followCameraDelegate);
                }
                AddCameraEventHandler((CFFCamera*)camera, (void*)followCameraCallback, 0);
            }
            if (!controls.Contains((IntPtr)e))
            {
                controls.Add((IntPtr)e);
            }
        }
    }

    /// <summary>
    /// The control no longer follows its camera; once this returns it is told nothing more.
    /// </summary>
    internal static unsafe void UnfollowCamera(FFTBase* e)
    {
        lock (cameraFollowers)
        {
            foreach (List<IntPtr> controls in cameraFollowers.Values)
            {
                controls.Remove((IntPtr)e);
            }
        }
    }

    private static unsafe int FollowCameraEvent(void* hCamera, int eventType, uint userParam)
    {
        if (eventType != CameraEventImageCaptured)
        {
            lock (cameraFollowers)
            {
                List<IntPtr> controls;
                if (cameraFollowers.TryGetValue((IntPtr)(int)(long)hCamera, out controls))
                {
                    foreach (IntPtr control in controls)
                    {
                        ihf((FFTBase*)control);
                    }
                }
            }
        }
        return 0;
    }

    // FFTCtrlShootingSettings, the shooting settings (metering, image stabilisation, crop, sports
    // finder): the camera at 44, whether the card is write protected at 116.

    /// <summary>
    /// Makes the shooting settings over the program's camera.
    /// </summary>
    internal static unsafe FFTCtrlShootingSettings* NewShootingSettings()
    {
        FFTCtrlShootingSettings* e = (FFTCtrlShootingSettings*)@new((uint)sizeof(FFTCtrlShootingSettings));
        igu((FFTBase*)e);
        e->isSdCardWriteProtected = false;
        return e;
    }

    /// <summary>
    /// A shooting setting of the body by its name; -1 without a body.
    /// </summary>
    internal static unsafe int ShootingSettingGet(FFTCtrlShootingSettings* e, string prop)
    {
        return CameraGet((CFFCamera*)*(int*)((IntPtr)e + 44), prop);
    }

    /// <summary>
    /// The values that the body allows for a shooting setting.
    /// </summary>
    internal static unsafe void ShootingSettingAllowed(FFTCtrlShootingSettings* e, string prop, CrCapability* caps)
    {
        CameraAllowed((CFFCamera*)*(int*)((IntPtr)e + 44), prop, caps);
    }

    /// <summary>
    /// Sets a shooting setting of the body: 0, 1 without a body, 2 for a value it does not allow.
    /// </summary>
    internal static unsafe int ShootingSettingSet(FFTCtrlShootingSettings* e, string prop, uint value)
    {
        return CameraSet((CFFCamera*)*(int*)((IntPtr)e + 44), prop, (int)value);
    }

    // FFTCtrlImageQualitySettings, the image quality settings: the camera at 44, at 120 the pointer
    // to the select position of the monochrome colour chart, which lies at 128. The chart is 19 by
    // 19 steps of 15 pixels around its centre at (150, 150): warm to the right, magenta upwards.

    internal const int ChartCentre = 150;
    internal const int ChartStep = 15;
    internal const int ChartDot = 12;

    /// <summary>
    /// Makes the image quality settings over the program's camera, its chart position on the
    /// camera's monochrome tunes.
    /// </summary>
    internal static unsafe FFTCtrlImageQualitySettings* NewImageQualitySettings()
    {
      FFTCtrlImageQualitySettings* e = (FFTCtrlImageQualitySettings*)@new((uint)sizeof(FFTCtrlImageQualitySettings));
      igu((FFTBase*)e);
      *(int*)((IntPtr)e + 120) = (int)((IntPtr)e + 128);
      int lTuneWC = ImageQualityGet(e, BodyProp.MonochromeWC);
      int lTuneRG = ImageQualityGet(e, BodyProp.MonochromeMG);
      jiq(e, lTuneRG == -1 ? 0 : lTuneRG, lTuneWC == -1 ? 0 : lTuneWC);
      return e;
    }

    /// <summary>
    /// An image quality setting of the body by its name; -1 without a body.
    /// </summary>
    internal static unsafe int ImageQualityGet(FFTCtrlImageQualitySettings* e, string prop)
    {
      return CameraGet((CFFCamera*)*(int*)((IntPtr)e + 44), prop);
    }

    /// <summary>
    /// The values that the body allows for an image quality setting.
    /// </summary>
    internal static unsafe void ImageQualityAllowed(FFTCtrlImageQualitySettings* e, string prop, CrCapability* caps)
    {
      CameraAllowed((CFFCamera*)*(int*)((IntPtr)e + 44), prop, caps);
    }

    /// <summary>
    /// Sets an image quality setting of the body: 0, 1 without a body, 2 for a value it does not
    /// allow.
    /// </summary>
    internal static unsafe int ImageQualitySet(FFTCtrlImageQualitySettings* e, string prop, int value)
    {
      return CameraSet((CFFCamera*)*(int*)((IntPtr)e + 44), prop, value);
    }

    /// <summary>
    /// Sends the monochrome colour tunes (warm/cool, magenta/green) to the body. bUpdatePosition
    /// moves the chart's select position to them, bNotify tells the handler. Returns 0, or -1 when
    /// the body is not there or does not take them.
    /// </summary>
    internal static unsafe int jgg(FFTCtrlImageQualitySettings* e, int lTuneWC, int lTuneRG, bool bUpdatePosition, bool bNotify)
    {
      int result = ImageQualitySet(e, BodyProp.MonochromeWC, lTuneWC);
      if(result == 0)
      {
        result = ImageQualitySet(e, BodyProp.MonochromeMG, lTuneRG);
      }
      if(result != 0)
      {
        return -1;
      }
      if(bUpdatePosition)
      {
        jiq(e, lTuneRG, lTuneWC);
      }
      if(bNotify)
      {
        ihf((FFTBase*)e);
      }
      return 0;
    }

    /// <summary>
    /// Places the chart's select position on the tunes: t and lTune take them, the dot is centred
    /// on their step of the chart (tunes are in tenths of a step).
    /// </summary>
    internal static unsafe void jiq(FFTCtrlImageQualitySettings* e, int lTuneRG, int lTuneWC)
    {
      ColorMonochromeSelectPosition* p = (ColorMonochromeSelectPosition*)*(int*)((IntPtr)e + 120);
      p->t = lTuneWC;
      p->lTune = lTuneRG;
      p->w = ChartCentre + lTuneWC * ChartStep / 10.0 - ChartDot / 2;
      p->y = ChartCentre - lTuneRG * ChartStep / 10.0 - ChartDot / 2;
      p->width = ChartDot;
      p->height = ChartDot;
    }

    // FFTCtrlCamera, the shooting control (see Module1.ctrl.cs): the white balance shift.

    /// <summary>
    /// Makes a shooting control of its own over the program's camera, for a dialog that releases
    /// it with igv.
    /// </summary>
    internal static unsafe FFTCtrlCamera* NewCtrlCamera()
    {
        FFTCtrlCamera* ctrl = (FFTCtrlCamera*)@new((uint)sizeof(FFTCtrlCamera));
        igu((FFTBase*)ctrl);
        return ctrl;
    }

    /// <summary>
    /// Sets the white balance shift of red and blue (-9..9). Returns 0, 1 without a body, 2 for a
    /// shift the body does not allow (nothing is then changed).
    /// </summary>
    internal static unsafe int iwc(FFTCtrlCamera* e, int r, int b)
    {
        CFFCamera* camera = (CFFCamera*)*(int*)((IntPtr)e + 44);
        int oldR = CameraGet(camera, BodyProp.WBShiftR);
        int result = CameraSet(camera, BodyProp.WBShiftR, r);
        if (result == 0)
        {
            result = CameraSet(camera, BodyProp.WBShiftB, b);
            if (result != 0)
            {
                CameraSet(camera, BodyProp.WBShiftR, oldR);
            }
        }
        return result;
    }

    /// <summary>
    /// The white balance shift of red and blue; 0 and 0 without a body.
    /// </summary>
    internal static unsafe void WBShiftGet(FFTCtrlCamera* e, int* r, int* b)
    {
        CFFCamera* camera = (CFFCamera*)*(int*)((IntPtr)e + 44);
        bool connected = hks(camera) != 0;
        *r = connected ? CameraGet(camera, BodyProp.WBShiftR) : 0;
        *b = connected ? CameraGet(camera, BodyProp.WBShiftB) : 0;
    }
}

/// <summary>
/// The image quality settings as the panel calls them: which settings the camera offers, and the
/// settings sent to the body through the panel's control.
/// </summary>
internal static unsafe class CFFCtrlImageQualitySettings
{
    /// <summary>The blue colour chrome effect: function 0x40000 of the model.</summary>
    internal static int GetColorModeBlueEffectSupport(CFFCamera* camera)
    {
        return Module1.hjy(camera, 0x40000u);
    }

    /// <summary>Clarity: function 0x80000.</summary>
    internal static int GetColorModeClarityTuneSupport(CFFCamera* camera)
    {
        return Module1.hjy(camera, 0x80000u);
    }

    /// <summary>
    /// 1 when the body records RAW only, so that no JPEG has a size to choose (only the RAW's
    /// thumbnail).
    /// </summary>
    internal static int GetThumbImageSupport(CFFCamera* camera)
    {
        return Module1.CameraGet(camera, BodyProp.ImageQuality) == 1 ? 1 : 0;
    }

    /// <summary>The monochrome colour chart (warm/cool, magenta/green): function 0x100000.</summary>
    internal static int GetMonochromaticColorSupport(CFFCamera* camera)
    {
        return Module1.hjy(camera, 0x100000u);
    }

    /// <summary>The black image tone of monochrome pictures: function 0x08.</summary>
    internal static int GetMonochromaticColorTuneSupport(CFFCamera* camera)
    {
        return Module1.hjy(camera, 0x08u);
    }

    /// <summary>The dynamic range setting: function 0x200000.</summary>
    internal static int GetWideDynamicRangeSupport(CFFCamera* camera)
    {
        return Module1.hjy(camera, 0x200000u);
    }

    /// <summary>The grain effect's size beside its strength: function 0x400000.</summary>
    internal static int GetGrainEffectTuneSupport(CFFCamera* camera)
    {
        return Module1.hjy(camera, 0x400000u);
    }

    /// <summary>
    /// 1 when the long exposure noise reduction is fixed (no body, or a model without function
    /// 0x04, the setting), 0 when it can be set.
    /// </summary>
    internal static int GetLongExposureNRmode(CFFCamera* camera)
    {
        return Module1.hjy(camera, 0x04u) == 0 ? 1 : 0;
    }

    /// <summary>The colour chrome effect: function 0x800000.</summary>
    internal static int GetShadowingTuneSupport(CFFCamera* camera)
    {
        return Module1.hjy(camera, 0x800000u);
    }

    /// <summary>The further RAW settings, smooth skin among them: function 0x1000000.</summary>
    internal static int GetRAWotherSetSupport(CFFCamera* camera)
    {
        return Module1.hjy(camera, 0x1000000u);
    }

    internal static int SetImageSize(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.ImageSize, (int)value);
    }

    internal static int SetImageQuality(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.ImageQuality, (int)value);
    }

    internal static int SetFilmSimulation(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.FilmSimulation, (int)value);
    }

    internal static int SetBlackImageTone(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.BlackImageTone, (int)value);
    }

    internal static int SetWideDynamicRange(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.DynamicRange, (int)value);
    }

    internal static int SetGrainEffect(FFTCtrlImageQualitySettings* ctrl, uint strength)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.GrainEffect, (int)strength);
    }

    /// <summary>
    /// Sets the grain effect's strength and size; the strength is kept when the size is refused.
    /// </summary>
    internal static int SetGrainEffect(FFTCtrlImageQualitySettings* ctrl, uint strength, uint size)
    {
        int result = Module1.ImageQualitySet(ctrl, BodyProp.GrainEffect, (int)strength);
        return result != 0 ? result : Module1.ImageQualitySet(ctrl, BodyProp.GrainEffectSize, (int)size);
    }

    internal static int SetShadowing(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.Shadowing, (int)value);
    }

    internal static int SetBlueEffect(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.BlueEffect, (int)value);
    }

    internal static int SetSmoothSkinEffect(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.SmoothSkinEffect, (int)value);
    }

    internal static int SetHighLightTone(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.HighlightTone, (int)value);
    }

    internal static int SetShadowTone(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.ShadowTone, (int)value);
    }

    internal static int SetColor(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.Color, (int)value);
    }

    internal static int SetSharpness(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.Sharpness, (int)value);
    }

    internal static int SetNoiseReducation(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.NoiseReduction, (int)value);
    }

    internal static int SetClarity(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.Clarity, (int)value);
    }

    internal static int SetLongExposureNR(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.LongExposureNR, (int)value);
    }

    internal static int SetColorSpace(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ImageQualitySet(ctrl, BodyProp.ColorSpace, (int)value);
    }

    internal static int SetMonochromeTunes(FFTCtrlImageQualitySettings* ctrl, int lTuneWC, int lTuneRG, bool bUpdatePosition, bool bNotify)
    {
        return Module1.jgg(ctrl, lTuneWC, lTuneRG, bUpdatePosition, bNotify);
    }
}

/// <summary>The camera of the setting pages: the program's camera.</summary>
internal static unsafe class CBasePage
{
    internal static CFFCamera* m_FFCamera => Module1.hjh();
}

/// <summary>The release of the controls that the setting pages make.</summary>
internal static unsafe class CFFCtrlResource
{
    /// <summary>
    /// Stops the control following its camera, removes its handler and frees it.
    /// </summary>
    internal static void release_Ctrl(FFTBase* ctrl)
    {
        Module1.UnfollowCamera(ctrl);
        Module1.SetControlHandler(ctrl, null, null);
        Module1.igv(ctrl);
    }
}

namespace FFTCamera.DeviceFunctions
{
    /// <summary>
    /// The select position of the monochrome colour chart: the tunes it stands for (warm/cool t,
    /// magenta/green lTune, in tenths of a step) and the dot drawn there (left w, top y, size).
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    internal struct ColorMonochromeSelectPosition
    {
        [FieldOffset(0)] internal int t;
        [FieldOffset(4)] internal int lTune;
        [FieldOffset(8)] internal double w;
        [FieldOffset(16)] internal double y;
        [FieldOffset(24)] internal double width;
        [FieldOffset(32)] internal double height;
    }
}
