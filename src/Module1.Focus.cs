using System;

partial class Module1
{
	/// <summary>
	/// 1 when the model has a focus limiter (function 0x80), otherwise 0.
	/// </summary>
	unsafe internal static int hlh(CFFCamera* this_0)
	{
		return hjy(this_0, 0x80u);
	}

    // FFTCtrlFocusSetting, the focus settings: the camera at 44, the focus area's state at 116 (1
    // while the computer places the area in live view). The AF mode is the area's type: 32771 (wide)
    // has no size; a zone's size is its width in points (3, 5 or 7), a single point's 1 to 5. The
    // track bar goes from 1 to 5.

    /// <summary>
    /// Set while a focus area is being turned on on its own thread; the panel keeps its box
    /// checked meanwhile.
    /// </summary>
    internal static volatile bool ent;

    private const int FocusAreaZone = 32770;
    private const int FocusAreaWide = 32771;

    /// <summary>
    /// Makes the focus settings over the program's camera, with the area as the body has it, and
    /// attaches them to the live view.
    /// </summary>
    unsafe internal static FFTCtrlFocusSetting *NewFocusSetting()
    {
        FFTCtrlFocusSetting *e = (FFTCtrlFocusSetting *)@new((uint)sizeof(FFTCtrlFocusSetting));
        igu((FFTBase *)e);
        e->isFocusAreaOn = CameraGet(e->sdkHandle, BodyProp.FocusArea) == 1;
        jjp(jja(), e);
        return e;
    }

    /// <summary>
    /// The focus mode the camera keeps (1 manual, 2 single AF, 3 continuous AF, 4 zone AF).
    /// </summary>
    unsafe internal static int izx(FFTCtrlFocusSetting *_this)
    {
        return _this->sdkHandle->M_PLIVESetting.u32FocusMode;
    }

    /// <summary>
    /// The focus area's type, the AF mode of the body; -1 without a body.
    /// </summary>
    unsafe internal static int jac(FFTCtrlFocusSetting *_this)
    {
        return CameraGet(_this->sdkHandle, BodyProp.AFMode);
    }

    /// <summary>
    /// A focus setting of the body by its name; -1 without a body.
    /// </summary>
    unsafe internal static int FocusSettingGet(FFTCtrlFocusSetting *_this, string prop)
    {
        return CameraGet(_this->sdkHandle, prop);
    }

    /// <summary>
    /// The values that the body allows for a focus setting.
    /// </summary>
    unsafe internal static void FocusSettingAllowed(FFTCtrlFocusSetting *_this, string prop, CrCapability *caps)
    {
        CameraAllowed(_this->sdkHandle, prop, caps);
    }

    /// <summary>
    /// Sets a focus setting of the body and, when it took it, tells the handler to update.
    /// Returns 0, 1 without a body, 2 for a value the body does not allow.
    /// </summary>
    unsafe private static int FocusSettingSet(FFTCtrlFocusSetting *_this, string prop, int value)
    {
        int result = CameraSet(_this->sdkHandle, prop, value);
        if (result == 0)
        {
            ihf((FFTBase *)_this);
        }
        return result;
    }

    unsafe internal static int jab(FFTCtrlFocusSetting *_this, uint focusMode)
    {
        return FocusSettingSet(_this, BodyProp.FocusMode, (int)focusMode);
    }

    /// <summary>
    /// Sets the AF mode. The area's size is carried over to the new type at the same track bar
    /// position (a single point of 2 becomes a zone of 3).
    /// </summary>
    unsafe internal static int jag(FFTCtrlFocusSetting *_this, uint afMode)
    {
        int oldType = jac(_this);
        int result = CameraSet(_this->sdkHandle, BodyProp.AFMode, (int)afMode);
        if (result == 0)
        {
            int size = jbg(_this);
            int fitted = jbg(_this, (int)afMode, jbi(_this, oldType, size));
            if (fitted != size)
            {
                CameraSet(_this->sdkHandle, BodyProp.FocusAreaSize, fitted);
            }
            ihf((FFTBase *)_this);
        }
        return result;
    }

    unsafe internal static int jal(FFTCtrlFocusSetting *_this, uint focusPoints)
    {
        return FocusSettingSet(_this, BodyProp.FocusPoints, (int)focusPoints);
    }

    unsafe internal static int jaq(FFTCtrlFocusSetting *_this, uint eyeDetection)
    {
        return FocusSettingSet(_this, BodyProp.EyeDetection, (int)eyeDetection);
    }

    unsafe internal static int jav(FFTCtrlFocusSetting *_this, uint faceDetection)
    {
        return FocusSettingSet(_this, BodyProp.FaceDetection, (int)faceDetection);
    }

    unsafe internal static int jba(FFTCtrlFocusSetting *_this, uint focusLimiter)
    {
        return FocusSettingSet(_this, BodyProp.FocusLimiter, (int)focusLimiter);
    }

    unsafe internal static int jbf(FFTCtrlFocusSetting *_this, int focusSize)
    {
        return FocusSettingSet(_this, BodyProp.FocusAreaSize, focusSize);
    }

    /// <summary>
    /// The focus area's size that the camera keeps.
    /// </summary>
    unsafe internal static int jbg(FFTCtrlFocusSetting *_this)
    {
        return _this->sdkHandle->M_PLIVESetting.u32FocusAreaSize;
    }

    /// <summary>
    /// The size for a track bar position (clamped to 1..5) and an area type: the position itself
    /// for a single point, 3, 5 or 7 for a zone (1-2, 3, 4-5), and the current size for a wide
    /// area, which has none.
    /// </summary>
    unsafe internal static int jbg(FFTCtrlFocusSetting *_this, int focusAreaType, int trackBarValue)
    {
        if (focusAreaType == FocusAreaWide)
        {
            return jbg(_this);
        }
        int position = Math.Max(1, Math.Min(5, trackBarValue));
        if (focusAreaType == FocusAreaZone)
        {
            return position <= 2 ? 3 : position == 3 ? 5 : 7;
        }
        return position;
    }

    /// <summary>
    /// The track bar position (1..5) that shows a size of an area type; the inverse of jbg.
    /// </summary>
    unsafe internal static int jbi(FFTCtrlFocusSetting *_this, int focusAreaType, int focusSize)
    {
        if (focusAreaType == FocusAreaZone)
        {
            return focusSize <= 3 ? 1 : focusSize <= 5 ? 3 : 5;
        }
        return Math.Max(1, Math.Min(5, focusSize));
    }

    /// <summary>
    /// Turns the focus area on: the focus mode is kept (hru) and switched from manual to single
    /// AF, the body's area and focus frame are turned on. Does nothing when the area is on already.
    /// Returns 0, or the body's error (the area then stays off).
    /// </summary>
    unsafe internal static int izq(FFTCtrlFocusSetting *_this)
    {
        if (_this->isFocusAreaOn)
        {
            return 0;
        }
        CFFCamera *camera = _this->sdkHandle;
        if (hks(camera) == 0)
        {
            return 1;
        }
        hru(camera);
        int result = izx(_this) == 1 ? CameraSet(camera, BodyProp.FocusMode, 2) : 0;
        if (result == 0)
        {
            result = CameraSet(camera, BodyProp.FocusArea, 1);
        }
        if (result == 0)
        {
            result = hrl(camera, 1);
        }
        _this->isFocusAreaOn = result == 0;
        ihf((FFTBase *)_this);
        return result;
    }

    /// <summary>
    /// Turns the focus area off and gives back the focus mode that izq kept. Does nothing when the
    /// area is off. Returns 0, or the body's error.
    /// </summary>
    unsafe internal static int izr(FFTCtrlFocusSetting *_this)
    {
        if (!_this->isFocusAreaOn)
        {
            return 0;
        }
        CFFCamera *camera = _this->sdkHandle;
        _this->isFocusAreaOn = false;
        int result = CameraSet(camera, BodyProp.FocusArea, 0);
        int kept = *(int *)((byte *)camera + 3876);
        if (result == 0 && kept != 0 && kept != izx(_this))
        {
            result = CameraSet(camera, BodyProp.FocusMode, kept);
        }
        ihf((FFTBase *)_this);
        return result;
    }
}
