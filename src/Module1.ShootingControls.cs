using System;

partial class Module1
{
    /// <summary>
    /// Makes the navigator over the program's camera, at the live view's zoom, and attaches it to
    /// the live view, which tells it of frames, starts, stops and zooms.
    /// </summary>
    internal static unsafe FFTCtrlLiveviewNav* NewLiveviewNav()
    {
        FFTCtrlLiveviewNav* e = (FFTCtrlLiveviewNav*) @new((uint) sizeof(FFTCtrlLiveviewNav));
        InitControl((FFTBase*) e);
        LiveviewNavTakeZoom(e, LiveviewNavZoom(e));
        LiveviewAttachNav(SharedLiveview(), e);
        return e;
    }

    internal static unsafe void LiveviewNavSetImageSize(FFTCtrlLiveviewNav* e, double width, double height)
    {
        e->liveImageWidth = width;
        e->liveImageHeight = height;
    }

    internal static unsafe void LiveviewNavSetAreaSize(FFTCtrlLiveviewNav* e, double width, double height)
    {
        e->liveAreaWidth = width;
        e->liveAreaHeight = height;
    }

    /// <summary>
    /// Puts the navigator's frame at top, left of the navigator's picture (turned back as LiveviewNavRotation says:
    /// 1 and 3 swap the two) and the zoomed area with it; the frame is then worked out again, so
    /// that it stays on the image. With bSendEvent the attached controls are told (1009).
    /// </summary>
    internal static unsafe void LiveviewNavSetPosition(FFTCtrlLiveviewNav* e, double top, double left, bool bSendEvent)
    {
        switch (LiveviewNavRotation(e)) {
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

        LiveviewNavApplyPosition(e);
        LiveviewNavUpdateFrame(e);

        if (bSendEvent) {
            LiveView_SendEvent(SharedLiveview(), 1009, 0, true);
        }
    }

    internal static unsafe void LiveviewNavSetZoom(FFTCtrlLiveviewNav* e, int val, bool bSendEvent)
    {
        LiveviewSetZoomByNav(SharedLiveview(), val, bSendEvent, true);
    }

    internal static unsafe void LiveviewNavTakeZoom(FFTCtrlLiveviewNav* e, int val)
    {
        // Zoom values below 100 are raised to 100, so the zoom rate used in LiveviewNavApplyPosition is never below
        // 1.0.
        if (val < 100) {
            e->zoom = 100;
        }
        else {
            e->zoom = val;
        }

        LiveviewNavUpdateFrame(e);
    }

    /// <summary>
    /// Works the navigator's frame out again from the shared live view: the image fitted into the
    /// navigator's area (the whole area while no frame is there), the frame that size divided by the
    /// navigator's zoom, placed at the zoomed area's top and left. No event is sent.
    /// </summary>
    internal static unsafe void LiveviewNavUpdateFrame(FFTCtrlLiveviewNav* e)
    {
        FFTCtrlLiveview* liveview = SharedLiveview();
        double imageWidth = e->liveImageWidth;
        double imageHeight = e->liveImageHeight;

        if (LiveviewHasFrame(liveview) == 0 || !LiveviewFitImage(liveview, e->liveImageWidth, e->liveImageHeight, &imageWidth, &imageHeight)) {
            imageWidth = e->liveImageWidth;
            imageHeight = e->liveImageHeight;
        }

        double zoomRate = (e->zoom < 100 ? 100 : e->zoom) / 100.0;
        e->navFrameWidth = imageWidth / zoomRate;
        e->navFrameHeight = imageHeight / zoomRate;
        e->navPosX = (e->liveImageWidth - imageWidth) * 0.5 + *(double*) ((byte*) liveview + 1048936) * imageWidth;
        e->navPosY = (e->liveImageHeight - imageHeight) * 0.5 + *(double*) ((byte*) liveview + 1048928) * imageHeight;
    }

    internal static unsafe void LiveviewNavUpdateFrame(uint e)
    {
        LiveviewNavUpdateFrame((FFTCtrlLiveviewNav*) e);
    }

    internal static unsafe void LiveviewNavMoveFocusPoint(FFTCtrlLiveviewNav* e, int x, int y)
    {
        LiveviewMoveFocusPoint(SharedLiveview(), x, y, false, true);
    }

    internal static unsafe void LiveviewNavApplyPosition(FFTCtrlLiveviewNav* e)
    {
        if (LiveviewHasFrame(SharedLiveview()) != 0) {
            double zoomRate = (double) e->zoom / 100.0;
            double zoomedWidth = e->navFrameWidth * zoomRate;
            double zoomedHeight = e->navFrameHeight * zoomRate;
            // The live image is centred in the zoomed frame, so half the unused height is taken
            // off before scaling. For example, with liveImageWidth 600, navFrameWidth 200 and zoom
            // 200, zoomedWidth is 400 and the margin is 100, so navPosX 300 gives (300 - 100) /
            // 400 = 0.5.
            double posY = (e->navPosY - (e->liveImageHeight - zoomedHeight) * 0.5) / zoomedHeight;
            double posX = (e->navPosX - (e->liveImageWidth - zoomedWidth) * 0.5) / zoomedWidth;
            // The Y rate is passed before the X rate, here and in the unzoomed branch below.
            LiveviewPlaceZoomArea(SharedLiveview(), posY, posX);
        }
        else {
            // Without zoom the position is a plain fraction of the live image size. These are
            // double divisions, so a zero size gives infinity or NaN rather than an exception.
            double rateY = e->navPosY / e->liveImageHeight;
            double rateX = e->navPosX / e->liveImageWidth;
            LiveviewPlaceZoomArea(SharedLiveview(), rateY, rateX);
        }
    }

    internal static unsafe int LiveviewNavImagePlacement(FFTCtrlLiveviewNav* e, float frameWidth, float frameHeight, float* pTransX, float* pTransY, float* pTransW, float* pTransH)
    {
        return LiveviewDrawRect(SharedLiveview(), frameWidth, frameHeight, pTransX, pTransY, pTransW, pTransH);
    }

    internal static unsafe bool LiveviewNavFittedSize(FFTCtrlLiveviewNav* e, double frameWidth, double frameHeight, double* pImageWidth, double* pImageHeight)
    {
        return LiveviewFitImage(SharedLiveview(), frameWidth, frameHeight, pImageWidth, pImageHeight);
    }

    internal static unsafe int LiveviewNavHasFrame(FFTCtrlLiveviewNav* e)
    {
        return LiveviewHasFrame(SharedLiveview());
    }

    internal static unsafe int LiveviewNavGetStatus(FFTCtrlLiveviewNav* e)
    {
        return LiveviewRunning(SharedLiveview());
    }

    internal static unsafe int LiveviewNavDisplayHeight(FFTCtrlLiveviewNav* e)
    {
        return SharedLiveview()->hostFrameHeight;
    }

    internal static unsafe int LiveviewNavDisplayWidth(FFTCtrlLiveviewNav* e)
    {
        return SharedLiveview()->hostFrameWidth;
    }

    internal static unsafe int LiveviewGetStatus(FFTCtrlLiveview* e)
    {
        return e->liveviewStatus;
    }

    internal static unsafe void SwitchAndZoomToggleFocusCheck(FFTCtrlLiveViewSwitchAndZoom* e)
    {
        SendCameraCommand(e->mutexHandle, 0x200E);
    }

    internal static unsafe int SwitchAndZoomStartLiveview(FFTCtrlLiveViewSwitchAndZoom* e)
    {
        // The LiveviewStart call is bracketed by two SendCameraCommand calls on the same mutex handle, and both run
        // whatever status LiveviewStart returns.
        SendCameraCommand(e->mutexHandle, 0x69);
        int stat = LiveviewStart(SharedLiveview(), 0);

        // The flag is set only when LiveviewStart returns status 0. SwitchAndZoomStopLiveview later passes it to LiveviewStopIfStarted.
        if (stat == 0) {
            e->bStartedBySwitchModule = true;
        }

        SendCameraCommand(e->mutexHandle, 0x6A);
        return stat;

    }

    /// <summary>
    /// The zoom change is bracketed by the same pair of SendCameraCommand calls as SwitchAndZoomStartLiveview.
    /// </summary>
    internal static unsafe void SwitchAndZoomSetZoomExclusive(FFTCtrlLiveViewSwitchAndZoom* e, int zoom)
    {
        SendCameraCommand(e->mutexHandle, 0x69);
        LiveviewApplyZoom(SharedLiveview(), zoom, true, true);
        SendCameraCommand(e->mutexHandle, 0x6A);
    }

    internal static unsafe int SwitchAndZoomBodyZoom(FFTCtrlLiveViewSwitchAndZoom* e)
    {
        return SharedLiveview()->zoomInLens;
    }

    internal static unsafe int SwitchAndZoomStepCount(FFTCtrlLiveViewSwitchAndZoom* e)
    {
        return LiveviewZoomStepCount(SharedLiveview());
    }

    internal static unsafe int SwitchAndZoomSetStep(FFTCtrlLiveViewSwitchAndZoom* e, int pos)
    {
        return LiveviewSetZoomStep(SharedLiveview(), pos);
    }

    internal static unsafe int SwitchAndZoomGetStep(FFTCtrlLiveViewSwitchAndZoom* e)
    {
        return LiveviewZoomStep(SharedLiveview());
    }

    internal static unsafe void SwitchAndZoomStopLiveview(FFTCtrlLiveViewSwitchAndZoom* e)
    {
        LiveviewStopIfStarted(SharedLiveview(), e->bStartedBySwitchModule != false);
    }

    internal static unsafe int SwitchAndZoomGetStatus(FFTCtrlLiveViewSwitchAndZoom* e)
    {
        return LiveviewRunning(SharedLiveview());
    }

    internal static unsafe void SwitchAndZoomNotifyStatus(FFTCtrlLiveViewSwitchAndZoom* e, bool isLiveviewRunning)
    {
        // The current status is read before LiveviewSendState runs, and the running state is passed inverted.
        int liveviewStatus = SharedLiveview()->liveviewStatus;
        LiveviewSendState(SharedLiveview(), liveviewStatus, !isLiveviewRunning);
    }

    internal static unsafe void SwitchAndZoomSetZoom(FFTCtrlLiveViewSwitchAndZoom* e, int zoomVal)
    {
        LiveviewSetZoom(SharedLiveview(), zoomVal, true, true, true);
    }

    /// <summary>
    /// Returns 1 only for the listed combinations of mediaRecord and imageQuality, otherwise 0. If
    /// either argument is -1 the result is always 0, and an unlisted mediaRecord also gives 0.
    /// </summary>
    internal static unsafe int jro(FFTCtrlMediaInfo* e, int mediaRecord, int imageQuality)
    {
        int result = 0;

        if (mediaRecord != -1 && imageQuality != -1)
        {
            switch (mediaRecord)
            {
                case 1:
                    result = 1;
                    break;
                case 2:
                    switch (imageQuality)
                    {
                        case 1:
                        case 4:
                        case 5:
                        case 7:
                            result = 1;
                            break;
                    }
                    break;
                case 3:
                    switch (imageQuality)
                    {
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            result = 1;
                            break;
                    }
                    break;
            }
        }

        return result;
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
        InitControl((FFTBase*) e);
        e->verticalNumGridSelected = 3;
        e->horizonNumGridSelected = 3;
        LiveviewAttachOverlaySetting(SharedLiveview(), e);
        OverlayResetAdjust(e);
        return e;
    }

    /// <summary>
    /// Shows (true) or hides the overlay image in the live view.
    /// </summary>
    internal static unsafe void OverlaySetShow(FFTCtrlOverlaySetting* e, bool bShow)
    {
        *((byte*) e + 376) = bShow ? (byte) 1 : (byte) 0;
        LiveviewOverlayChanged(SharedLiveview());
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
        LiveviewOverlayChanged(SharedLiveview());
    }

    internal static unsafe void OverlayResetAdjust(FFTCtrlOverlaySetting* e)
    {
        for (int index = 0; index < overlayAdjustDefaults.Length; index++) {
            *(int*) ((byte*) e + 380 + index * 4) = overlayAdjustDefaults[index];
        }

        LiveviewOverlayChanged(SharedLiveview());
    }

    internal static unsafe void OverlaySetImagePath(FFTCtrlOverlaySetting* e, sbyte* overlayImagePath)
    {
        // Copies byte by byte up to and including the terminating zero, so the destination must
        // hold the whole source string plus its terminator.
        sbyte* src = overlayImagePath;
        sbyte* dest = e->overlayImagePath;
        sbyte ch;

        do
        {
            ch = *src;
            *dest = ch;
            src = src + 1;
            dest = dest + 1;
        } while (ch != 0);

        // LiveviewOverlayChanged runs only after the new path, including its terminator, is in place.
        LiveviewOverlayChanged(SharedLiveview());
    }

    internal static unsafe void jse(FFTCtrlOverlaySetting* e)
    {
    }

    internal static unsafe void OverlayShowGrid(FFTCtrlOverlaySetting* e)
    {
        e->btnGrid = true;
        LiveviewShowGrid(SharedLiveview());
    }

    internal static unsafe void OverlayHideGrid(FFTCtrlOverlaySetting* e)
    {
        e->btnGrid = false;
        LiveviewHideGrid(SharedLiveview());
    }

    internal static unsafe void OverlayShowCenterMark(FFTCtrlOverlaySetting* e)
    {
        e->btnCenterMark = true;
        LiveviewShowCenterMark(SharedLiveview());
    }

    internal static unsafe void OverlayHideCenterMark(FFTCtrlOverlaySetting* e)
    {
        e->btnCenterMark = false;
        LiveviewHideCenterMark(SharedLiveview());
    }

    internal static unsafe void OverlaySetGridCounts(FFTCtrlOverlaySetting* e, int verticalVal, int horizontalVal)
    {
        e->verticalNumGridSelected = verticalVal;
        e->horizonNumGridSelected = horizontalVal;
        LiveviewGridCountChanged(SharedLiveview());
    }

    // The sequential shooting control.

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
        InitControl((FFTBase*) e);
        e->mode = 0;
        e->speedType = 0;
        e->shootCount = 3;
        e->shootCountInBKT = 10;
        e->maxShootCountInBKT = 999;
        *(int*) ((byte*) e + 152) = 0;
        *(int*) ((byte*) e + 156) = 4096;
        *(int*) ((byte*) e + 344) = 2047;

        FFTCtrlTimelapse* timelapse = SequentialTimelapse(e);
        InitControl((FFTBase*) timelapse);
        timelapse->timeCount_h = 0;
        timelapse->timeCount_min = 0;
        timelapse->timeCount_sec = 10;
        timelapse->cyclicShootCount = 10;
        TimelapseUpdateRanges(timelapse);

        LiveviewAttachSequentialShooting(SharedLiveview(), e);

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

        FFTCtrlTimelapse* timelapse = SequentialTimelapse(e);
        TimelapseStop(timelapse);
        SequentialCancelBracket(e);

        if (e->bktAreaMutexHandle != null && WaitForSingleObject(e->bktAreaMutexHandle, 5000) == 0)
        {
            ReleaseMutex(e->bktAreaMutexHandle);
        }

        FFTCtrlCamera* camera = SharedCtrlCamera();
        int controller = *(int*) ((byte*) camera + 116);

        if (controller == (int) e || controller == (int) timelapse)
        {
            SetShutterController(camera, null);
        }

        if (g_pFFTCtrlLiveview != null && LiveviewGetSequentialShooting(g_pFFTCtrlLiveview) == e)
        {
            LiveviewAttachSequentialShooting(g_pFFTCtrlLiveview, null);
        }

        DeleteControl((FFTBase*) e);
    }

    /// <summary>
    /// Turns the focus bracket on or off; while it is on the bracket holds the shutter (SequentialAssignShutter). With
    /// bNotify the handler is told (NotifyControlChanged).
    /// </summary>
    internal static unsafe void SetFocusBracketMode(FFTCtrlSequentialShooting* e, bool isOn, bool bNotify)
    {
        e->isBKTmode = isOn;
        SequentialAssignShutter(e);

        if (bNotify)
        {
            NotifyControlChanged((FFTBase*) e);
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

    internal static unsafe FFTCtrlTimelapse* SequentialTimelapse(FFTCtrlSequentialShooting* e)
    {
        return &e->timelapseShoot;
    }

    /// <summary>
    /// Only priority mode 2 with a non-empty addinfo string is forwarded to ControlDeviceChanged. Every other case
    /// returns 0.
    /// </summary>
    internal static unsafe int SequentialDeviceChanged(FFTCtrlSequentialShooting* e, int priorityMode, XSDK_DeviceInformation* deviceInfo)
    {
        int result;

        if (priorityMode == 2) {
            // Measures addinfo up to its zero terminator. Only the length being non-zero matters.
            sbyte* addinfoStart = deviceInfo->addinfo;
            sbyte* addinfoEnd = addinfoStart;

            if (*addinfoStart != 0) {
                do {
                    addinfoEnd = addinfoEnd + 1;
                } while (*addinfoEnd != 0);
            }

            if (addinfoEnd - addinfoStart != 0) {
                result = ControlDeviceChanged((FFTBase*) e, 2, deviceInfo);
            }
            else {
                result = 0;
            }
        }
        else {
            result = 0;
        }

        return result;
    }

    internal static unsafe bool IsExposureBracketMode(FFTCtrlSequentialShooting* e)
    {
        return e->physicalShutterMode != false;
    }

    internal static unsafe int ExposureBracketOrder(FFTCtrlSequentialShooting* e)
    {
        return e->mode;
    }

    internal static unsafe int ExposureBracketStep(FFTCtrlSequentialShooting* e)
    {
        return e->speedType;
    }

    internal static unsafe int ExposureBracketShotCount(FFTCtrlSequentialShooting* e)
    {
        return e->shootCount;
    }

    internal static unsafe void SetExposureBracketMode(FFTCtrlSequentialShooting* e, bool isOn)
    {
        e->physicalShutterMode = isOn;
        SequentialAssignShutter(e);
    }

    internal static unsafe void ExposureBracketSetOrder(FFTCtrlSequentialShooting* e, int value)
    {
        e->mode = value;
    }

    /// <summary>
    /// Changing the speed type always resets the shot count to 3, the lowest value ExposureBracketShotRange allows for
    /// every speed type.
    /// </summary>
    internal static unsafe void ExposureBracketSetStep(FFTCtrlSequentialShooting* e, int value)
    {
        e->speedType = value;
        e->shootCount = 3;
    }

    internal static unsafe void ExposureBracketSetShotCount(FFTCtrlSequentialShooting* e, int value)
    {
        e->shootCount = value;
    }

    internal static unsafe bool IsFocusBracketMode(FFTCtrlSequentialShooting* e)
    {
        return e->isBKTmode != false;
    }

    /// <summary>
    /// True only in BKT mode with at least one end position, minus or plus, turned on.
    /// </summary>
    internal static unsafe bool FocusBracketHasEnd(FFTCtrlSequentialShooting* e)
    {
        if ((e->isBKTmode != false) && ((e->isEndPosMinus != false || e->isEndPosPlus != false)))
        {
            return true;
        }

        return false;
    }

    internal static unsafe void SequentialSetPhotoDuringBracket(FFTCtrlSequentialShooting* e, bool val)
    {
        e->isPhotoDuringBKT = val;
    }

    internal static unsafe bool SequentialIsPhotoDuringBracket(FFTCtrlSequentialShooting* e)
    {
        return e->isPhotoDuringBKT != false;
    }

    internal static unsafe void FocusBracketSetMinusEndOn(FFTCtrlSequentialShooting* e, bool isOn)
    {
        e->isEndPosMinus = isOn;
    }

    internal static unsafe bool FocusBracketIsMinusEndOn(FFTCtrlSequentialShooting* e)
    {
        return e->isEndPosMinus != false;
    }

    internal static unsafe void FocusBracketSetPlusEndOn(FFTCtrlSequentialShooting* e, bool isOn)
    {
        e->isEndPosPlus = isOn;
    }

    internal static unsafe bool FocusBracketIsPlusEndOn(FFTCtrlSequentialShooting* e)
    {
        return e->isEndPosPlus != false;
    }

    /// <summary>
    /// FocusBracketMarkEnd runs only when CameraSeries returns 0 and BKT mode is on. Otherwise 0x811 is returned.
    /// </summary>
    internal static unsafe int FocusBracketMarkMinusEnd(FFTCtrlSequentialShooting* e)
    {
        int result;

        if (CameraSeries(e->sdkHandle) == '\0' && e->isBKTmode != false)
        {
            result = FocusBracketMarkEnd(e, FocusBKT_End_Position.Minus);
        }
        else
        {
            result = 0x811;
        }

        return result;
    }

    internal static unsafe int FocusBracketMarkPlusEnd(FFTCtrlSequentialShooting* e)
    {
        int result;

        if (CameraSeries(e->sdkHandle) == '\0' && e->isBKTmode != false)
        {
            result = FocusBracketMarkEnd(e, FocusBKT_End_Position.Plus);
        }
        else
        {
            result = 0x811;
        }

        return result;
    }

    /// <summary>
    /// Records the lens position that the control knows (at 344, where the last focus bracket left
    /// it) as the minus (152) or plus (156) end, and turns that end on. Returns 0, or 0x811 without
    /// a connected body.
    /// </summary>
    internal static unsafe int FocusBracketMarkEnd(FFTCtrlSequentialShooting* e, FocusBKT_End_Position endPosition)
    {
        if (IsCameraConnected(e->sdkHandle) != 1)
        {
            return 0x811;
        }

        int focusPosition = *(int*) ((byte*) e + 344);

        if (endPosition == FocusBKT_End_Position.Minus)
        {
            *(int*) ((byte*) e + 152) = focusPosition;
            e->isEndPosMinus = true;
        }
        else
        {
            *(int*) ((byte*) e + 156) = focusPosition;
            e->isEndPosPlus = true;
        }

        return 0;
    }

    /// <summary>
    /// A stored count of 0 means no count has been chosen yet, so the maximum is reported. When CameraSeries
    /// returns non-zero the result is always 0.
    /// </summary>
    internal static unsafe int FocusBracketShotCount(FFTCtrlSequentialShooting* e)
    {
        if (CameraSeries(e->sdkHandle) == '\0')
        {
            if (e->shootCountInBKT == 0)
            {
                return e->maxShootCountInBKT;
            }
            return e->shootCountInBKT;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// The requested count is capped at maxShootCountInBKT. It is stored when it is at most the
    /// maximum. A request above the maximum returns the maximum and leaves shootCountInBKT
    /// unchanged.
    /// </summary>
    internal static unsafe int FocusBracketSetShotCount(FFTCtrlSequentialShooting* e, int iShootCnt)
    {
        int maxShootCount = e->maxShootCountInBKT;

        if (maxShootCount < iShootCnt)
        {
            return maxShootCount;
        }

        if (maxShootCount >= iShootCnt)
        {
            e->shootCountInBKT = iShootCnt;
            return iShootCnt;
        }

        return maxShootCount;
    }

    internal static unsafe bool IsTimelapseMode(FFTCtrlSequentialShooting* e)
    {
        return (e->bNowPendingShootingProc != false);
    }

    internal static unsafe void SetTimelapseMode(FFTCtrlSequentialShooting* e, bool isPending)
    {
        e->bNowPendingShootingProc = isPending;
        SequentialAssignShutter(e);
    }

    /// <summary>
    /// This controller is handed to SetShutterController only when physical shutter mode or BKT mode is on.
    /// Otherwise SetShutterController gets 0, or, while a shooting process is pending, the timelapse part receives
    /// TimelapseAssignShutter with 1 instead.
    /// </summary>
    internal static unsafe void SequentialAssignShutter(FFTCtrlSequentialShooting* e)
    {
        if (e->physicalShutterMode == false && e->isBKTmode == false)
        {
            if (e->bNowPendingShootingProc == false)
            {
                SetShutterController(SharedCtrlCamera(), null);
            }
            else
            {
                TimelapseAssignShutter(&e->timelapseShoot, 1);
            }
        }
        else
        {
            SetShutterController(SharedCtrlCamera(), (FFTController*) e);
        }
    }

    internal static unsafe void SequentialStartBracket(FFTCtrlSequentialShooting* e)
    {
        SequentialStartBracketThread(e);
    }

    /// <summary>
    /// While the BKT thread runs, the flag only asks it to stop. The thread itself then calls SetShootingState
    /// when it finishes, so SetShootingState is called directly only when no thread is running.
    /// </summary>
    internal static unsafe void SequentialStopBracket(FFTCtrlSequentialShooting* e)
    {
        if (e->isBKTshootThreadExec != false)
        {
            e->seq_CancelShootSeq = true;
        }
        else
        {
            SetShootingState(SharedCtrlCamera(), 0);
        }
    }

    /// <summary>
    /// Starts a bracket sequence on a background thread, unless one is running. The sequence's mutex
    /// is made on first use.
    /// </summary>
    internal static unsafe void SequentialStartBracketThread(FFTCtrlSequentialShooting* e)
    {
        if (e->isBKTshootThreadExec != false)
        {
            return;
        }

        if (e->bktAreaMutexHandle == null)
        {
            e->bktAreaMutexHandle = CreateMutexW(null, 0, null);
        }

        e->seq_CancelShootSeq = false;
        IntPtr param = (IntPtr) e;
        System.Threading.Thread thread = new System.Threading.Thread(() => BKTShoot_ThreadExec((void*) param));
        thread.IsBackground = true;
        thread.Start();
    }

    internal static unsafe uint BKTShoot_ThreadExec(void* lpvParam)
    {
        FFTCtrlSequentialShooting* e = (FFTCtrlSequentialShooting*) lpvParam;
        // Waits without timeout, so only one BKT sequence uses this area at a time.
        WaitForSingleObject(e->bktAreaMutexHandle, 0xFFFFFFFF);
        e->isBKTshootThreadExec = true;
        SequentialShootBracket(e);
        // The running flag is cleared before SetShootingState and before the mutex is released, so a cancel
        // arriving after this point goes straight to SetShootingState in SequentialStopBracket.
        e->isBKTshootThreadExec = false;
        SetShootingState(SharedCtrlCamera(), 0);
        ReleaseMutex(e->bktAreaMutexHandle);
        return 0;
    }

    internal static unsafe void SequentialCancelBracket(FFTCtrlSequentialShooting* e)
    {
        e->seq_CancelShootSeq = true;
    }

    /// <summary>
    /// Shoots the bracket until it is done or cancelled. In BKT mode it is a focus bracket of
    /// shootCountInBKT pictures (0: the maximum), the lens position at 344 going in even steps from
    /// the minus end to the plus end (an end that is off is the current position). Otherwise it is
    /// an exposure bracket of shootCount pictures, the offset of each (in steps, as ExposureBracketCountChanges counts them:
    /// mode 0 starts with the centre shot) at 348. Each picture is told to the handler (event 3,
    /// lParam1 the pictures taken); a failed release ends the sequence.
    /// </summary>
    internal static unsafe void SequentialShootBracket(FFTCtrlSequentialShooting* e)
    {
        SetShootingState(SharedCtrlCamera(), 1);
        bool isFocusBKT = e->isBKTmode != false;
        int shootCount = isFocusBKT ? (e->shootCountInBKT != 0 ? e->shootCountInBKT : e->maxShootCountInBKT) : e->shootCount;
        int* focusPosition = (int*) ((byte*) e + 344);
        int* exposureOffset = (int*) ((byte*) e + 348);
        int from = e->isEndPosMinus != false ? *(int*) ((byte*) e + 152) : *focusPosition;
        int to = e->isEndPosPlus != false ? *(int*) ((byte*) e + 156) : *focusPosition;
        int pitch = e->speedType == 1 ? 2 : (e->speedType == 2 ? 3 : 1);

        if (e->mode == 2)
        {
            pitch = -pitch;
        }

        int centerIndex = (int) System.Math.Ceiling(shootCount * 0.5);
        int i = 0;

        while (i < shootCount && e->seq_CancelShootSeq == false)
        {
            if (isFocusBKT)
            {
                *focusPosition = shootCount > 1 ? from + (to - from) * i / (shootCount - 1) : from;
            }
            else
            {
                int step = i + 1;

                if (e->mode == 0)
                {
                    step = i == 0 ? centerIndex : (i < centerIndex ? i : i + 1);
                }

                *exposureOffset = (step - centerIndex) * pitch;
            }

            CameraSet(e->sdkHandle, BodyProp.FocusPosition, *focusPosition);
            CameraSet(e->sdkHandle, BodyProp.ExposureBias, *exposureOffset);

            if (ReleaseShutter(e->sdkHandle) == null)
            {
                break;
            }

            i = i + 1;
            SendControlEvent((FFTBase*) e, 3, i, null);
        }

        *exposureOffset = 0;
        CameraSet(e->sdkHandle, BodyProp.ExposureBias, 0);
    }

    /// <summary>
    /// Counts how many shots in the bracket produce a shutter/aperture pair different from the shot
    /// before, starting from the original pair.
    /// </summary>
    internal static unsafe int ExposureBracketCountChanges(FFTCtrlSequentialShooting* e, int ss_org, uint ss_min, uint ss_max, int ap_org, uint ap_min, uint ap_max, int lAEModeVal)
    {
        int prevSS = ss_org;
        int prevAP = ap_org;
        int bktDir = e->mode;
        int speedType = e->speedType;
        int shootCount = e->shootCount;
        int changeCount;

        // When mode is 0 the count starts at 1, and the centre shot is then skipped in the loop
        // below.
        if (bktDir == 0)
        {
            changeCount = 1;
        }
        else
        {
            changeCount = 0;
        }

        int pitch = 1;

        switch (speedType)
        {
            case 0:
                pitch = 1;
                break;
            case 1:
                pitch = 2;
                break;
            case 2:
                pitch = 3;
                break;
        }

        // Mode 2 brackets in the negative direction.
        if (bktDir == 2)
        {
            pitch = -pitch;
        }

        // The offsets are centred on the original values. For example, with shootCount 3 and pitch
        // 1, centerIndex is 2 and startOffset is -2; each pass adds the pitch before use, so the
        // shots get offsets -1, 0 and +1. With shootCount 5 the offsets are -2 to +2.
        int centerIndex = (int) System.Math.Ceiling(shootCount * 0.5);
        int startOffset = -(centerIndex * pitch);
        int i = 0;

        if (0 < shootCount)
        {
            int aeModeIndex = lAEModeVal - 1;
            int apStep = startOffset + ap_org;
            // ssOverMax is the shutter value after the offset minus ss_max, so it is positive
            // exactly when the value passes ss_max.
            int ssOverMax = startOffset - (int) ss_max + ss_org;
            uint ssRange = ss_max - ss_min;

            do
            {
                ssOverMax = pitch + ssOverMax;
                apStep = pitch + apStep;
                int ss = ss_org;
                int ap = ap_org;
                int ssOverflow;

                switch (aeModeIndex)
                {
                    case 0:
                    case 2:
                    case 5:
                        ss = ssOverMax + (int) ss_max;
                        ssOverflow = ssOverMax + (int) ssRange;

                        // Below ss_min the shutter is clamped to ss_min and ssOverflow keeps the
                        // negative distance below it. Otherwise ssOverflow is ssOverMax, and the
                        // shutter is clamped to ss_max when it is over.
                        if (ssOverMax + (int) ssRange < 0)
                        {
                            ss = (int) ss_min;
                        }
                        else
                        {
                            ssOverflow = ssOverMax;

                            if (ssOverMax > 0)
                            {
                                ss = (int) ss_max;
                            }
                        }

                        // With lAEModeVal 6, any non-zero ssOverflow is moved onto the aperture.
                        if (ssOverflow != 0 && lAEModeVal == 6)
                        {
                            ap = ssOverflow + ap_org;
                        }
                        break;

                    case 1:
                        break;

                    case 3:
                        ap = apStep;
                        break;

                    case 4:
                        break;
                }

                // The aperture is always clamped into ap_min to ap_max, whatever the AE mode.
                if (ap - (int) ap_min < 0)
                {
                    ap = (int) ap_min;
                }
                else if (ap - (int) ap_max > 0)
                {
                    ap = (int) ap_max;
                }

                bool isNotMatched = (ss != prevSS) || (ap != prevAP);
                prevSS = ss;
                prevAP = ap;

                if (i + 1 != centerIndex || bktDir != 0)
                {
                    if (isNotMatched)
                    {
                        changeCount = changeCount + 1;
                    }
                }

                i = i + 1;
            } while (i < shootCount);
        }

        return changeCount;
    }

    /// <summary>
    /// Shot-count range per speed type. An unknown speed type gives 0 and 0.
    /// </summary>
    internal static unsafe void ExposureBracketShotRange(FFTCtrlSequentialShooting* e, int* first, int* last)
    {
        *first = 0;
        *last = 0;

        switch (e->speedType)
        {
            case 0:
                *first = 3;
                *last = 31;
                break;

            case 1:
                *first = 3;
                *last = 21;
                break;

            case 2:
                *first = 3;
                *last = 11;
                break;
        }
    }

    internal static unsafe bool SequentialIsCameraShooting(FFTCtrlSequentialShooting* e)
    {
        bool isNotMatched_1;

        if (IsShootingTimelapse(SharedCtrlCamera()) == 1 || IsShootingBracket(SharedCtrlCamera()) == 1 || IsRecordingMovie(SharedCtrlCamera()) == 1)
        {
            isNotMatched_1 = true;
        }
        else
        {
            isNotMatched_1 = false;
        }

        return isNotMatched_1;
    }

    internal static unsafe std._Vector_iterator_int* jvg(std._Vector_iterator_int* e)
    {
        *(int *)e = *(int *)e - 4;
        return e;
    }

    internal static unsafe std._Vector_const_iterator_int* jvh(std._Vector_const_iterator_int* e)
    {
        *(int *)e = *(int *)e - 4;
        return e;
    }

    internal static unsafe tm* LocalTime(long* _Time)
    {
        return _localtime64(_Time);
    }

    internal static unsafe long CurrentTime(long* _Time)
    {
        return _time64(_Time);
    }

    internal static unsafe int SetupCtrl_DeviceChanged(FFTCtrlSetUp* e, int priorityMode, XSDK_DeviceInformation* deviceInfo)
    {
        int result;

        sbyte* addinfoStart = deviceInfo->addinfo;
        sbyte* addinfoEnd = addinfoStart;

        if (*addinfoStart != 0)
        {
            do
            {
                addinfoEnd = addinfoEnd + 1;
            }
            while (*addinfoEnd != 0);
        }

        if (addinfoEnd - addinfoStart != 0)
        {
            // Returns 0 without calling ControlDeviceChanged when CameraPriorityMode reports 1 and CameraSeries is non-zero. An empty
            // addinfo string also returns 0.
            if (CameraPriorityMode(e->sdkHandle, '\0') == 1 && CameraSeries(e->sdkHandle) != 0)
            {
                result = 0;
            }
            else
            {
                result = ControlDeviceChanged((FFTBase*) e, priorityMode, deviceInfo);
            }
        }
        else
        {
            result = 0;
        }

        return result;
    }

    internal static unsafe bool SetupCtrl_IsWriteProtected(FFTCtrlSetUp* e)
    {
        return e->isSdCardWriteProtected != false;
    }

    internal static unsafe int SetupCtrl_Series(FFTCtrlSetUp* e)
    {
        return CameraSeries(e->sdkHandle);
    }

    internal static unsafe int SetupCtrl_SlotCount(FFTCtrlSetUp* e)
    {
        return CardSlotCount(e->sdkHandle);
    }

    internal static unsafe int SetupCtrl_GetFolders(FFTCtrlSetUp* e, int* plNumFolders, int* plCurrentFolderIndex, int lPriorityIndex, _SDK_FOLDER_INFO* pFolderInfo)
    {
        return GetFolderInfo(e->sdkHandle, plNumFolders, plCurrentFolderIndex, lPriorityIndex, pFolderInfo);
    }

    internal static unsafe int SetupCtrl_RestoreLiveview(FFTCtrlSetUp* e)
    {
        int result = 0;

        // Nothing is done when initialImgSize is 0. An initialAction of 1 skips SetLiveViewZoom, but WaitForCameraFree
        // always runs, with a timeout of 10000.
        if (e->initialImgSize != 0)
        {
            int initialAction = e->initialAction;

            if (initialAction != 1)
            {
                SetLiveViewZoom(e->sdkHandle, initialAction, false, false, 10000);
            }

            result = WaitForCameraFree(e->sdkHandle, 10000);

            // Only a non-zero result from WaitForCameraFree triggers LiveviewInterrupt.
            if (result != 0) {
                LiveviewInterrupt(SharedLiveview(), 1, 1, 0, 0);
            }

            return result;
        }
        else
        {
            return 0;
        }
    }

    // FFTCtrlSetUp, the set-up: the camera at 44, the write protection of slot 1's card at 116, and
    // what SetupCtrl_RestoreLiveview puts back after the folder menu: the live-view zoom at 120 (1: none), and at 124
    // whether there is anything to put back.

    /// <summary>
    /// Makes the set-up over the program's camera, with the card's write protection as the body has it.
    /// </summary>
    internal static unsafe FFTCtrlSetUp* NewSetUp()
    {
        FFTCtrlSetUp* e = (FFTCtrlSetUp*)@new((uint)sizeof(FFTCtrlSetUp));
        InitControl((FFTBase*)e);
        e->initialAction = 1;
        e->initialImgSize = 0;
        SetupCtrl_Update(e);
        return e;
    }

    /// <summary>
    /// Reads the write protection of slot 1's card again. Returns 1 while a body is connected, else 0.
    /// </summary>
    internal static unsafe int SetupCtrl_Update(FFTCtrlSetUp* e)
    {
        e->isSdCardWriteProtected = CameraGet(e->sdkHandle, BodyProp.Card1) == 2;
        return IsCameraConnected(e->sdkHandle);
    }

    /// <summary>
    /// The card in slot 1 or 2: 0 none, 1 a card, 2 a write-protected card; -1 without a body.
    /// </summary>
    internal static unsafe int SetupCtrl_CardState(FFTCtrlSetUp* e, uint slot)
    {
        return CameraGet(e->sdkHandle, slot == 1 ? BodyProp.Card1 : BodyProp.Card2);
    }

    /// <summary>
    /// Sets what the display previews in manual exposure (1 exposure and white balance, 2 white
    /// balance, 3 nothing) and tells the handler to update. Returns 0,
    /// 1 without a body, 2 for a value the body does not allow.
    /// </summary>
    internal static unsafe int SetupCtrl_SetDispMMode(FFTCtrlSetUp* e, uint dispMMode)
    {
        return SetupCtrl_Done(e, CameraSet(e->sdkHandle, BodyProp.DispMMode, (int)dispMMode));
    }

    /// <summary>
    /// Formats the card in slot 1 or 2. Returns 0, else the body's error (1 no body, 2 no card, 3
    /// write-protected).
    /// </summary>
    internal static unsafe int SetupCtrl_ExecFormatMemory(FFTCtrlSetUp* e, uint slot)
    {
        CameraBody body = BodyOf(e->sdkHandle);
        return SetupCtrl_Done(e, body != null ? body.FormatCard((int)slot) : 1);
    }

    /// <summary>
    /// Resets the body's settings: setUpMode 1 the shooting menu, 2 the set-up. Returns 0, else the
    /// body's error.
    /// </summary>
    internal static unsafe int SetupCtrl_ResetSettings(FFTCtrlSetUp* e, uint setUpMode)
    {
        CameraBody body = BodyOf(e->sdkHandle);
        return SetupCtrl_Done(e, body != null ? body.ResetSettings((int)setUpMode) : 1);
    }

    /// <summary>
    /// Records into the folder with that number. Returns 0, else the body's error.
    /// </summary>
    internal static unsafe int SetupCtrl_SelectFolder(FFTCtrlSetUp* e, int folderNumber)
    {
        CameraBody body = BodyOf(e->sdkHandle);
        return SetupCtrl_Done(e, body != null ? body.SelectFolder(folderNumber) : 1);
    }

    /// <summary>
    /// Makes a new folder of that name (5 of A-Z, 0-9, "_") and records into it. Returns 0, else the
    /// body's error.
    /// </summary>
    internal static unsafe int SetupCtrl_CreateFolder(FFTCtrlSetUp* e, string name)
    {
        CameraBody body = BodyOf(e->sdkHandle);
        return SetupCtrl_Done(e, body != null ? body.CreateFolder(name) : 1);
    }

    /// <summary>
    /// The file name prefix of colour space 1 (sRGB) or 2 (AdobeRGB, after its "_"); "" without a body.
    /// </summary>
    internal static unsafe string SetupCtrl_GetFileName(FFTCtrlSetUp* e, int colorSpace)
    {
        CameraBody body = BodyOf(e->sdkHandle);
        return body != null ? body.Text(colorSpace == 1 ? BodyProp.FileNameSRGB : BodyProp.FileNameAdobeRGB) : "";
    }

    /// <summary>
    /// Sets the file name prefix of colour space 1 (sRGB, 4 characters) or 2 (AdobeRGB, 3). Returns
    /// 0, 1 without a body, 2 for a prefix the body does not take.
    /// </summary>
    internal static unsafe int SetupCtrl_SetFileName(FFTCtrlSetUp* e, int colorSpace, string prefix)
    {
        CameraBody body = BodyOf(e->sdkHandle);
        return SetupCtrl_Done(e, body != null ? body.SetText(colorSpace == 1 ? BodyProp.FileNameSRGB : BodyProp.FileNameAdobeRGB, prefix ?? "") : 1);
    }

    /// <summary>
    /// Sets the body's clock to the broken-down local time. Returns 0, 1 without a body, 2 for a
    /// time that is no date.
    /// </summary>
    internal static unsafe int SetupCtrl_ChangeSetupDateTime(FFTCtrlSetUp* e, tm* local)
    {
        if (local == null)
        {
            return 2;
        }
        int* t = (int*)local;
        DateTime time;
        try
        {
            time = new DateTime(t[5] + 1900, t[4] + 1, t[3], t[2], t[1], Math.Min(t[0], 59));
        }
        catch (ArgumentOutOfRangeException)
        {
            return 2;
        }
        int result = CameraSet(e->sdkHandle, BodyProp.Date, time.Year * 10000 + time.Month * 100 + time.Day);
        if (result == 0)
        {
            result = CameraSet(e->sdkHandle, BodyProp.Time, time.Hour * 10000 + time.Minute * 100 + time.Second);
        }
        return SetupCtrl_Done(e, result);
    }

    /// <summary>Tells the handler to update after a change the body took; returns the result.</summary>
    private static unsafe int SetupCtrl_Done(FFTCtrlSetUp* e, int result)
    {
        if (result == 0)
        {
            SetupCtrl_Update(e);
            NotifyControlChanged((FFTBase*)e);
        }
        return result;
    }

    // FFTCtrlFinderGridWindow, the frame guide window: the frame guide as the body has it at 116.

    internal static unsafe FFTCtrlFinderGridWindow* FinderGridWindow_Init(FFTCtrlFinderGridWindow* e)
    {
        InitControl((FFTBase*)e);
        SDK_FrameGuideGridInfo* info = &e->gridInfo;
        info->mode = Math.Max(0, CameraGet(e->sdkHandle, BodyProp.FrameGuideMode));
        info->horizonOn = Math.Max(0, CameraGet(e->sdkHandle, BodyProp.FrameGuideHorizon));
        info->horizonPos = Math.Max(0, CameraGet(e->sdkHandle, BodyProp.FrameGuideHorizonPos));
        info->verticalOn = Math.Max(0, CameraGet(e->sdkHandle, BodyProp.FrameGuideVertical));
        info->verticalPos = Math.Max(0, CameraGet(e->sdkHandle, BodyProp.FrameGuideVerticalPos));
        info->color = Math.Max(0, CameraGet(e->sdkHandle, BodyProp.FrameGuideColor));
        info->alpha = Math.Max(0, CameraGet(e->sdkHandle, BodyProp.FrameGuideAlpha));
        return e;
    }

    /// <summary>
    /// Sends the frame guide's lines, colour and transparency to the body and shows the lines.
    /// Returns 0, else the body's error (1 no body, 2 a value out of range).
    /// </summary>
    internal static unsafe int FinderGridWindow_SetFrameGuideGrid(FFTCtrlFinderGridWindow* e)
    {
        SDK_FrameGuideGridInfo* info = &e->gridInfo;
        info->mode = 0;
        int result = CameraSet(e->sdkHandle, BodyProp.FrameGuideHorizon, info->horizonOn);
        if (result == 0)
        {
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideHorizonPos, info->horizonPos);
        }
        if (result == 0)
        {
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideVertical, info->verticalOn);
        }
        if (result == 0)
        {
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideVerticalPos, info->verticalPos);
        }
        if (result == 0)
        {
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideColor, info->color);
        }
        if (result == 0)
        {
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideAlpha, info->alpha);
        }
        if (result == 0)
        {
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideMode, info->mode);
        }
        return result;
    }

    /// <summary>
    /// Shows the HD (16:9) framing as the frame guide. Returns 0, else the body's error.
    /// </summary>
    internal static unsafe int FinderGridWindow_EnabledHDFlamingControl(FFTCtrlFinderGridWindow* e)
    {
        int result = CameraSet(e->sdkHandle, BodyProp.FrameGuideMode, 1);
        if (result == 0)
        {
            e->gridInfo.mode = 1;
        }
        return result;
    }

    // FFTCtrlShootingSettings, the shooting settings (metering, image stabilisation, crop, sports
    // finder): the camera at 44, whether the card is write protected at 116.

    /// <summary>
    /// Makes the shooting settings over the program's camera.
    /// </summary>
    internal static unsafe FFTCtrlShootingSettings* NewShootingSettings()
    {
        FFTCtrlShootingSettings* e = (FFTCtrlShootingSettings*)@new((uint)sizeof(FFTCtrlShootingSettings));
        InitControl((FFTBase*)e);
        e->isSdCardWriteProtected = false;
        return e;
    }

    internal static unsafe int ShootingSettingsDeviceChanged(FFTCtrlShootingSettings* e, int priorityMode, XSDK_DeviceInformation* deviceInfo)
    {
        int result;

        if (priorityMode == 2)
        {
            sbyte* addinfoStart = deviceInfo->addinfo;
            sbyte* addinfoEnd = addinfoStart;

            if (*addinfoStart != 0) {
                do {
                    addinfoEnd = addinfoEnd + 1;
                } while (*addinfoEnd != 0);
            }

            if (addinfoEnd - addinfoStart != 0)
            {
                result = ControlDeviceChanged((FFTBase*) e, 2, deviceInfo);
            }
            else
            {
                result = 0;
            }
        }
        else
        {
            result = 0;
        }

        return result;
    }

    internal static unsafe bool ShootingSettingsIsWriteProtected(FFTCtrlShootingSettings* e)
    {
        return e->isSdCardWriteProtected != false;
    }

    /// <summary>
    /// A pending time-lapse (nonzero) takes the body's shutter button; otherwise plain shooting has
    /// it back.
    /// </summary>
    internal static unsafe void TimelapseAssignShutter(FFTCtrlTimelapse* e, int bPending)
    {
        if (bPending != 0)
        {
            SetShutterController(SharedCtrlCamera(), (FFTController*) e);
        }
        else
        {
            SetShutterController(SharedCtrlCamera(), null);
        }
    }

    /// <summary>
    /// Priority mode 1 returns 0. Any other mode calls ControlDeviceChanged but still returns 1, whatever ControlDeviceChanged
    /// returns.
    /// </summary>
    internal static unsafe int TimelapseDeviceChanged(FFTCtrlTimelapse* e, int priorityMode, XSDK_DeviceInformation* deviceInfo)
    {
        int result = 1;

        if (priorityMode == 1)
        {
            result = 0;
        }
        else
        {
            ControlDeviceChanged((FFTBase*) e, priorityMode, deviceInfo);
        }

        return result;
    }

    /// <summary>
    /// The order matters: the hour setter may reset minutes and seconds, so the minute and second
    /// arguments are written after it. A zero total interval is first bumped to 1 second, then the
    /// seconds are set from the argument, and the ranges are recomputed after each step.
    /// </summary>
    internal static unsafe void TimelapseSetAndStart(FFTCtrlTimelapse* e, int hour, int min, int sec, int repeatCount)
    {
        TimelapseSetHours(e, hour);
        e->timeCount_min = min;
        if (e->timeCount_h == 0 && min == 0 && e->timeCount_sec == 0) {
            e->timeCount_sec = 1;
        }
        TimelapseUpdateRanges(e);

        e->timeCount_sec = sec;
        TimelapseUpdateRanges(e);

        e->cyclicShootCount = repeatCount;
        // The interval event receives the fields as adjusted above, not the raw arguments.
        IntervalEventStart(&e->intervalEvent, e->timeCount_h, e->timeCount_min, e->timeCount_sec, repeatCount);
    }

    internal static unsafe void TimelapseStart(FFTCtrlTimelapse* e)
    {
        IntervalEventStart(&e->intervalEvent, e->timeCount_h, e->timeCount_min, e->timeCount_sec, e->cyclicShootCount);
    }

    internal static unsafe void TimelapseStop(FFTCtrlTimelapse* e)
    {
        IntervalEventStop(&e->intervalEvent);
    }

    internal static unsafe void TimelapseEndShooting(FFTCtrlTimelapse* e)
    {
        SetShootingState(SharedCtrlCamera(), 0);
    }

    internal static unsafe void TimelapseRefreshCamera(FFTCtrlTimelapse* e)
    {
        ControlRefreshCamera((FFTBase*) e);
        TimelapseUpdateRanges(e);
    }

    /// <summary>
    /// At 24 hours no seconds or repeat value is allowed (both ranges 0..0). When hours and minutes
    /// are both 0 the repeat minimum is 1. Minutes always range 0 to 24.
    /// </summary>
    internal static unsafe void TimelapseUpdateRanges(FFTCtrlTimelapse* e)
    {
        if (e->timeCount_h == 24)
        {
            e->minValue_minText = 0;
            e->maxValue_minText = 24;
            e->minValue_secText = 0;
            e->maxValue_secText = 0;
            e->minValue_cyclicText = 0;
            e->maxValue_cyclicText = 0;
        }
        else if (e->timeCount_h == 0 && e->timeCount_min == 0)
        {
            e->minValue_minText = 0;
            e->maxValue_minText = 24;
            e->minValue_secText = 0;
            e->maxValue_secText = 59;
            e->minValue_cyclicText = 1;
            e->maxValue_cyclicText = 59;
        }
        else
        {
            e->minValue_minText = 0;
            e->maxValue_minText = 24;
            e->minValue_secText = 0;
            e->maxValue_secText = 59;
            e->minValue_cyclicText = 0;
            e->maxValue_cyclicText = 59;
        }
    }

    internal static unsafe void TimelapseHourRange(FFTCtrlTimelapse* e, int* min, int* max)
    {
        *min = e->minValue_minText;
        *max = e->maxValue_minText;
    }

    internal static unsafe void TimelapseMinuteRange(FFTCtrlTimelapse* e, int* min, int* max)
    {
        *min = e->minValue_secText;
        *max = e->maxValue_secText;
    }

    internal static unsafe void TimelapseSecondRange(FFTCtrlTimelapse* e, int* min, int* max)
    {
        *min = e->minValue_cyclicText;
        *max = e->maxValue_cyclicText;
    }

    internal static unsafe void TimelapseShotCountRange(FFTCtrlTimelapse* e, int* min, int* max)
    {
        *min = 1;
        *max = 999;
    }

    internal static unsafe int TimelapseGetHours(FFTCtrlTimelapse *e)
    {
        return e->timeCount_h;
    }

    internal static unsafe int TimelapseGetMinutes(FFTCtrlTimelapse* e)
    {
        return e->timeCount_min;
    }

    internal static unsafe int TimelapseGetSeconds(FFTCtrlTimelapse* e)
    {
        return e->timeCount_sec;
    }

    internal static unsafe int TimelapseGetShotCount(FFTCtrlTimelapse* e)
    {
        return e->cyclicShootCount;
    }

    internal static unsafe void TimelapseSetHours(FFTCtrlTimelapse *e, int value)
    {
        e->timeCount_h = value;

        // Choosing 24 hours clears minutes and seconds. With 0 hours and 0 minutes, seconds become
        // 1 so the interval is never zero.
        if (value == 24)
        {
            e->timeCount_min = 0;
            e->timeCount_sec = 0;
        }
        else if (value == 0 && e->timeCount_min == 0)
        {
            e->timeCount_sec = 1;
        }

        TimelapseUpdateRanges(e);
    }

    internal static unsafe void TimelapseSetMinutes(FFTCtrlTimelapse *e, int value)
    {
        e->timeCount_min = value;

        // Keeps the total interval at least 1 second when minutes become 0.
        if (e->timeCount_h == 0 && value == 0 && e->timeCount_sec == 0) {
            e->timeCount_sec = 1;
        }

        TimelapseUpdateRanges(e);
    }

    internal static unsafe void TimelapseSetSeconds(FFTCtrlTimelapse *e, int value)
    {
        e->timeCount_sec = value;
        TimelapseUpdateRanges(e);
    }

    internal static unsafe void TimelapseSetShotCount(FFTCtrlTimelapse* e, int value)
    {
        e->cyclicShootCount = value;
    }

    internal static unsafe void TimelapseTurnOn(FFTCtrlTimelapse* e)
    {
        e->bisUsedSeqShootForIntval = true;
    }

    internal static unsafe void TimelapseTurnOff(FFTCtrlTimelapse* e)
    {
        e->bisUsedSeqShootForIntval = false;
    }

    internal static unsafe bool TimelapseIsOn(FFTCtrlTimelapse* e)
    {
        return e->bisUsedSeqShootForIntval;
    }

    internal static unsafe void TimelapseResetStopWatch(FFTCtrlTimelapse* e)
    {
        e->triggerStopWatchHour_1 = 0;
        e->triggerStopWatchMin_2 = 0;
    }

    internal static unsafe FFTCtrlLiveViewSwitchAndZoom* LiveviewSwitchAndZoom(FFTCtrlLiveview* e)
    {
        return e->ctrlLiveViewSwitchAndZoom;
    }

    /// <summary>
    /// Builds the title pane (the camera's name, priority mode and shot count above a panel) over
    /// the program's camera.
    /// </summary>
    internal static unsafe FFTCtrlTitlePain* TitlePaneInit(FFTCtrlTitlePain* e)
    {
        InitControl((FFTBase*) e);
        e->bCompareResultForSlideOpen = 0;
        return e;
    }

    internal static unsafe void TitlePaneUpdate(FFTCtrlTitlePain* e)
    {
        NotifyControlChanged((FFTBase*) e);
    }

    internal static unsafe int TitlePanePriorityMode(FFTCtrlTitlePain* e)
    {
        return CameraPriorityMode(e->sdkHandle, 1);
    }

    internal static unsafe int TitlePaneDeviceInfo(FFTCtrlTitlePain* e, XSDK_DeviceInformation* deviceInfo)
    {
        return GetCameraDeviceInfo(e->sdkHandle, deviceInfo);
    }

    internal static unsafe int TitlePaneIsConnected(FFTCtrlTitlePain* e)
    {
        uint handle = (uint) (e->sdkHandle);

        if (handle == 0)
        {
            return 0;
        }

        return IsCameraConnected((CFFCamera*)handle);
    }

    internal static unsafe int kaq(FFTCtrlTitlePain* e)
    {
        return e->bCompareResultForSlideOpen;
    }

    internal static unsafe void TitlePaneShotCounts(FFTCtrlTitlePain* e, int* plShootNum, int* plTotalNum)
    {
        GetShotCounts(e->sdkHandle, plShootNum, plTotalNum);
    }

    /// <summary>
    /// Makes the white/black warning over the program's camera, off, and attaches it to the live
    /// view.
    /// </summary>
    internal static unsafe FFTCtrlWhiteBlackWarn* NewWhiteBlackWarn()
    {
        FFTCtrlWhiteBlackWarn* e = (FFTCtrlWhiteBlackWarn*) @new((uint) sizeof(FFTCtrlWhiteBlackWarn));
        InitControl((FFTBase*) e);
        LiveviewAttachWhiteBlackWarn(SharedLiveview(), e);
        return e;
    }

    internal static unsafe void WhiteBlackWarnShow(FFTCtrlWhiteBlackWarn* e)
    {
        FFTController *ctrlHandle;

        e->isShowImage = true;
        ctrlHandle = (FFTController*)SharedLiveview();
        LiveviewShowWhiteBlackWarn(ctrlHandle);
    }

    internal static unsafe void WhiteBlackWarnHide(FFTCtrlWhiteBlackWarn* e)
    {
        FFTController *ctrlHandle;

        e->isShowImage = false;
        ctrlHandle = (FFTController*)SharedLiveview();
        LiveviewHideWhiteBlackWarn(ctrlHandle);
    }

    /// <summary>
    /// Increments before returning, so a counter at 0 gives 1 for the first object.
    /// </summary>
    internal static unsafe int WinBaseNextUniqueNumber(FFTWinBase* e)
    {
        int uniqueNumber_1 = e->ctrlObjectUniqueNumber + 1;
        int uniqueNumber_2 = uniqueNumber_1;
        e->ctrlObjectUniqueNumber = uniqueNumber_1;
        return uniqueNumber_2;
    }

    /// <summary>
    /// Releases a window object made with @new; a null one is left alone.
    /// </summary>
    internal static unsafe void DeleteWinBase(FFTWinBase* e)
    {
        if (e != null)
        {
            delete((void*) e);
        }
    }

    internal static unsafe void kbn(FFTWinPane* e, int winSizeMode)
    {
        return;
    }

    internal static unsafe void WinPaneSetWideWidth(FFTWinPane* e, uint wideWidth)
    {
        e->wideWidth = (int) wideWidth;
    }

    internal static unsafe void WinPaneSetNarrowWidth(FFTWinPane* e, uint narrowWidth)
    {
        e->narrowWidth = (int) narrowWidth;
    }

    internal static unsafe bool WinObjectIteratorNotEqual(std._Vector_const_iterator_FFTWinObject* e, std._Vector_const_iterator_FFTWinObject* _Right)
    {
        return *(int *)e != *(int *)_Right;
    }

    internal static unsafe FFTWinObject* WinObjectIteratorValue(std._Vector_iterator_FFTWinObject* e)
    {
        return *(FFTWinObject **)e;
    }

    /// <summary>
    /// Copies the word at offset 0 into offset 4.
    /// </summary>
    internal static unsafe void ClearWinObjectVector(std.vector_FFTWinObject* e)
    {
        *(int *)((byte *)e + 4) = *(int *)e;
    }

    internal static unsafe std._Vector_iterator_FFTWinObject* WinObjectVectorEnd(std.vector_FFTWinObject* e, std._Vector_iterator_FFTWinObject* g)
    {
        *(int *)g = *(int *)((byte *)e + 4);
        return g;
    }

    internal static unsafe std._Vector_iterator_FFTWinObject* WinObjectVectorBegin(std.vector_FFTWinObject* e, std._Vector_iterator_FFTWinObject* g)
    {
        *(int *)g = *(int *)e;
        return g;
    }

    internal static unsafe void DestroyWinObjectVector(std.vector_FFTWinObject* e)
    {
        FreeWinObjectVector(e);
    }

    /// <summary>
    /// Zeroes the three 32-bit words at offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe std.vector_FFTWinObject* InitWinObjectVector(std.vector_FFTWinObject* e)
    {
        *(int *)e = 0;
        *(int *)((byte *)e + 4) = 0;
        *(int *)((byte *)e + 8) = 0;

        return e;
    }

    internal static unsafe FFTWinObject* kce(FFTWinObject* _Val)
    {
        return _Val;
    }

    internal static unsafe bool WinObjectIteratorEqual(std._Vector_const_iterator_FFTWinObject *e, std._Vector_const_iterator_FFTWinObject *_Right)
    {
        return *(int *)e == *(int *)_Right;
    }

    /// <summary>
    /// Advances the stored 32-bit value by 8.
    /// </summary>
    internal static unsafe std._Vector_iterator_FFTWinObject* WinObjectIteratorIncrement(std._Vector_iterator_FFTWinObject* e)
    {
        *(int *)e = *(int *)e + 8;
        return e;
    }

    internal static unsafe FFTWinObject* WinObjectIteratorPointer(std._Vector_iterator_FFTWinObject *e)
    {
        return *(FFTWinObject **) e;
    }

    internal static unsafe std._Vector_iterator_FFTWinObject* InitWinObjectIterator(std._Vector_iterator_FFTWinObject* e, FFTWinObject* _Parg, std._Container_base0* _Pvector)
    {
        *(FFTWinObject **)e = _Parg;
        return e;
    }

    internal static unsafe FFTWinObject** kci(std._Vector_alloc_FFTWinObject* e)
    {
        return (FFTWinObject**) ((byte*) e + 0x8);
    }

    internal static unsafe FFTWinObject** kcj(std._Vector_alloc_FFTWinObject *e)
    {
        return (FFTWinObject**) ((byte*) e + 0x4);
    }

    /// <summary>
    /// Frees the vector's storage (8-byte elements) and leaves it empty.
    /// </summary>
    internal static unsafe void FreeWinObjectVector(std.vector_FFTWinObject* e)
    {
        uint first = (uint) *(int *)e;

        if (first != 0)
        {
            uint capacity = (uint) (*(int *)((byte *)e + 8) - (int) first) / 8u;
            DeallocateBytes((void*) first, capacity, 8u);
            *(int *)e = 0;
            *(int *)((byte *)e + 4) = 0;
            *(int *)((byte *)e + 8) = 0;
        }
    }

    private static readonly System.Collections.Generic.Dictionary<int, System.Threading.Timer> intervalTimers = new System.Collections.Generic.Dictionary<int, System.Threading.Timer>();

    private static int lastIntervalTimer;

    /// <summary>
    /// Starts the interval timer: one picture at once and then one every hour:min:sec (at least a
    /// second), repeatCount pictures in all (0: until IntervalEventStop). The event holds the interval in seconds
    /// at 0, the repeat count at 4, the pictures taken at 8 and the number of its timer in
    /// intervalTimers at 12 (0 when stopped). A failed release ends it.
    /// </summary>
    internal static unsafe void IntervalEventStart(FFTIntervalEvent* e, int hour, int min, int sec, int repeatCount)
    {
        IntervalEventStop(e);
        int interval = hour * 3600 + min * 60 + sec;

        if (interval <= 0)
        {
            interval = 1;
        }

        *(int*) e = interval;
        *(int*) ((byte*) e + 4) = repeatCount;
        *(int*) ((byte*) e + 8) = 0;
        IntPtr param = (IntPtr) e;
        object busy = new object();
        int number;
        System.Threading.Timer timer;

        lock (intervalTimers)
        {
            number = ++lastIntervalTimer;
            timer = new System.Threading.Timer(state =>
            {
                if (!System.Threading.Monitor.TryEnter(busy))
                {
                    return;
                }

                try
                {
                    FFTIntervalEvent* intervalEvent = (FFTIntervalEvent*) param;

                    if (*(int*) ((byte*) intervalEvent + 12) != number)
                    {
                        return;
                    }

                    string path = ReleaseShutter(GlobalCamera());
                    int shots = path != null ? ++*(int*) ((byte*) intervalEvent + 8) : 0;
                    int repeat = *(int*) ((byte*) intervalEvent + 4);

                    if (path == null || (repeat != 0 && shots >= repeat))
                    {
                        IntervalEventStop(intervalEvent);
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(busy);
                }
            });
            intervalTimers[number] = timer;
        }

        *(int*) ((byte*) e + 12) = number;
        SetShootingState(SharedCtrlCamera(), 2);
        timer.Change(0, interval * 1000);
    }

    internal static unsafe void IntervalEventStop(FFTIntervalEvent* e)
    {
        int number = System.Threading.Interlocked.Exchange(ref *(int*) ((byte*) e + 12), 0);

        if (number == 0)
        {
            return;
        }

        System.Threading.Timer timer;

        lock (intervalTimers)
        {
            if (intervalTimers.TryGetValue(number, out timer))
            {
                intervalTimers.Remove(number);
            }
        }

        if (timer != null)
        {
            timer.Dispose();
        }

        SetShootingState(SharedCtrlCamera(), 0);
    }
}
