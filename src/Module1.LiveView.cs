using System;

internal unsafe partial class Module1
{
	/// <summary>
	/// 1 while the lens is set to manual focus on its own switch, otherwise 0.
	/// </summary>
	unsafe internal static int hkk(CFFCamera* this_0)
	{
		CameraBody body = BodyOf(this_0);
		return body != null ? body.Get(BodyProp.LensManualFocus) : 0;
	}

    /// <summary>
    /// Makes the histogram over the program's camera, empty, marking from 250 up in red and up to 5
    /// in blue, and attaches it to the live view, which fills it from each frame.
    /// </summary>
    internal static FFTCtrlHistogram* NewHistogram()
    {
      FFTCtrlHistogram* e = (FFTCtrlHistogram*)Module1.@new((uint)sizeof(FFTCtrlHistogram));
      Module1.igu((FFTBase*)e);
      Module1.jdh(e);
      byte* highlight = stackalloc byte[3] { byte.MaxValue, 0, 0 };
      byte* shadow = stackalloc byte[3] { 0, 0, byte.MaxValue };
      Module1.jdm(e, 250u, highlight);
      Module1.jdn(e, 5u, shadow);
      Module1.jjl(Module1.jja(), e);
      return e;
    }

    /// <summary>
    /// Makes the guideline over the program's camera, off, in colour 0, and attaches it to the live
    /// view.
    /// </summary>
    internal static FFTCtrlGuideline* NewGuideline()
    {
      FFTCtrlGuideline* e = (FFTCtrlGuideline*)Module1.@new((uint)sizeof(FFTCtrlGuideline));
      Module1.igu((FFTBase*)e);
      Module1.jjq(Module1.jja(), e);
      return e;
    }

    /// <summary>
    /// 1 while the live view runs, so that a new frame follows; 0 while it is stopped.
    /// </summary>
    internal static int jpe(FFTCtrlLiveviewNav* e)
    {
      return *(int*)((IntPtr)Module1.jja() + 1048764);
    }

    /// <summary>
    /// Makes the navigator over the program's camera, at the live view's zoom, and attaches it to
    /// the live view, which tells it of frames, starts, stops and zooms.
    /// </summary>
    internal static unsafe FFTCtrlLiveviewNav* NewLiveviewNav()
    {
        FFTCtrlLiveviewNav* e = (FFTCtrlLiveviewNav*) @new((uint) sizeof(FFTCtrlLiveviewNav));
        igu((FFTBase*) e);
        jpq(e, jpc(e));
        jjm(jja(), e);
        return e;
    }

    /// <summary>
    /// Puts the navigator's frame at top, left of the navigator's picture (turned back as jox says:
    /// 1 and 3 swap the two) and the zoomed area with it; the frame is then worked out again, so
    /// that it stays on the image. With bSendEvent the attached controls are told (1009).
    /// </summary>
    internal static unsafe void jpo(FFTCtrlLiveviewNav* e, double top, double left, bool bSendEvent)
    {
        switch (jox(e)) {
            case 1:
            case 3:
                e->navPosX = top;
                e->navPosY = left;
                break;
            default:
                e->navPosX = left;
                e->navPosY = top;
                break;
        }

        jpu(e);
        jpr(e);

        if (bSendEvent) {
            LiveView_SendEvent(jja(), 1009, 0, true);
        }
    }

    // FFTCtrlOverlaySetting, the overlay settings: the image's path at 116, shown at 376, the grid
    // at 377, the hand tool at 378, the image's opacity, scale, turn, horizontal and vertical shift
    // at 380..396, the centre mark at 400, the grid's columns and rows at 404 and 408.

    private static readonly int[] overlayAdjustDefaults = { 50, 100, 0, 0, 0 };
    private static readonly int[] overlayAdjustMinimums = { 0, 25, -180, -50, -50 };
    private static readonly int[] overlayAdjustMaximums = { 100, 400, 180, 50, 50 };

    /// <summary>
    /// Makes the overlay settings over the program's camera: no image, not shown, the image as it
    /// is at half opacity, a 3 x 3 grid without centre mark; attaches them to the live view.
    /// </summary>
    internal static unsafe FFTCtrlOverlaySetting* NewOverlaySetting()
    {
        FFTCtrlOverlaySetting* e = (FFTCtrlOverlaySetting*) @new((uint) sizeof(FFTCtrlOverlaySetting));
        igu((FFTBase*) e);
        e->verticalNumGridSelected = 3;
        e->horizonNumGridSelected = 3;
        jjn(jja(), e);
        OverlayResetAdjust(e);
        return e;
    }

    /// <summary>
    /// Shows (true) or hides the overlay image in the live view.
    /// </summary>
    internal static unsafe void OverlaySetShow(FFTCtrlOverlaySetting* e, bool bShow)
    {
        *((byte*) e + 376) = bShow ? (byte) 1 : (byte) 0;
        jjt(jja());
    }

    internal static unsafe void OverlaySetHandTool(FFTCtrlOverlaySetting* e, bool bOn)
    {
        *((byte*) e + 378) = bOn ? (byte) 1 : (byte) 0;
    }

    /// <summary>
    /// Sets one of the image's adjustments (0 opacity 0..100, 1 scale 25..400 %, 2 turn -180..180
    /// degrees, 3 and 4 horizontal and vertical shift -50..50 %), kept within its range.
    /// </summary>
    internal static unsafe void OverlaySetAdjust(FFTCtrlOverlaySetting* e, int index, int value)
    {
        if (index < 0 || index >= overlayAdjustDefaults.Length) {
            return;
        }

        *(int*) ((byte*) e + 380 + index * 4) = Math.Max(overlayAdjustMinimums[index], Math.Min(overlayAdjustMaximums[index], value));
        jjt(jja());
    }

    internal static unsafe void OverlayResetAdjust(FFTCtrlOverlaySetting* e)
    {
        for (int index = 0; index < overlayAdjustDefaults.Length; index++) {
            *(int*) ((byte*) e + 380 + index * 4) = overlayAdjustDefaults[index];
        }

        jjt(jja());
    }

    /// <summary>
    /// Makes the white/black warning over the program's camera, off, and attaches it to the live
    /// view.
    /// </summary>
    internal static unsafe FFTCtrlWhiteBlackWarn* NewWhiteBlackWarn()
    {
        FFTCtrlWhiteBlackWarn* e = (FFTCtrlWhiteBlackWarn*) @new((uint) sizeof(FFTCtrlWhiteBlackWarn));
        igu((FFTBase*) e);
        jjr(jja(), e);
        return e;
    }
}

/// <summary>The release of the controls that the panels make.</summary>
internal static unsafe class FlashFaves
{
    /// <summary>The live view's slots of attached controls.</summary>
    private static readonly int[] liveViewSlots = { 1048720, 1048724, 1048728, 1048732, 1048788, 1048792, 1048796, 1048800 };

    /// <summary>
    /// Releases a control: it is taken off the live view where it is attached, its handler is
    /// dropped and its memory freed. A null control is left alone.
    /// </summary>
    internal static void FFTBase_CtrlRelease(FFTBase* e)
    {
        if (e == null)
            return;
        FFTBase_CtrlDetach(e);
        Module1.SetControlHandler(e, null, null);
        Module1.igv(e);
    }

    /// <summary>
    /// Takes a control off the live view, so that the live view no longer reaches it.
    /// </summary>
    internal static void FFTBase_CtrlDetach(FFTBase* e)
    {
        byte* liveview = (byte*)Module1.g_pFFTCtrlLiveview;
        if (liveview == null || e == null)
            return;
        foreach (int slot in liveViewSlots)
        {
            if (*(int*)(liveview + slot) == (int)e)
                *(int*)(liveview + slot) = 0;
        }
    }
}

/// <summary>A point or size of doubles (X, Y).</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public struct FFTDoublePoint
{
    internal double X;
    internal double Y;
}
