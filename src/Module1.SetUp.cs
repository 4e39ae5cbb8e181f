using System;
using System.Runtime.InteropServices;

/// <summary>
/// The frame guide of the body: its mode (0 the lines, 1 HD framing), the horizontal and the
/// vertical pair of lines shown (1) or not and where (0 to 511), their colour (0 to 7) and
/// transparency (0 to 8).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 28)]
public struct SDK_FrameGuideGridInfo
{
    [FieldOffset(0)] internal int mode;
    [FieldOffset(4)] internal int horizonOn;
    [FieldOffset(8)] internal int horizonPos;
    [FieldOffset(12)] internal int verticalOn;
    [FieldOffset(16)] internal int verticalPos;
    [FieldOffset(20)] internal int color;
    [FieldOffset(24)] internal int alpha;
}

/// <summary>The frame guide window's control: the camera at 44, the frame guide at 116.</summary>
[StructLayout(LayoutKind.Explicit, Size = 144)]
public unsafe struct FFTCtrlFinderGridWindow
{
    [FieldOffset(44)] internal CFFCamera* sdkHandle;
    [FieldOffset(116)] internal SDK_FrameGuideGridInfo gridInfo;

    internal static FFTCtrlFinderGridWindow* FinderGridWindow_Init(FFTCtrlFinderGridWindow* e) => Module1.FinderGridWindow_Init(e);

    internal static int FinderGridWindow_EnabledHDFlamingControl(FFTCtrlFinderGridWindow* e) => Module1.FinderGridWindow_EnabledHDFlamingControl(e);

    internal static int FinderGridWindow_SetFrameGuideGrid(FFTCtrlFinderGridWindow* e) => Module1.FinderGridWindow_SetFrameGuideGrid(e);
}

public unsafe partial struct FFTBase
{
    /// <summary>A zeroed block for a control of size bytes.</summary>
    internal static void* New(int size) => Module1.@new((uint)size);

    internal static void FFT_Release(void* e) => Module1.igv((FFTBase*)e);
}

public unsafe partial struct FFTCtrlSetUp
{
    internal static int SetupCtrl_ExecFormatMemory(FFTCtrlSetUp* e, uint slot) => Module1.SetupCtrl_ExecFormatMemory(e, slot);
}

partial class Module1
{
    // FFTCtrlSetUp, the set-up: the camera at 44, the write protection of slot 1's card at 116, and
    // what jxd puts back after the folder menu: the live-view zoom at 120 (1: none), and at 124
    // whether there is anything to put back.

    /// <summary>
    /// Makes the set-up over the program's camera, with the card's write protection as the body has it.
    /// </summary>
    internal static unsafe FFTCtrlSetUp* NewSetUp()
    {
        FFTCtrlSetUp* e = (FFTCtrlSetUp*)@new((uint)sizeof(FFTCtrlSetUp));
        igu((FFTBase*)e);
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
        return hks(e->sdkHandle);
    }

    /// <summary>
    /// The card in slot 1 or 2: 0 none, 1 a card, 2 a write-protected card; -1 without a body.
    /// </summary>
    internal static unsafe int SetupCtrl_CardState(FFTCtrlSetUp* e, uint slot)
    {
        return CameraGet(e->sdkHandle, slot == 1 ? BodyProp.Card1 : BodyProp.Card2);
    }

    /// <summary>
    /// What the display previews in manual exposure (1 exposure and white balance, 2 white
    /// balance, 3 nothing); -1 without a body.
    /// </summary>
    internal static unsafe int SetupCtrl_GetDispMMode(FFTCtrlSetUp* e)
    {
        return CameraGet(e->sdkHandle, BodyProp.DispMMode);
    }

    internal static unsafe void SetupCtrl_DispMModeAllowed(FFTCtrlSetUp* e, CrCapability* caps)
    {
        CameraAllowed(e->sdkHandle, BodyProp.DispMMode, caps);
    }

    /// <summary>
    /// Sets what the display previews in manual exposure and tells the handler to update. Returns 0,
    /// 1 without a body, 2 for a value the body does not allow.
    /// </summary>
    internal static unsafe int jwj(FFTCtrlSetUp* e, uint dispMMode)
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
    internal static unsafe int jvz(FFTCtrlSetUp* e, uint setUpMode)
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
            return 2;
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
            result = CameraSet(e->sdkHandle, BodyProp.Time, time.Hour * 10000 + time.Minute * 100 + time.Second);
        return SetupCtrl_Done(e, result);
    }

    /// <summary>Tells the handler to update after a change the body took; returns the result.</summary>
    private static unsafe int SetupCtrl_Done(FFTCtrlSetUp* e, int result)
    {
        if (result == 0)
        {
            SetupCtrl_Update(e);
            ihf((FFTBase*)e);
        }
        return result;
    }

    // FFTCtrlFinderGridWindow, the frame guide window: the frame guide as the body has it at 116.

    internal static unsafe FFTCtrlFinderGridWindow* FinderGridWindow_Init(FFTCtrlFinderGridWindow* e)
    {
        igu((FFTBase*)e);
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
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideHorizonPos, info->horizonPos);
        if (result == 0)
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideVertical, info->verticalOn);
        if (result == 0)
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideVerticalPos, info->verticalPos);
        if (result == 0)
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideColor, info->color);
        if (result == 0)
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideAlpha, info->alpha);
        if (result == 0)
            result = CameraSet(e->sdkHandle, BodyProp.FrameGuideMode, info->mode);
        return result;
    }

    /// <summary>
    /// Shows the HD (16:9) framing as the frame guide. Returns 0, else the body's error.
    /// </summary>
    internal static unsafe int FinderGridWindow_EnabledHDFlamingControl(FFTCtrlFinderGridWindow* e)
    {
        int result = CameraSet(e->sdkHandle, BodyProp.FrameGuideMode, 1);
        if (result == 0)
            e->gridInfo.mode = 1;
        return result;
    }

    // FFTCtrlImageInfomation, the image information: copyright 1, copyright 2 and the comment as
    // wide strings at 116, 140 and 164, which the body writes into each image.

    /// <summary>
    /// Makes the image information over the program's camera, with the body's texts.
    /// </summary>
    internal static unsafe FFTCtrlImageInfomation* NewImageInfomation()
    {
        FFTCtrlImageInfomation* e = (FFTCtrlImageInfomation*)@new((uint)sizeof(FFTCtrlImageInfomation));
        igu((FFTBase*)e);
        jed(e);
        ImageInfomation_Read(e);
        return e;
    }

    /// <summary>
    /// Frees the three texts and the control.
    /// </summary>
    internal static unsafe void ImageInfomation__Destructor(FFTBase* e)
    {
        for (int offset = 116; offset <= 164; offset += 24)
        {
            std.cq* text = (std.cq*)((IntPtr)e + offset);
            uint capacity = (uint)*(int*)((IntPtr)text + 20);
            if (capacity >= 8u)
                DeallocateBytes((void*)*(int*)text, capacity + 1, 2u);
        }
        igv(e);
    }

    private static readonly string[] imageInfomationTexts = { BodyProp.Copyright1, BodyProp.Copyright2, BodyProp.Comment };

    /// <summary>
    /// Text 0 (copyright 1), 1 (copyright 2) or 2 (the comment) of the control.
    /// </summary>
    internal static unsafe string ImageInfomation_GetText(FFTCtrlImageInfomation* e, int index)
    {
        std.cq* text = (std.cq*)((IntPtr)e + 116 + 24 * index);
        char* chars = *(int*)((IntPtr)text + 20) >= 8 ? (char*)*(int*)text : (char*)text;
        return new string(chars, 0, *(int*)((IntPtr)text + 16));
    }

    internal static unsafe void ImageInfomation_SetText(FFTCtrlImageInfomation* e, int index, string value)
    {
        fixed (char* chars = value ?? "")
        {
            AssignWideCString((std.cq*)((IntPtr)e + 116 + 24 * index), chars);
        }
    }

    /// <summary>
    /// Takes the body's copyright 1, copyright 2 and comment into the control. Returns 0, or 1
    /// without a body.
    /// </summary>
    internal static unsafe int ImageInfomation_Read(FFTCtrlImageInfomation* e)
    {
        CameraBody body = BodyOf((CFFCamera*)*(int*)((IntPtr)e + 44));
        if (body == null)
            return 1;
        for (int index = 0; index < 3; index++)
            ImageInfomation_SetText(e, index, body.Text(imageInfomationTexts[index]));
        return 0;
    }

    /// <summary>
    /// Sends the control's three texts to the body, which writes them into the next images, and
    /// tells the handler to update. Returns 0, else the body's error (1 no body, 2 a text it does
    /// not take; the texts before it are taken).
    /// </summary>
    internal static unsafe int UpdateDataFromGUI(FFTCtrlImageInfomation* e)
    {
        CameraBody body = BodyOf((CFFCamera*)*(int*)((IntPtr)e + 44));
        if (body == null)
            return 1;
        for (int index = 0; index < 3; index++)
        {
            int result = body.SetText(imageInfomationTexts[index], ImageInfomation_GetText(e, index));
            if (result != 0)
                return result;
        }
        ihf((FFTBase*)e);
        return 0;
    }

    internal static int get_CompID(object s) => led(s);

    internal static unsafe CFFCamera* get_camera_inf() => hjh();

    internal static unsafe FFTCtrlCamera* is_device_inf() => iur();

    /// <summary>1 while a bracket sequence is being shot.</summary>
    internal static unsafe int is_OnlyShooting(FFTCtrlCamera* e) => (int)ixs(e);

    /// <summary>1 while a movie is being recorded.</summary>
    internal static unsafe int is_OneTouchShooting(FFTCtrlCamera* e) => (int)ixx(e);

    /// <summary>1 while a time-lapse is being shot.</summary>
    internal static unsafe int is_Remocon_Running(FFTCtrlCamera* e) => (int)ixv(e);
}
