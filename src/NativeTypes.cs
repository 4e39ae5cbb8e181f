using System.Runtime.InteropServices;

// Native types of the program, as the code reaches them: structs over raw memory in the 32-bit
// layout that the byte offsets of Module1 read. Sizes come from the code; named fields stand
// where code names them, at the offsets that other lines read raw.

/// <summary>The module's start-up progress, kept in Module1's fixed statics.</summary>
internal static class CrtImplementationDetails
{
	internal enum Progress { }
}

[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AgLuaTE { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct AgLuaTEData { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AgLuaTENil { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct AgLuaTENumber { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct AgLuaTEString { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct AgLuaTETable { }
internal enum AgLuaTableElementType { }

/// <summary>A buffer at 0, its size at 4, a counter at 20 under the lock at 24.</summary>
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct CCameraData { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CCapsInfo { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct CDownloadImageManager { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CFFCameraDependent { }
[StructLayout(LayoutKind.Sequential, Size = 60)] internal struct CImageItemInfo { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct CapInfo { }
/// <summary>Name pointer at 0, value at 4, the name as a string at 8.</summary>
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct CapsNameValue { }
/// <summary>A registered camera event handler: callback, user parameter, and the slot's state.</summary>
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct EventCallbackInfo { }
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct SeqFileInfo { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct rq { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct bytestreambuf { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct AgLuaTELess { }
internal enum backupCsType { }

internal static class PropertyRegister
{
	[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct PropertyAttr { }
}

/// <summary>The critical section of the native layer: a Windows critical section in place.</summary>
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct BrilanixLRCriticalSection { }

/// <summary>Device information: product, firmware, and the added information at 512.</summary>
[StructLayout(LayoutKind.Explicit, Size = 768)]
public unsafe struct XSDK_DeviceInformation
{
	[FieldOffset(512)] internal fixed sbyte addinfo[256];
}

[StructLayout(LayoutKind.Sequential, Size = 32)] public struct _SDK_FOLDER_INFO { }

internal enum LiveViewDispClickOpeMode
{
	LIVEVIEW_DISP_CLICK_OPE_MODE_NONE,
	LIVEVIEW_DISP_CLICK_OPE_MODE_LIVEVIEW_KIRINUKI,
}

public enum FFTKind
{
	FFT_field_232 = 232,
	FFT_field_244 = 244,
	FFT_field_246 = 246,
	FFT_field_247 = 247,
	FFT_field_248 = 248,
	FFT_field_249 = 249,
	FFT_field_251 = 251,
	FFT_field_252 = 252,
	FFT_field_488 = 488,
}

// The controls. Every one begins with FFTBase: the camera it works on sits at 44 (4 bytes, with
// 48..51 left zero so that a named camera field reads the whole pointer), and the shown flag at 112.
[StructLayout(LayoutKind.Sequential, Size = 116)]
public unsafe struct FFTBase
{
	/// <summary>A zeroed block for a control of size bytes.</summary>
	internal static void* New(int size) => Module1.@new((uint)size);

	internal static void FFT_Release(void* e) => Module1.DeleteControl((FFTBase*)e);
}
[StructLayout(LayoutKind.Sequential, Size = 116)] public struct FFTController { }
[StructLayout(LayoutKind.Sequential, Size = 120)] public struct FFTCtrlAFArea { }
[StructLayout(LayoutKind.Sequential, Size = 652)] public struct FFTCtrlCamera { }
/// <summary>The focus settings: the focus area is on (the computer places it) at 116.</summary>
[StructLayout(LayoutKind.Explicit, Size = 120)]
public unsafe struct FFTCtrlFocusSetting
{
	[FieldOffset(44)] internal CFFCamera* sdkHandle;
	[FieldOffset(116)] internal bool isFocusAreaOn;
}
[StructLayout(LayoutKind.Sequential, Size = 124)] public struct FFTCtrlGuideline { }
[StructLayout(LayoutKind.Sequential, Size = 200)] public struct FFTCtrlGuidelineView { }
[StructLayout(LayoutKind.Sequential, Size = 10696)] public struct FFTCtrlHistogram { }
/// <summary>The image information: copyright 1, copyright 2 and the comment, wide strings at 116, 140, 164.</summary>
[StructLayout(LayoutKind.Sequential, Size = 188)] public struct FFTCtrlImageInfomation { }
/// <summary>The image quality settings: the pointer to the monochrome chart's select position at 120, the position itself at 128.</summary>
[StructLayout(LayoutKind.Sequential, Size = 168)] public struct FFTCtrlImageQualitySettings { }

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

[StructLayout(LayoutKind.Sequential, Size = 116)] public struct FFTCtrlMediaInfo { }

[StructLayout(LayoutKind.Explicit, Size = 124)]
public unsafe struct FFTCtrlLiveViewSwitchAndZoom
{
	/// <summary>The camera that the live-view commands go to.</summary>
	[FieldOffset(44)] internal CFFCamera* mutexHandle;
	[FieldOffset(116)] internal bool bStartedBySwitchModule;
}

/// <summary>
/// The live view, an object of 1049088 bytes made by SharedLiveview: its lock at 116, the frame buffer at
/// 140 (1 MB), the frame size at 1048716, the attached controls from 1048720, its state from
/// 1048764. Mono loads no value type of that size, so the struct stands for its start and the
/// named values are read at their offsets.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public unsafe struct FFTCtrlLiveview
{
	private int Read(int offset)
	{
		fixed (FFTCtrlLiveview* e = &this)
			return *(int*)((byte*)e + offset);
	}

	internal FFTCtrlLiveViewSwitchAndZoom* ctrlLiveViewSwitchAndZoom => (FFTCtrlLiveViewSwitchAndZoom*)Read(1048728);
	internal int liveviewStatus => Read(1048764);
	internal int hostFrameWidth => Read(1048768);
	internal int hostFrameHeight => Read(1048772);
	internal int zoomInLens => Read(1048820);
}

/// <summary>A point or size of doubles (X, Y).</summary>
[StructLayout(LayoutKind.Sequential)]
public struct FFTDoublePoint
{
	internal double X;
	internal double Y;
}

[StructLayout(LayoutKind.Explicit, Size = 188)]
public struct FFTCtrlLiveviewNav
{
	[FieldOffset(120)] internal double liveImageWidth;
	[FieldOffset(128)] internal double liveImageHeight;
	[FieldOffset(136)] internal double liveAreaWidth;
	[FieldOffset(144)] internal double liveAreaHeight;
	[FieldOffset(152)] internal double navFrameWidth;
	[FieldOffset(160)] internal double navFrameHeight;
	[FieldOffset(168)] internal double navPosX;
	[FieldOffset(176)] internal double navPosY;
	[FieldOffset(184)] internal int zoom;
	/// <summary>The frame's place (navPosX, navPosY), its size (navFrameWidth, navFrameHeight) and the zoom, as the navigator reads them.</summary>
	[FieldOffset(168)] internal FFTDoublePoint lclImageBx;
	[FieldOffset(152)] internal FFTDoublePoint dDispSize;
	[FieldOffset(184)] internal int lClmTbCId;
}

/// <summary>
/// The overlay settings: the image's path at 116, shown at 376 (the panel reads it), the grid at
/// 377, the hand tool at 378, the image's five adjustments at 380..396, the centre mark at 400, the
/// grid's columns and rows at 404 and 408.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 412)]
public unsafe struct FFTCtrlOverlaySetting
{
	[FieldOffset(116)] internal fixed sbyte overlayImagePath[260];
	[FieldOffset(377)] internal bool btnGrid;
	[FieldOffset(400)] internal bool btnCenterMark;
	[FieldOffset(404)] internal int verticalNumGridSelected;
	[FieldOffset(408)] internal int horizonNumGridSelected;
}

/// <summary>Time-lapse shooting: the interval, the repeat count and the ranges the panel offers.</summary>
[StructLayout(LayoutKind.Explicit, Size = 184)]
public struct FFTCtrlTimelapse
{
	[FieldOffset(116)] internal int timeCount_h;
	[FieldOffset(120)] internal int timeCount_min;
	[FieldOffset(124)] internal int timeCount_sec;
	[FieldOffset(128)] internal int cyclicShootCount;
	[FieldOffset(132)] internal int minValue_minText;
	[FieldOffset(136)] internal int maxValue_minText;
	[FieldOffset(140)] internal int minValue_secText;
	[FieldOffset(144)] internal int maxValue_secText;
	[FieldOffset(148)] internal int minValue_cyclicText;
	[FieldOffset(152)] internal int maxValue_cyclicText;
	[FieldOffset(156)] internal bool bisUsedSeqShootForIntval;
	[FieldOffset(160)] internal int triggerStopWatchHour_1;
	[FieldOffset(164)] internal int triggerStopWatchMin_2;
	[FieldOffset(168)] internal FFTIntervalEvent intervalEvent;
}

/// <summary>The timer of a time-lapse: interval, repeat count, shots done, and its timer.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct FFTIntervalEvent { }

/// <summary>The two end positions of a focus bracket.</summary>
public enum FocusBKT_End_Position
{
	Minus,
	Plus,
	FOCUSBKT_END_START = Minus,
	FOCUSBKT_END_INF = Plus,
}

[StructLayout(LayoutKind.Explicit, Size = 352)]
public unsafe struct FFTCtrlSequentialShooting
{
	[FieldOffset(44)] internal CFFCamera* sdkHandle;
	[FieldOffset(116)] internal bool physicalShutterMode;
	[FieldOffset(117)] internal bool isBKTmode;
	[FieldOffset(118)] internal bool isEndPosMinus;
	[FieldOffset(119)] internal bool isEndPosPlus;
	[FieldOffset(120)] internal int mode;
	[FieldOffset(124)] internal int speedType;
	[FieldOffset(128)] internal int shootCount;
	[FieldOffset(132)] internal int shootCountInBKT;
	[FieldOffset(136)] internal int maxShootCountInBKT;
	[FieldOffset(140)] internal bool isPhotoDuringBKT;
	[FieldOffset(141)] internal bool bNowPendingShootingProc;
	[FieldOffset(142)] internal bool isBKTshootThreadExec;
	[FieldOffset(143)] internal bool seq_CancelShootSeq;
	[FieldOffset(144)] internal void* bktAreaMutexHandle;
	[FieldOffset(160)] internal FFTCtrlTimelapse timelapseShoot;
}

[StructLayout(LayoutKind.Explicit, Size = 128)]
public unsafe struct FFTCtrlSetUp
{
	[FieldOffset(44)] internal CFFCamera* sdkHandle;
	[FieldOffset(116)] internal bool isSdCardWriteProtected;
	[FieldOffset(120)] internal int initialAction;
	[FieldOffset(124)] internal int initialImgSize;

	internal static int SetupCtrl_ExecFormatMemory(FFTCtrlSetUp* e, uint slot) => Module1.SetupCtrl_ExecFormatMemory(e, slot);
}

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

[StructLayout(LayoutKind.Explicit, Size = 120)]
public struct FFTCtrlShootingSettings
{
	[FieldOffset(116)] internal bool isSdCardWriteProtected;
}

[StructLayout(LayoutKind.Explicit, Size = 124)]
public unsafe struct FFTCtrlTitlePain
{
	[FieldOffset(44)] internal CFFCamera* sdkHandle;
	[FieldOffset(116)] internal int bCompareResultForSlideOpen;
}

[StructLayout(LayoutKind.Explicit, Size = 120)]
public struct FFTCtrlWhiteBlackWarn
{
	[FieldOffset(116)] internal bool isShowImage;
}

[StructLayout(LayoutKind.Explicit, Size = 120)]
public struct FFTWinBase
{
	[FieldOffset(116)] internal int ctrlObjectUniqueNumber;
}

[StructLayout(LayoutKind.Explicit, Size = 128)]
public struct FFTWinPane
{
	[FieldOffset(120)] internal int wideWidth;
	[FieldOffset(124)] internal int narrowWidth;
}

[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FFTWinObject { }

/// <summary>A container of controls: the camera at 44, the map of kinds to controls at 48, its handler at 96.</summary>
[StructLayout(LayoutKind.Sequential, Size = 108)] public struct FFTContainerDataSource { }
/// <summary>The list of setting kinds that the camera offers, made by InitDetailSettings.</summary>
[StructLayout(LayoutKind.Sequential, Size = 108)] public struct FFTContainerDetailSettings { }

/// <summary>The values that the camera allows for a setting: their number, then the values.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct CrCapability
{
	internal int count;
	internal fixed int values[64];
}

// Windows and C runtime types.
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HINSTANCE__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HKEY__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HWND__ { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Mbstatet { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct _OVERLAPPED { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _RTL_CRITICAL_SECTION { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _SECURITY_ATTRIBUTES { }
[StructLayout(LayoutKind.Sequential, Size = 320)] internal struct _WIN32_FIND_DATAA { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct __std_exception_data { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct _iobuf { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _s__ThrowInfo { }
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct _stat64i32 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _EXCEPTION_POINTERS { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct tagRECT { }
[StructLayout(LayoutKind.Sequential, Size = 44)] internal struct tagWINDOWPLACEMENT { }
/// <summary>The C runtime's broken-down time: nine ints from tm_sec to tm_isdst.</summary>
[StructLayout(LayoutKind.Sequential, Size = 36)] public struct tm { }

/// <summary>
/// The camera object (g_pFFCamera): the attached body at 0, the event handlers from 4, the busy
/// flag at 60 under the lock at 64, the shooting information from 2048, the live-view settings
/// from 3852 and the state words at 4192..4200.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4204)]
public struct CFFCamera
{
	[FieldOffset(2048)] internal CameraInfo m_cameraInfo;
	[FieldOffset(3852)] internal LiveViewSetting M_PLIVESetting;

	internal enum eCSFunc { Backup, Restore }

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct CameraInfo
	{
		internal int m_ISMode;
	}

	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal struct LiveViewSetting
	{
		[FieldOffset(0)] internal int u32FocusMode;
		[FieldOffset(12)] internal int u32FocusAreaSize;
	}
}
