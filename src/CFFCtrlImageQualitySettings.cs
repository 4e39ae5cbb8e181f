/// <summary>
/// The image quality settings as the panel calls them: which settings the camera offers, and the
/// settings sent to the body through the panel's control.
/// </summary>
internal static unsafe class CFFCtrlImageQualitySettings
{
    /// <summary>The blue colour chrome effect: function 0x40000 of the model.</summary>
    internal static int GetColorModeBlueEffectSupport(CFFCamera* camera)
    {
        return Module1.CameraHasFunction(camera, 0x40000u);
    }

    /// <summary>Clarity: function 0x80000.</summary>
    internal static int GetColorModeClarityTuneSupport(CFFCamera* camera)
    {
        return Module1.CameraHasFunction(camera, 0x80000u);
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
        return Module1.CameraHasFunction(camera, 0x100000u);
    }

    /// <summary>The black image tone of monochrome pictures: function 0x08.</summary>
    internal static int GetMonochromaticColorTuneSupport(CFFCamera* camera)
    {
        return Module1.CameraHasFunction(camera, 0x08u);
    }

    /// <summary>The dynamic range setting: function 0x200000.</summary>
    internal static int GetWideDynamicRangeSupport(CFFCamera* camera)
    {
        return Module1.CameraHasFunction(camera, 0x200000u);
    }

    /// <summary>The grain effect's size beside its strength: function 0x400000.</summary>
    internal static int GetGrainEffectTuneSupport(CFFCamera* camera)
    {
        return Module1.CameraHasFunction(camera, 0x400000u);
    }

    /// <summary>
    /// 1 when the long exposure noise reduction is fixed (no body, or a model without function
    /// 0x04, the setting), 0 when it can be set.
    /// </summary>
    internal static int GetLongExposureNRmode(CFFCamera* camera)
    {
        return Module1.CameraHasFunction(camera, 0x04u) == 0 ? 1 : 0;
    }

    /// <summary>The colour chrome effect: function 0x800000.</summary>
    internal static int GetShadowingTuneSupport(CFFCamera* camera)
    {
        return Module1.CameraHasFunction(camera, 0x800000u);
    }

    /// <summary>The further RAW settings, smooth skin among them: function 0x1000000.</summary>
    internal static int GetRAWotherSetSupport(CFFCamera* camera)
    {
        return Module1.CameraHasFunction(camera, 0x1000000u);
    }

    internal static int SetImageSize(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.ImageSize, (int)value);
    }

    internal static int SetImageQuality(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.ImageQuality, (int)value);
    }

    internal static int SetFilmSimulation(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.FilmSimulation, (int)value);
    }

    internal static int SetBlackImageTone(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.BlackImageTone, (int)value);
    }

    internal static int SetWideDynamicRange(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.DynamicRange, (int)value);
    }

    internal static int SetGrainEffect(FFTCtrlImageQualitySettings* ctrl, uint strength)
    {
        return Module1.ControlSet(ctrl, BodyProp.GrainEffect, (int)strength);
    }

    /// <summary>
    /// Sets the grain effect's strength and size; the strength is kept when the size is refused.
    /// </summary>
    internal static int SetGrainEffect(FFTCtrlImageQualitySettings* ctrl, uint strength, uint size)
    {
        int result = Module1.ControlSet(ctrl, BodyProp.GrainEffect, (int)strength);
        return result != 0 ? result : Module1.ControlSet(ctrl, BodyProp.GrainEffectSize, (int)size);
    }

    internal static int SetShadowing(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.Shadowing, (int)value);
    }

    internal static int SetBlueEffect(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.BlueEffect, (int)value);
    }

    internal static int SetSmoothSkinEffect(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.SmoothSkinEffect, (int)value);
    }

    internal static int SetHighLightTone(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.HighlightTone, (int)value);
    }

    internal static int SetShadowTone(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.ShadowTone, (int)value);
    }

    internal static int SetColor(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.Color, (int)value);
    }

    internal static int SetSharpness(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.Sharpness, (int)value);
    }

    internal static int SetNoiseReducation(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.NoiseReduction, (int)value);
    }

    internal static int SetClarity(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.Clarity, (int)value);
    }

    internal static int SetLongExposureNR(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.LongExposureNR, (int)value);
    }

    internal static int SetColorSpace(FFTCtrlImageQualitySettings* ctrl, uint value)
    {
        return Module1.ControlSet(ctrl, BodyProp.ColorSpace, (int)value);
    }

    internal static int SetMonochromeTunes(FFTCtrlImageQualitySettings* ctrl, int lTuneWC, int lTuneRG, bool bUpdatePosition, bool bNotify)
    {
        return Module1.ImageQualitySetMonochromeTunes(ctrl, lTuneWC, lTuneRG, bUpdatePosition, bNotify);
    }
}
