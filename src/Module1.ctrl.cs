using System;
using System.Collections.Generic;

partial class Module1
{
    // FFTBase, the base of every control: the camera it works on at 44, its handler (a number in
    // controlHandlers, 0 for none) at 96 and the handler's parameter at 100, the shown flag at 112.

    private static readonly List<IntPtr> controlHandlers = new List<IntPtr>();

    /// <summary>
    /// Sets the handler that the control tells its changes to: a function pointer taking (event
    /// type, userParam, a number, a pointer). A null callback removes it.
    /// </summary>
    internal static unsafe void SetControlHandler(FFTBase* e, void* callback, void* userParam)
    {
        int slot = 0;
        if (callback != null)
        {
            lock (controlHandlers)
            {
                controlHandlers.Add((IntPtr)callback);
                slot = controlHandlers.Count;
            }
        }
        *(int*)((IntPtr)e + 96) = slot;
        *(int*)((IntPtr)e + 100) = (int)userParam;
    }

    /// <summary>
    /// Tells the control's handler of an event; 0 when it has none.
    /// </summary>
    internal static unsafe int SendControlEvent(FFTBase* e, int eventType, int lParam1, void* lParam2)
    {
        int slot = *(int*)((IntPtr)e + 96);
        if (slot == 0)
            return 0;
        IntPtr callback;
        lock (controlHandlers)
            callback = controlHandlers[slot - 1];
        return ((delegate* unmanaged[Cdecl]<int, void*, int, void*, int>)callback)(eventType, (void*)*(int*)((IntPtr)e + 100), lParam1, lParam2);
    }

    /// <summary>
    /// Makes e a control of the program's camera: the camera at 44, no handler, not shown.
    /// </summary>
    internal static unsafe void igu(FFTBase* e)
    {
        *(int*)((IntPtr)e + 44) = (int)hjh();
        *(int*)((IntPtr)e + 48) = 0;
        *(int*)((IntPtr)e + 96) = 0;
        *(int*)((IntPtr)e + 100) = 0;
        *((byte*)e + 112) = 0;
    }

    /// <summary>
    /// Releases a control made with @new.
    /// </summary>
    internal static unsafe void igv(FFTBase* e)
    {
        delete((void*)e);
    }

    /// <summary>
    /// A device came or changed: the control takes the camera's state. Returns 1 when a body is
    /// connected for the control to show, 0 otherwise.
    /// </summary>
    internal static unsafe int igx(FFTBase* e, int priorityMode, XSDK_DeviceInformation* deviceInfo)
    {
        int connected = hks((CFFCamera*)*(int*)((IntPtr)e + 44));
        if (connected != 0)
            SendControlEvent(e, 0, priorityMode, deviceInfo);
        return connected;
    }

    /// <summary>
    /// Shows (nonzero) or hides the control.
    /// </summary>
    internal static unsafe void igz(FFTBase* e, int bShow)
    {
        *((byte*)e + 112) = bShow != 0 ? (byte)1 : (byte)0;
    }

    /// <summary>
    /// Takes the program's camera again, as after the camera object changed.
    /// </summary>
    internal static unsafe void ihc(FFTBase* e)
    {
        *(int*)((IntPtr)e + 44) = (int)hjh();
    }

    /// <summary>
    /// Tells the control's handler that its values changed, so that its view is updated.
    /// </summary>
    internal static unsafe void ihf(FFTBase* e)
    {
        SendControlEvent(e, 1, 0, null);
    }

    // FFTCtrlCamera, the shooting control: the controller that the body's shutter button goes
    // to at 116 (0 for plain shooting), and what is being shot at 120: 0 nothing, 1 a bracket
    // sequence, 2 a time-lapse, 3 a movie.

    private static unsafe FFTCtrlCamera* g_pFFTCtrlCamera;

    /// <summary>
    /// The shooting control of the program, made on first use.
    /// </summary>
    internal static unsafe FFTCtrlCamera* iur()
    {
        if (g_pFFTCtrlCamera == null)
        {
            FFTCtrlCamera* ctrl = (FFTCtrlCamera*)@new((uint)sizeof(FFTCtrlCamera));
            igu((FFTBase*)ctrl);
            g_pFFTCtrlCamera = ctrl;
        }
        return g_pFFTCtrlCamera;
    }

    /// <summary>
    /// Hands the body's shutter button to a controller (a sequence or time-lapse control), or back
    /// to plain shooting with null.
    /// </summary>
    internal static unsafe void iya(FFTCtrlCamera* e, FFTController* controller)
    {
        *(int*)((IntPtr)e + 116) = (int)controller;
    }

    /// <summary>
    /// Records what is being shot (0 when shooting ended) and tells the control's handler.
    /// </summary>
    internal static unsafe void ixp(FFTCtrlCamera* e, int state)
    {
        *(int*)((IntPtr)e + 120) = state;
        SendControlEvent((FFTBase*)e, 2, state, null);
    }

    /// <summary>1 while a bracket sequence is being shot.</summary>
    internal static unsafe uint ixs(FFTCtrlCamera* e) => *(int*)((IntPtr)e + 120) == 1 ? 1u : 0u;

    /// <summary>1 while a time-lapse is being shot.</summary>
    internal static unsafe uint ixv(FFTCtrlCamera* e) => *(int*)((IntPtr)e + 120) == 2 ? 1u : 0u;

    /// <summary>1 while a movie is being recorded.</summary>
    internal static unsafe uint ixx(FFTCtrlCamera* e) => *(int*)((IntPtr)e + 120) == 3 ? 1u : 0u;
}
