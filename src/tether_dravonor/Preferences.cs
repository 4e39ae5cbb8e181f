using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace tether_dravonor
{
	/// <summary>
	/// The user's preferences: string key/value pairs kept in a text file, one "key=value" a line.
	/// The settings dialog writes them; the control panels read them when they open.
	/// Keys (value; default): USB, WiFi (True/False; True, False); Network (Local/IP; Local);
	/// IPAddress (IPv4 text; 127.0.0.1); SaveToPC (True/False; True); SaveFolder (path;
	/// Module1.cameraSaveFolder); TransferJPEG, TransferRAW, CardJPEG, CardRAW (True/False; True,
	/// False, False, False); Histogram (Luminance/RGB; Luminance); ClickAction
	/// (Shoot/Focus/FocusAreaMove; Focus); BackgroundColor (LightGray/DarkGray; DarkGray);
	/// "Shortcut." + a name of DefaultShortcuts (label as the dialog writes it; see GetShortcut).
	/// </summary>
	internal static class Preferences
	{
		private static readonly object sync = new object();
		private static string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "tether_dravonor", "preferences.txt");
		// Read from the file on first use; null until then.
		private static Dictionary<string, string> values;

		/// <summary>
		/// Default shortcut labels, by the name of their box in the settings dialog less
		/// "textBox". FitOnScreen follows ZoomX1, as the dialog copies one to the other.
		/// </summary>
		internal static readonly Dictionary<string, string> DefaultShortcuts = new Dictionary<string, string> {
			{ "Shooting", "S" },
			{ "MFm3", "1" },
			{ "MFm2", "2" },
			{ "MFm1", "3" },
			{ "AF", "4" },
			{ "MFp1", "5" },
			{ "MFp2", "6" },
			{ "MFp3", "7" },
			{ "PcCamera", "P" },
			{ "ExposureP", "]" },
			{ "ExposureM", "[" },
			{ "ZoomIn", "+" },
			{ "ZoomOut", "-" },
			{ "ZoomX1", "Ctrl+0" },
			{ "ZoomX1_6", "Ctrl+1" },
			{ "ZoomX2_5", "Ctrl+2" },
			{ "ZoomX4", "Ctrl+3" },
			{ "ZoomX6", "Ctrl+4" },
			{ "ZoomX8", "Ctrl+5" },
			{ "ZoomX10", "Ctrl+6" },
			{ "ZoomX16", "Ctrl+7" },
			{ "ZoomX24", "Ctrl+8" },
			{ "AreaMoveUp", "↑" },
			{ "AreaMoveDown", "↓" },
			{ "AreaMoveLeft", "←" },
			{ "AreaMoveRight", "→" },
			{ "HandTool", "H" },
			{ "FitOnScreen", "Ctrl+0" },
			{ "RightRotate", "R" },
			{ "LiveviewPreview", "L" },
		};

		/// <summary>
		/// The file the preferences are kept in. Setting it drops what was read, so the next Get
		/// reads the new file.
		/// </summary>
		internal static string FilePath
		{
			get { return filePath; }
			set {
				lock (sync) {
					filePath = value;
					values = null;
				}
			}
		}

		internal static string Get(string key, string defaultValue)
		{
			lock (sync) {
				string value;
				return Values().TryGetValue(key, out value) ? value : defaultValue;
			}
		}

		internal static bool GetBool(string key, bool defaultValue)
		{
			bool value;
			return bool.TryParse(Get(key, null), out value) ? value : defaultValue;
		}

		/// <summary>The shortcut label of a box (a name of DefaultShortcuts).</summary>
		internal static string GetShortcut(string name)
		{
			return Get("Shortcut." + name, DefaultShortcuts[name]);
		}

		/// <summary>Sets a value for this run; Save keeps it in the file.</summary>
		internal static void Set(string key, string value)
		{
			lock (sync) {
				Values()[key] = value ?? "";
			}
		}

		internal static void Set(string key, bool value)
		{
			Set(key, value.ToString());
		}

		/// <summary>Writes every value to the file, making its folder if needed.</summary>
		/// <summary>
		/// The control panels' background: light or dark grey.
		/// </summary>
		internal static System.Drawing.Color BackgroundColor
		{
			get { return Get("BackgroundColor", "DarkGray") == "LightGray" ? System.Drawing.Color.FromArgb(160, 160, 160) : System.Drawing.Color.FromArgb(80, 80, 80); }
		}

		/// <summary>
		/// A place kept as "x,y"; false when there is none.
		/// </summary>
		internal static bool TryGetPoint(string key, out System.Drawing.Point point)
		{
			string[] xy = Get(key, "").Split(',');
			int x = 0, y = 0;
			bool found = xy.Length == 2 && int.TryParse(xy[0], out x) && int.TryParse(xy[1], out y);
			point = new System.Drawing.Point(x, y);
			return found;
		}

		internal static void SetPoint(string key, System.Drawing.Point point)
		{
			Set(key, point.X + "," + point.Y);
		}

		internal static void Save()
		{
			lock (sync) {
				StringBuilder text = new StringBuilder();
				foreach (KeyValuePair<string, string> pair in Values()) {
					text.Append(pair.Key).Append('=').Append(pair.Value).Append('\n');
				}
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
				File.WriteAllText(filePath, text.ToString(), new UTF8Encoding(false));
			}
		}

		// Caller holds sync.
		private static Dictionary<string, string> Values()
		{
			if (values == null) {
				values = new Dictionary<string, string>();
				if (File.Exists(filePath)) {
					foreach (string line in File.ReadAllLines(filePath, Encoding.UTF8)) {
						int eq = line.IndexOf('=');
						if (eq > 0) {
							values[line.Substring(0, eq)] = line.Substring(eq + 1);
						}
					}
				}
			}
			return values;
		}
	}
}
