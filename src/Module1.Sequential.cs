using System;

partial class Module1
{
    // The sequential shooting control (beside jsm .. juy in Module1.6.cs).

    private static readonly System.Collections.Generic.List<IntPtr> sequentialControls = new System.Collections.Generic.List<IntPtr>();

    /// <summary>
    /// Makes the sequential shooting control over the program's camera, with its time-lapse part at
    /// 160: no bracket or time-lapse on, an exposure bracket of 3 shots in 1/3 steps centre first, a
    /// focus bracket of 10 shots with both ends off and the lens at the middle (2047 of 0..4096), a
    /// time-lapse of 10 shots every 10 seconds. It is attached to the live view, and the body's
    /// shutter button is watched (ShutterPressed).
    /// </summary>
    internal static unsafe FFTCtrlSequentialShooting* NewSequentialShooting()
    {
        FFTCtrlSequentialShooting* e = (FFTCtrlSequentialShooting*) @new((uint) sizeof(FFTCtrlSequentialShooting));
        igu((FFTBase*) e);
        e->mode = 0;
        e->speedType = 0;
        e->shootCount = 3;
        e->shootCountInBKT = 10;
        e->maxShootCountInBKT = 999;
        *(int*) ((byte*) e + 152) = 0;
        *(int*) ((byte*) e + 156) = 4096;
        *(int*) ((byte*) e + 344) = 2047;

        FFTCtrlTimelapse* timelapse = jsm(e);
        igu((FFTBase*) timelapse);
        timelapse->timeCount_h = 0;
        timelapse->timeCount_min = 0;
        timelapse->timeCount_sec = 10;
        timelapse->cyclicShootCount = 10;
        jza(timelapse);

        jjs(jja(), e);

        lock (sequentialControls)
        {
            sequentialControls.Add((IntPtr) e);
        }

        WatchShutterButton(e->sdkHandle);
        return e;
    }

    /// <summary>
    /// Ends what the control shoots (the time-lapse is stopped, a bracket series is cancelled and
    /// waited for), gives the shutter back, detaches it from the live view and frees it.
    /// </summary>
    internal static unsafe void DeleteSequentialShooting(FFTCtrlSequentialShooting* e)
    {
        lock (sequentialControls)
        {
            sequentialControls.Remove((IntPtr) e);
        }

        FFTCtrlTimelapse* timelapse = jsm(e);
        jyw(timelapse);
        juf(e);

        if (e->bktAreaMutexHandle != null && WaitForSingleObject(e->bktAreaMutexHandle, 5000) == 0)
        {
            ReleaseMutex(e->bktAreaMutexHandle);
        }

        FFTCtrlCamera* camera = iur();
        int controller = *(int*) ((byte*) camera + 116);

        if (controller == (int) e || controller == (int) timelapse)
        {
            iya(camera, null);
        }

        if (g_pFFTCtrlLiveview != null && jix(g_pFFTCtrlLiveview) == e)
        {
            jjs(g_pFFTCtrlLiveview, null);
        }

        igv((FFTBase*) e);
    }

    /// <summary>
    /// Turns the focus bracket on or off; while it is on the bracket holds the shutter (jub). With
    /// bNotify the handler is told (ihf).
    /// </summary>
    internal static unsafe void SetFocusBracketMode(FFTCtrlSequentialShooting* e, bool isOn, bool bNotify)
    {
        e->isBKTmode = isOn;
        jub(e);

        if (bNotify)
        {
            ihf((FFTBase*) e);
        }
    }

    /// <summary>
    /// An end's slider moves the lens (at 344, 0..4096); an end that is on follows it.
    /// </summary>
    internal static unsafe void FocusBracketSlider(FFTCtrlSequentialShooting* e, FocusBKT_End_Position endPosition, int position)
    {
        position = Math.Max(0, Math.Min(4096, position));
        *(int*) ((byte*) e + 344) = position;

        if (endPosition == FocusBKT_End_Position.Minus && e->isEndPosMinus != false)
        {
            *(int*) ((byte*) e + 152) = position;
        }
        else if (endPosition == FocusBKT_End_Position.Plus && e->isEndPosPlus != false)
        {
            *(int*) ((byte*) e + 156) = position;
        }
    }

    /// <summary>
    /// Where an end's slider stands: the end's position when it is on, else the lens position.
    /// </summary>
    internal static unsafe int FocusBracketPosition(FFTCtrlSequentialShooting* e, FocusBKT_End_Position endPosition)
    {
        if (endPosition == FocusBKT_End_Position.Minus && e->isEndPosMinus != false)
        {
            return *(int*) ((byte*) e + 152);
        }

        if (endPosition == FocusBKT_End_Position.Plus && e->isEndPosPlus != false)
        {
            return *(int*) ((byte*) e + 156);
        }

        return *(int*) ((byte*) e + 344);
    }

    // The shooting control (beside iur/iya in Module1.ctrl.cs).

    /// <summary>
    /// The shutter was pressed fully: the controller that holds it (iya) shoots its bracket series
    /// (juc), or starts its time-lapse (jyv) unless one is being shot; without a controller one
    /// picture is taken, unless a series is being shot.
    /// </summary>
    internal static unsafe void ShutterPressed(FFTCtrlCamera* e)
    {
        int controller = *(int*) ((byte*) e + 116);
        IntPtr[] controls;

        lock (sequentialControls)
        {
            controls = sequentialControls.ToArray();
        }

        foreach (IntPtr control in controls)
        {
            FFTCtrlSequentialShooting* sequence = (FFTCtrlSequentialShooting*) control;
            FFTCtrlTimelapse* timelapse = jsm(sequence);

            if (controller == (int) sequence)
            {
                juc(sequence);
                return;
            }

            if (controller == (int) timelapse)
            {
                if (kab(timelapse) && ixv(e) == 0)
                {
                    jyv(timelapse);
                }
                return;
            }
        }

        if (ixs(e) == 0 && ixv(e) == 0)
        {
            ReleaseShutter(hjh());
        }
    }

    // The camera object (beside hkj/hlv in Module1.4.cs).

    /// <summary>
    /// The body's shutter button: 0 released, 1 pressed halfway, 2 pressed fully (0 without a body).
    /// </summary>
    internal static unsafe int ShutterButtonState(CFFCamera* this_0)
    {
        int state = CameraGet(this_0, BodyProp.ShutterButton);
        return state < 0 ? 0 : state;
    }

    private unsafe delegate int ShutterButtonHandler(void* hCamera, int eventType, uint userParam);

    private static readonly unsafe ShutterButtonHandler shutterButtonHandler = OnShutterButton;

    private static readonly IntPtr shutterButtonCallback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(shutterButtonHandler);

    /// <summary>The last state of each watched camera's shutter button.</summary>
    private static readonly System.Collections.Generic.Dictionary<IntPtr, int> shutterButtons = new System.Collections.Generic.Dictionary<IntPtr, int>();

    private static unsafe void WatchShutterButton(CFFCamera* camera)
    {
        if (camera == null)
        {
            return;
        }

        lock (shutterButtons)
        {
            if (shutterButtons.ContainsKey((IntPtr) camera))
            {
                return;
            }

            shutterButtons[(IntPtr) camera] = ShutterButtonState(camera);
        }

        AddCameraEventHandler(camera, (void*) shutterButtonCallback, 0);
    }

    /// <summary>
    /// A change of the shutter button is told to the sequential controls (ihf); a change to a full
    /// press is a shot (ShutterPressed).
    /// </summary>
    private static unsafe int OnShutterButton(void* hCamera, int eventType, uint userParam)
    {
        if (eventType != CameraEventPropertyChanged)
        {
            return 0;
        }

        int state = ShutterButtonState((CFFCamera*) hCamera);
        int previous;

        lock (shutterButtons)
        {
            previous = shutterButtons[(IntPtr) hCamera];
            shutterButtons[(IntPtr) hCamera] = state;
        }

        if (state == previous)
        {
            return 0;
        }

        if (state == 2)
        {
            ShutterPressed(iur());
        }

        IntPtr[] controls;

        lock (sequentialControls)
        {
            controls = sequentialControls.ToArray();
        }

        foreach (IntPtr control in controls)
        {
            ihf((FFTBase*) control);
        }

        return 0;
    }
}
