/*
 * Checks the native camera functions in Module1 against a camera from TestSetup.ArrivedCamera.
 * Each test gets its camera through Camera(), which registers this instance's handler so every
 * event type the native side reports lands in the events list. Tests change the body directly
 * through Body(), then compare what Module1 reports and which events arrived. Tests that repoint a
 * Module1 global such as g_pFFCamera or cameraSaveFolder save the old value first and put it back
 * in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

/// <summary>The camera object over the stand-in body, and the native controls over it.</summary>
public unsafe class CameraTests
{
	/// <summary>
	/// Matches the native callback: camera pointer, event type and the user parameter given at
	/// registration, returning an int status.
	/// </summary>
	private delegate int Handler(void* hCamera, int eventType, uint userParam);

	/// <summary>
	/// Event types in arrival order. The handler adds under a lock so a callback on another thread
	/// cannot race the list.
	/// </summary>
	private readonly List<int> events = new List<int>();
	/// <summary>
	/// Held in a field so the delegate stays reachable while native code keeps its function
	/// pointer; a collected delegate would leave that pointer dangling.
	/// </summary>
	private readonly Handler handler;
	private readonly IntPtr callback;

	public CameraTests()
	{
		// Records only the event type and always answers 0.
		handler = (camera, eventType, user) => { lock (events) events.Add(eventType); return 0; };
		// Built once per instance. xUnit makes a new instance for each test, so each test has its
		// own list and pointer.
		callback = Marshal.GetFunctionPointerForDelegate(handler);
	}

	/// <summary>A camera whose body has told its arrival, with this test's handler on it.</summary>
	private CFFCamera* Camera(string model = "full")
	{
		CFFCamera* camera = TestSetup.ArrivedCamera(model);
		// The handler is registered with user parameter 0.
		Module1.AddCameraEventHandler(camera, (void*)callback, 0);
		return camera;
	}

	/// <summary>
	/// Reads the int at byte offset 4192 of the camera structure and looks the body up by it, so
	/// tests can act on the body behind Module1's back.
	/// </summary>
	private static CameraBody Body(CFFCamera* camera) => CameraBody.Of(*(int*)((byte*)camera + 4192));

	[Fact]
	public void TheCameraReportsTheBodyAndFollowsAPropertySetOnIt()
	{
		CFFCamera* camera = Camera();
		Assert.Equal(1, Module1.IsCameraConnected(camera));
		Assert.Equal(2, Module1.CameraPriorityMode(camera, 0));
		// Setting priority mode 1 on the body returns 0 and raises exactly one PropertyChanged,
		// after which the camera reports 1 instead of 2.
		Assert.Equal(0, Body(camera).Set(BodyProp.PriorityMode, 1));
		Assert.Equal(new[] { Module1.CameraEventPropertyChanged }, events);
		Assert.Equal(1, Module1.CameraPriorityMode(camera, 0));
		// Value 5 gets status 2 instead of 0.
		Assert.Equal(2, Body(camera).Set(BodyProp.PriorityMode, 5));
	}

	[Fact]
	public void UnpluggingAndPluggingReachTheHandlerUntilItIsRemoved()
	{
		CFFCamera* camera = Camera();
		Body(camera).Disconnect();
		Assert.Equal(0, Module1.IsCameraConnected(camera));
		Body(camera).Connect();
		// After removal, the second Disconnect adds nothing, so exactly the first two events
		// remain.
		Module1.RemoveCameraEventHandler(camera, (void*)callback);
		Body(camera).Disconnect();
		Assert.Equal(new[] { Module1.CameraEventDisconnected, Module1.CameraEventConnected }, events);
	}

	[Fact]
	public void WithoutABodyTheCameraIsNotConnected()
	{
		CFFCamera* camera = Camera("none");
		Assert.Equal(0, Module1.IsCameraConnected(camera));
		// Without a body, priority mode reads 0 even when asked with 1, and a release returns no
		// path.
		Assert.Equal(0, Module1.CameraPriorityMode(camera, 1));
		Assert.Null(Module1.ReleaseShutter(camera));
	}

	[Fact]
	public void AReleaseWritesTheImageToTheSaveFolder()
	{
		CFFCamera* camera = Camera();
		string saved = Module1.cameraSaveFolder;
		// A GUID-named folder keeps each run apart; the finally block deletes it and restores the
		// old folder.
		Module1.cameraSaveFolder = Path.Combine(Path.GetTempPath(), "shots-" + Guid.NewGuid().ToString("N"));
		try
		{
			string path = Module1.ReleaseShutter(camera);
			Assert.Equal(Module1.cameraSaveFolder, Path.GetDirectoryName(path));
			byte[] jpeg = File.ReadAllBytes(path);
			// FF D8 is the JPEG start-of-image marker.
			Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { jpeg[0], jpeg[1] });
			Assert.Equal(new[] { Module1.CameraEventImageCaptured }, events);
			int shot, total;
			// Counts come back through the two pointers; one release gives shot 1 against a total
			// of 999.
			Module1.GetShotCounts(camera, &shot, &total);
			Assert.Equal(1, shot);
			Assert.Equal(999, total);
		}
		finally
		{
			Directory.Delete(Module1.cameraSaveFolder, true);
			Module1.cameraSaveFolder = saved;
		}
	}

	[Fact]
	public void ExclusiveUseMakesTheNextHolderWait()
	{
		CFFCamera* camera = Camera();
		// Command 105 takes exclusive use, so the second 105 on another task blocks and a 50 ms
		// wait returns 0x102. Each 106 releases one hold. The first lets the other task through;
		// the second frees the camera, so the wait returns 0.
		Module1.SendCameraCommand(camera, 105);
		var other = System.Threading.Tasks.Task.Run(() => Module1.SendCameraCommand(camera, 105));
		Assert.False(other.Wait(100));
		Assert.Equal(0x102, Module1.WaitForCameraFree(camera, 50));
		Module1.SendCameraCommand(camera, 106);
		Assert.True(other.Wait(2000));
		Module1.SendCameraCommand(camera, 106);
		Assert.Equal(0, Module1.WaitForCameraFree(camera, 50));
		Assert.Equal(1, Module1.SendCameraCommand(camera, 7));
	}

	[Fact]
	public void TheListOfSettingsFollowsWhatTheModelOffers()
	{
		// InitDetailSettings reads the global camera, so it is repointed per model and restored
		// afterwards.
		CFFCamera* saved = Module1.g_pFFCamera;
		try
		{
			Module1.g_pFFCamera = Camera();
			// Each container is 108 bytes from Module1.@new and is filled from the model of the
			// camera current at that moment.
			var full = Module1.InitDetailSettings((FFTContainerDetailSettings*)Module1.@new(108));
			Module1.g_pFFCamera = Camera("classic");
			var classic = Module1.InitDetailSettings((FFTContainerDetailSettings*)Module1.@new(108));
			// Key 251 exists only for the full model; key 247 exists for both.
			Assert.True(Module1.search_kvL((FFTContainerDataSource*)full, FFTKind.FFT_field_251) != null);
			Assert.True(Module1.search_kvL((FFTContainerDataSource*)classic, FFTKind.FFT_field_251) == null);
			Assert.True(Module1.search_kvL((FFTContainerDataSource*)classic, FFTKind.FFT_field_247) != null);
			*Module1.search_kvL((FFTContainerDataSource*)full, FFTKind.FFT_field_247) = 1234;
			// The global now points at the classic camera, so only that body leaves. Rebuilding
			// drops 247 from the classic list, while the full list keeps the 1234 written into its
			// slot.
			Body(Module1.g_pFFCamera).Disconnect();
			Module1.DetailSettingsRebuild((FFTContainerDataSource*)classic);
			Assert.True(Module1.search_kvL((FFTContainerDataSource*)classic, FFTKind.FFT_field_247) == null);
			Module1.DetailSettingsRebuild((FFTContainerDataSource*)full);
			Assert.Equal(1234, *Module1.search_kvL((FFTContainerDataSource*)full, FFTKind.FFT_field_247));
		}
		finally
		{
			Module1.g_pFFCamera = saved;
		}
	}

	[Fact]
	public void SettingsAreBackedUpAndRestored()
	{
		CFFCamera* camera = Camera();
		Module1.cameraBackupFile = Path.GetTempFileName();
		Body(camera).Set(BodyProp.MediaRecord, 3);
		// MediaRecord 3 is backed up, then changed to 1. Restoring leaves KeepsJpegOnCard at 1.
		Module1.BackupCameraSettings(camera, default(backupCsType));
		Assert.False(Module1.CameraSettingsFailed(camera));
		Body(camera).Set(BodyProp.MediaRecord, 1);
		Module1.RestoreCameraSettings(camera, default(backupCsType));
		Assert.Equal(1, Module1.KeepsJpegOnCard(camera));
		// Overwriting the backup with text makes the next restore fail and raises
		// CameraSettingsFailed.
		File.WriteAllText(Module1.cameraBackupFile, "not settings");
		Module1.RestoreCameraSettings(camera, default(backupCsType));
		Assert.True(Module1.CameraSettingsFailed(camera));
		File.Delete(Module1.cameraBackupFile);
	}

	[Fact]
	public void TheLiveViewDeliversTheBodysFrames()
	{
		// The live view is shared between tests, so an existing global camera is left as it is.
		if (Module1.g_pFFCamera == null)
			Module1.g_pFFCamera = Camera();
		FFTCtrlLiveview* liveView = Module1.SharedLiveview();
		Assert.Equal(0, Module1.LiveviewStart(liveView, 0));
		// Polls at most 50 times 50 ms, about 2.5 s, for a first frame.
		for (int i = 0; i < 50 && Module1.LiveviewHasFrame(liveView) == 0; i++)
			Thread.Sleep(50);
		int size;
		byte* frame = Module1.LiveviewGetFrame(liveView, &size, 1);
		Assert.True(size > 2 && frame[0] == 0xFF && frame[1] == 0xD8);
		// The frame is handed back to the live view to free rather than freed here.
		Module1.LiveviewFreeFrame(liveView, frame);
		Module1.LiveviewInterrupt(liveView, 1, 1, 0, 0);
		Assert.Equal(0, Module1.LiveviewRunning(liveView));
	}

	[Fact]
	public void ATimeLapseControlKeepsItsIntervalInRange()
	{
		var timelapse = (FFTCtrlTimelapse*)Module1.@new((uint)sizeof(FFTCtrlTimelapse));
		Module1.InitControl((FFTBase*)timelapse);
		// With hours and minutes at 0, the seconds are raised to 1, and the lower bound is 1, so
		// the interval never reaches zero.
		Module1.TimelapseSetHours(timelapse, 0);
		Module1.TimelapseSetMinutes(timelapse, 0);
		Assert.Equal(1, Module1.TimelapseGetSeconds(timelapse));
		int min, max;
		Module1.TimelapseSecondRange(timelapse, &min, &max);
		Assert.Equal(1, min);
		// At 24 hours the minutes are forced to 0 and their upper bound is 0.
		Module1.TimelapseSetHours(timelapse, 24);
		Assert.Equal(0, Module1.TimelapseGetMinutes(timelapse));
		Module1.TimelapseMinuteRange(timelapse, &min, &max);
		Assert.Equal(0, max);
	}
}
