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
    /// A setting of the body that the control e (any control: its camera sits at 44) works on, by
    /// its name; -1 without a body.
    /// </summary>
    internal static unsafe int ControlGet(void* e, string prop)
    {
        return CameraGet((CFFCamera*)*(int*)((IntPtr)e + 44), prop);
    }

    /// <summary>
    /// The values that the body of the control's camera allows for a setting.
    /// </summary>
    internal static unsafe void ControlAllowed(void* e, string prop, CrCapability* caps)
    {
        CameraAllowed((CFFCamera*)*(int*)((IntPtr)e + 44), prop, caps);
    }

    /// <summary>
    /// Sets a setting of the body of the control's camera: 0, 1 without a body (or a control
    /// already released, null), 2 for a value it does not allow.
    /// </summary>
    internal static unsafe int ControlSet(void* e, string prop, int value)
    {
        return e != null ? CameraSet((CFFCamera*)*(int*)((IntPtr)e + 44), prop, value) : 1;
    }

    /// <summary>
    /// Makes e a control of the program's camera: the camera at 44, no handler, not shown.
    /// </summary>
    internal static unsafe void InitControl(FFTBase* e)
    {
        *(int*)((IntPtr)e + 44) = (int)GlobalCamera();
        *(int*)((IntPtr)e + 48) = 0;
        *(int*)((IntPtr)e + 96) = 0;
        *(int*)((IntPtr)e + 100) = 0;
        *((byte*)e + 112) = 0;
    }

    /// <summary>
    /// Releases a control made with @new.
    /// </summary>
    internal static unsafe void DeleteControl(FFTBase* e)
    {
        delete((void*)e);
    }

    /// <summary>
    /// A device came or changed: the control takes the camera's state. Returns 1 when a body is
    /// connected for the control to show, 0 otherwise.
    /// </summary>
    internal static unsafe int ControlDeviceChanged(FFTBase* e, int priorityMode, XSDK_DeviceInformation* deviceInfo)
    {
        int connected = IsCameraConnected((CFFCamera*)*(int*)((IntPtr)e + 44));
        if (connected != 0)
            SendControlEvent(e, 0, priorityMode, deviceInfo);
        return connected;
    }

    /// <summary>
    /// Shows (nonzero) or hides the control.
    /// </summary>
    internal static unsafe void ShowControl(FFTBase* e, int bShow)
    {
        *((byte*)e + 112) = bShow != 0 ? (byte)1 : (byte)0;
    }

    /// <summary>
    /// 1 while the control is shown (ShowControl), 0 while it is hidden or not made.
    /// </summary>
    internal static unsafe int ControlShown(FFTBase* e)
    {
        return e != null ? *((byte*)e + 112) : 0;
    }

    /// <summary>
    /// Takes the program's camera again, as after the camera object changed.
    /// </summary>
    internal static unsafe void ControlRefreshCamera(FFTBase* e)
    {
        *(int*)((IntPtr)e + 44) = (int)GlobalCamera();
    }

    /// <summary>
    /// Tells the control's handler that its values changed, so that its view is updated.
    /// </summary>
    internal static unsafe void NotifyControlChanged(FFTBase* e)
    {
        SendControlEvent(e, 1, 0, null);
    }

    // Controls that follow the camera: each property change, arrival or departure of the body is
    // told to their handlers as an update (NotifyControlChanged); the camera object tells FollowCameraEvent.

    private static readonly Dictionary<IntPtr, List<IntPtr>> cameraFollowers = new Dictionary<IntPtr, List<IntPtr>>();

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

    internal static unsafe void FollowCameraEvent(CFFCamera* camera, int eventType)
    {
        if (eventType != CameraEventImageCaptured)
        {
            lock (cameraFollowers)
            {
                List<IntPtr> controls;
                if (cameraFollowers.TryGetValue((IntPtr)camera, out controls))
                {
                    foreach (IntPtr control in controls)
                    {
                        NotifyControlChanged((FFTBase*)control);
                    }
                }
            }
        }
    }
}
