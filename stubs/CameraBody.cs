// Stand-in for the camera body and the maker's SDK that reaches it over USB, neither of which can
// be had here. It simulates one body: the properties the program reads and sets with the values
// each allows, a release that returns an image made from the current settings, live-view frames
// made as images, the card's folders, and the events the program reacts to (connected,
// disconnected, image captured, property changed).
// Which body is attached is a setting: the file that TETHER_CAMERA_FILE names, else the
// environment variable TETHER_CAMERA, holds "MODEL [camera] [N]": a model of Models or "none" for
// no camera; without either a "full" body, which offers every setting, is connected. The word
// "camera" sets the body's switch so that the camera, not the computer, leads the shooting; N
// counts the presses of the body's own shutter button. The file is read again every second, so
// writing another setting into it plugs a body in or pulls it out, or presses the button (each
// rise of N is a picture), during a run.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;

/// <summary>
/// The names of the body's properties. Each part of CameraBody (one file a group of settings)
/// names the properties it simulates here and declares them.
/// </summary>
internal static partial class BodyProp
{
	internal const string PriorityMode = "PriorityMode", MediaRecord = "MediaRecord", ImageQuality = "ImageQuality",
		LiveViewSize = "LiveViewSize", LiveViewZoom = "LiveViewZoom", FocusCheck = "FocusCheck", AFFrame = "AFFrame",
		ClickMode = "ClickMode", MovieMode = "MovieMode", ShotsTaken = "ShotsTaken", ShotsRemaining = "ShotsRemaining",
		CurrentFolder = "CurrentFolder";
}

internal enum BodyEvent { Connected, Disconnected, ImageCaptured, PropertyChanged }

internal sealed partial class CameraBody
{
	/// <summary>A kind of body: its series, the functions it offers (bit mask) and its features.</summary>
	internal sealed class Model
	{
		internal string Name, Product, Firmware;
		internal int Series;
		internal uint Functions;
		internal bool HighMagnification;
	}

	internal static readonly Model[] Models =
	{
		new Model { Name = "full", Product = "TD-1", Firmware = "2.10", Series = 0, Functions = 0xFFFFFFFF, HighMagnification = true },
		new Model { Name = "classic", Product = "TD-C", Firmware = "1.02", Series = 1, Functions = 0x0000004F, HighMagnification = false },
	};

	private static readonly List<CameraBody> sessions = new List<CameraBody>();

	internal Model Kind { get; private set; }
	internal bool Connected { get; private set; }
	/// <summary>An event, with the shot's number (image captured) or the property's name (changed).</summary>
	internal event Action<BodyEvent, int, string> Notify;
	internal readonly List<string> Folders = new List<string> { "100_TETH", "101_TETH" };

	private readonly Dictionary<string, int> values = new Dictionary<string, int>();
	private int frameNumber;

	private Timer watch;

	/// <summary>
	/// Each property's value on a new body, then the values it allows (none listed: any value).
	/// The parts fill it from their static fields through Declare.
	/// </summary>
	private static Dictionary<string, int[]> declared;

	private static string Declare(string prop, int value, params int[] allowed)
	{
		if (declared == null)
			declared = new Dictionary<string, int[]>();
		declared[prop] = new[] { value }.Concat(allowed).ToArray();
		return prop;
	}

	private static readonly string[] declaredHere =
	{
		Declare(BodyProp.PriorityMode, 2, 1, 2),
		Declare(BodyProp.MediaRecord, 1, 1, 2, 3),
		Declare(BodyProp.ImageQuality, 2, 1, 2, 3, 4, 5, 6, 7),
		Declare(BodyProp.LiveViewSize, 1, 1, 2, 3),
		Declare(BodyProp.LiveViewZoom, 1, 1, 2, 4, 8),
		Declare(BodyProp.FocusCheck, 0, 0, 1),
		Declare(BodyProp.AFFrame, 1, 0, 1),
		Declare(BodyProp.ClickMode, 0, 0, 1),
		Declare(BodyProp.MovieMode, 0, 0, 1),
		Declare(BodyProp.ShotsTaken, 0),
		Declare(BodyProp.ShotsRemaining, 999),
		Declare(BodyProp.CurrentFolder, 0, 0, 1),
	};

	private CameraBody()
	{
		foreach (var prop in declared)
			values[prop.Key] = prop.Value[0];
	}

	/// <summary>The words of the setting: the model, "camera" for the switch, the count of presses.</summary>
	private static string[] Setting()
	{
		string file = Environment.GetEnvironmentVariable("TETHER_CAMERA_FILE");
		string text = file != null && File.Exists(file) ? File.ReadAllText(file) : Environment.GetEnvironmentVariable("TETHER_CAMERA") ?? "full";
		return text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
	}

	private static Model AttachedModel(string[] setting) => Models.FirstOrDefault(m => m.Name == setting.FirstOrDefault());

	private static int Presses(string[] setting) => int.TryParse(setting.LastOrDefault(), out int presses) ? presses : 0;

	/// <summary>The body's switch (the camera leads) and the presses of its button, as last read.</summary>
	private bool cameraLeads;
	private int presses;

	/// <summary>Sets the body's switch as the setting says: priority mode 1 when the camera leads, 2 when the computer does.</summary>
	private void Lead(string[] setting)
	{
		cameraLeads = setting.Contains("camera");
		lock (values)
			values[BodyProp.PriorityMode] = cameraLeads ? 1 : 2;
	}

	/// <summary>
	/// Opens a session on the port that a body is plugged into and returns its handle. The body
	/// that the setting names is connected at once; its arrival is told half a second later, as a
	/// device arrives. With TETHER_CAMERA_FILE the setting is watched.
	/// </summary>
	internal static int Open()
	{
		string[] setting = Setting();
		var body = new CameraBody { Kind = AttachedModel(setting), presses = Presses(setting) };
		body.Lead(setting);
		body.Connected = body.Kind != null;
		int period = Environment.GetEnvironmentVariable("TETHER_CAMERA_FILE") != null ? 1000 : Timeout.Infinite;
		body.watch = new Timer(_ => body.Follow(), null, body.Connected || period > 0 ? 500 : Timeout.Infinite, period);
		lock (sessions)
		{
			sessions.Add(body);
			return sessions.Count;
		}
	}

	private bool told;

	/// <summary>
	/// Tells the arrival of the body; later calls plug in or pull out a body, or set its switch
	/// (told as a new arrival), or press its shutter button, as the watched file says.
	/// </summary>
	private void Follow()
	{
		if (!told)
		{
			told = true;
			if (Kind != null)
				Connect();
			return;
		}
		string[] setting = Setting();
		Model attached = AttachedModel(setting);
		if (attached != Kind || (attached != null) != Connected || setting.Contains("camera") != cameraLeads)
		{
			if (Connected)
				Disconnect();
			Kind = attached;
			Lead(setting);
			if (Kind != null)
				Connect();
		}
		int pressed = Presses(setting);
		for (; presses < pressed; presses++)
			Release();
		presses = pressed;
	}

	internal static CameraBody Of(int handle)
	{
		lock (sessions)
			return handle > 0 && handle <= sessions.Count ? sessions[handle - 1] : null;
	}

	internal static void Close(int handle)
	{
		CameraBody body = Of(handle);
		if (body != null)
		{
			body.watch.Dispose();
			body.Connected = false;
		}
	}

	/// <summary>The cable is plugged in (the arrival is told again when it already was).</summary>
	internal void Connect()
	{
		Connected = true;
		Notify?.Invoke(BodyEvent.Connected, 0, null);
	}

	/// <summary>The cable is pulled out.</summary>
	internal void Disconnect()
	{
		Connected = false;
		Notify?.Invoke(BodyEvent.Disconnected, 0, null);
	}

	internal int Get(string prop)
	{
		lock (values)
			return values[prop];
	}

	/// <summary>The values a property allows (empty: any), or null for a property the body lacks.</summary>
	internal int[] Allowed(string prop) => declared.ContainsKey(prop) ? declared[prop].Skip(1).ToArray() : null;

	/// <summary>
	/// Sets a property: 0 on success, 1 when the body is not connected, 2 when the body does not
	/// allow the value. A change is told to the program.
	/// </summary>
	internal int Set(string prop, int value)
	{
		if (!Connected)
			return 1;
		if (declared[prop].Length > 1 && Array.IndexOf(declared[prop], value, 1) < 0)
			return 2;
		bool changed;
		lock (values)
		{
			changed = values[prop] != value;
			values[prop] = value;
		}
		if (changed)
			Notify?.Invoke(BodyEvent.PropertyChanged, 0, prop);
		return 0;
	}

	/// <summary>The image of the last shot, which the program downloads when told of it.</summary>
	internal byte[] LastImage { get; private set; }

	/// <summary>
	/// Takes a picture (the shutter button): a JPEG made from the current settings, told as
	/// captured. Returns the shot's number, 0 when the body is not connected.
	/// </summary>
	internal int Release()
	{
		if (!Connected)
			return 0;
		int shot;
		lock (values)
		{
			shot = ++values[BodyProp.ShotsTaken];
			values[BodyProp.ShotsRemaining] = Math.Max(0, values[BodyProp.ShotsRemaining] - 1);
		}
		LastImage = Picture(1024, 768, "#" + shot);
		Notify?.Invoke(BodyEvent.ImageCaptured, shot, null);
		return shot;
	}

	/// <summary>The next live-view frame, a JPEG whose size follows LiveViewSize (1 large .. 3 small).</summary>
	internal byte[] LiveViewFrame()
	{
		if (!Connected)
			return null;
		int scale = 1 << (Get(BodyProp.LiveViewSize) - 1);
		return Picture(640 / scale, 480 / scale, "LV " + ++frameNumber + " x" + Get(BodyProp.LiveViewZoom));
	}

	private byte[] Picture(int width, int height, string caption)
	{
		using (var bitmap = new Bitmap(width, height))
		using (Graphics g = Graphics.FromImage(bitmap))
		using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(8, height / 24)))
		using (var stream = new MemoryStream())
		{
			// The exposure bias brightens or darkens the picture, one stop doubling or halving it.
			double exposure = declared.ContainsKey("ExposureBias") ? Math.Pow(2, Get("ExposureBias") / 3.0) : 1;
			for (int y = 0; y < height; y += 8)
			{
				int level = (int)Math.Min(255, (40 + 180 * y / height) * exposure);
				using (var brush = new SolidBrush(Color.FromArgb(level, level, 255 - level)))
					g.FillRectangle(brush, 0, y, width, 8);
			}
			string settings = string.Join(" ", values.Select(v => v.Key + "=" + v.Value));
			g.DrawString(Kind.Product + " " + caption + "\n" + settings, font, Brushes.White, new RectangleF(4, 4, width - 8, height - 8));
			bitmap.Save(stream, ImageFormat.Jpeg);
			return stream.ToArray();
		}
	}

	/// <summary>Writes the body's settings to a file; false when the body is not connected.</summary>
	internal bool SaveSettings(string path)
	{
		if (!Connected)
			return false;
		lock (values)
			File.WriteAllLines(path, values.Select(v => v.Key + "=" + v.Value));
		return true;
	}

	/// <summary>Reads settings written by SaveSettings back; false when the file is not such a file.</summary>
	internal bool LoadSettings(string path)
	{
		if (!Connected || !File.Exists(path))
			return false;
		var read = new Dictionary<string, int>();
		foreach (string line in File.ReadAllLines(path))
		{
			string[] pair = line.Split('=');
			if (pair.Length != 2 || !declared.ContainsKey(pair[0]) || !int.TryParse(pair[1], out int value))
				return false;
			read[pair[0]] = value;
		}
		foreach (var v in read)
			Set(v.Key, v.Value);
		return true;
	}
}
