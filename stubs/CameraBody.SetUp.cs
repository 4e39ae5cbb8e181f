// Stand-in for the camera body (see CameraBody.cs): its set-up: what the display previews in
// manual exposure, the clock, the frame guide, the two cards with their write protection and their
// folders, the file name prefixes, the copyright and comment it writes into each image, and the
// resets of its menus.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

internal static partial class BodyProp
{
	/// <summary>What the display previews in manual exposure: 1 exposure and white balance, 2 white balance, 3 nothing.</summary>
	internal const string DispMMode = "DispMMode";

	/// <summary>The clock: the date as yyyymmdd, the time as hhmmss.</summary>
	internal const string Date = "Date", Time = "Time";

	/// <summary>The card in slot 1 (the one recorded to) and in slot 2: 0 none, 1 a card, 2 a write-protected card.</summary>
	internal const string Card1 = "Card1", Card2 = "Card2";

	/// <summary>
	/// The frame guide: its mode (0 the lines below, 1 HD framing), the horizontal and the vertical
	/// pair of lines shown (1) or not (0) and where (0 to 511), their colour (0 to 7) and their
	/// transparency (0 to 8, in steps of 12.5 %).
	/// </summary>
	internal const string FrameGuideMode = "FrameGuideMode", FrameGuideHorizon = "FrameGuideHorizon",
		FrameGuideHorizonPos = "FrameGuideHorizonPos", FrameGuideVertical = "FrameGuideVertical",
		FrameGuideVerticalPos = "FrameGuideVerticalPos", FrameGuideColor = "FrameGuideColor", FrameGuideAlpha = "FrameGuideAlpha";

	/// <summary>
	/// Texts of the body (CameraBody.Text/SetText): the file name prefixes of sRGB images (4
	/// characters) and AdobeRGB images (3 characters after "_"), of A-Z, 0-9 and "_"; copyright 1
	/// (the photographer), copyright 2 (the editor) and the comment, printable ASCII.
	/// </summary>
	internal const string FileNameSRGB = "FileNameSRGB", FileNameAdobeRGB = "FileNameAdobeRGB",
		Copyright1 = "Copyright1", Copyright2 = "Copyright2", Comment = "Comment";
}

internal sealed partial class CameraBody
{
	private static readonly string[] declaredSetUp =
	{
		Declare(BodyProp.DispMMode, 1, 1, 2, 3),
		Declare(BodyProp.Date, 20240101),
		Declare(BodyProp.Time, 0),
		Declare(BodyProp.Card1, 1, 0, 1, 2),
		Declare(BodyProp.Card2, 1, 0, 1, 2),
		Declare(BodyProp.FrameGuideMode, 0, 0, 1),
		Declare(BodyProp.FrameGuideHorizon, 0, 0, 1),
		Declare(BodyProp.FrameGuideHorizonPos, 432, Enumerable.Range(0, 512).ToArray()),
		Declare(BodyProp.FrameGuideVertical, 0, 0, 1),
		Declare(BodyProp.FrameGuideVerticalPos, 0, Enumerable.Range(0, 512).ToArray()),
		Declare(BodyProp.FrameGuideColor, 7, 0, 1, 2, 3, 4, 5, 6, 7),
		Declare(BodyProp.FrameGuideAlpha, 0, 0, 1, 2, 3, 4, 5, 6, 7, 8),
	};

	internal const int MaxCopyrightLength = 32, MaxCommentLength = 64;

	private const string FirstFolder = "100_TETH";

	/// <summary>The set-up's settings, which the set-up reset puts back.</summary>
	private static readonly string[] setUpProps =
	{
		BodyProp.DispMMode, BodyProp.FrameGuideMode, BodyProp.FrameGuideHorizon, BodyProp.FrameGuideHorizonPos,
		BodyProp.FrameGuideVertical, BodyProp.FrameGuideVerticalPos, BodyProp.FrameGuideColor, BodyProp.FrameGuideAlpha,
	};

	/// <summary>The body's state, which no reset touches.</summary>
	private static readonly string[] stateProps =
	{
		BodyProp.PriorityMode, BodyProp.LiveViewSize, BodyProp.LiveViewZoom, BodyProp.FocusCheck, BodyProp.AFFrame,
		BodyProp.ClickMode, BodyProp.MovieMode, BodyProp.ShotsTaken, BodyProp.ShotsRemaining, BodyProp.CurrentFolder,
		BodyProp.Date, BodyProp.Time, BodyProp.Card1, BodyProp.Card2,
	};

	private static readonly Dictionary<string, string> textDefaults = new Dictionary<string, string>
	{
		{ BodyProp.FileNameSRGB, "IMG_" }, { BodyProp.FileNameAdobeRGB, "IMG" },
		{ BodyProp.Copyright1, "" }, { BodyProp.Copyright2, "" }, { BodyProp.Comment, "" },
	};

	private readonly Dictionary<string, string> texts = new Dictionary<string, string>(textDefaults);

	/// <summary>The folders of the card in slot 2 (those of slot 1 are Folders).</summary>
	internal readonly List<string> FoldersOfCard2 = new List<string> { FirstFolder };

	private bool writesInformation;

	internal string Text(string name)
	{
		lock (texts)
			return texts[name];
	}

	/// <summary>Whether the body takes a text: a prefix of its length and letters, a copyright or comment that fits.</summary>
	internal static bool TextAllowed(string name, string value)
	{
		switch (name)
		{
			case BodyProp.FileNameSRGB:
				return Regex.IsMatch(value, "^[A-Z0-9_]{4}$");
			case BodyProp.FileNameAdobeRGB:
				return Regex.IsMatch(value, "^[A-Z0-9_]{3}$");
			default:
				return value.Length <= (name == BodyProp.Comment ? MaxCommentLength : MaxCopyrightLength) && value.All(c => c >= ' ' && c <= '~');
		}
	}

	/// <summary>Sets a text: 0, 1 when the body is not connected, 2 for a text it does not take.</summary>
	internal int SetText(string name, string value)
	{
		if (!Connected)
			return 1;
		if (!TextAllowed(name, value))
			return 2;
		bool changed;
		lock (texts)
		{
			changed = texts[name] != value;
			texts[name] = value;
			if (!writesInformation)
			{
				// Ahead of the other listeners, so that the image they download carries the information.
				writesInformation = true;
				Notify = (Action<BodyEvent, int, string>)WriteInformation + Notify;
			}
		}
		if (changed)
			Notify?.Invoke(BodyEvent.PropertyChanged, 0, name);
		return 0;
	}

	private void WriteInformation(BodyEvent evt, int shot, string prop)
	{
		if (evt == BodyEvent.ImageCaptured && LastImage != null)
			LastImage = WithInformation(LastImage);
	}

	/// <summary>
	/// The JPEG with an Exif block after its start: the copyright (photographer and editor, each
	/// ended by a NUL) in the first directory, the comment as the user comment of the Exif one.
	/// </summary>
	private byte[] WithInformation(byte[] jpeg)
	{
		string photographer = Text(BodyProp.Copyright1), editor = Text(BodyProp.Copyright2), comment = Text(BodyProp.Comment);
		if (photographer == "" && editor == "" && comment == "")
			return jpeg;
		byte[] copyright = Encoding.ASCII.GetBytes(editor == "" ? photographer + "\0" : (photographer == "" ? " " : photographer) + "\0" + editor + "\0");
		byte[] userComment = Encoding.ASCII.GetBytes("ASCII\0\0\0" + comment);
		var tiff = new MemoryStream();
		var w = new BinaryWriter(tiff);
		w.Write(new byte[] { 0x49, 0x49, 0x2A, 0x00 });
		w.Write(8);
		// First directory: copyright and the Exif directory's place; then the Exif directory with
		// the user comment; then the two values.
		int exifDir = 8 + 2 + 2 * 12 + 4, values = exifDir + 2 + 12 + 4;
		w.Write((short)2);
		Entry(w, 0x8298, 2, copyright.Length, values);
		Entry(w, 0x8769, 4, 1, exifDir);
		w.Write(0);
		w.Write((short)1);
		Entry(w, 0x9286, 7, userComment.Length, values + copyright.Length);
		w.Write(0);
		w.Write(copyright);
		w.Write(userComment);
		byte[] exif = Encoding.ASCII.GetBytes("Exif\0\0").Concat(tiff.ToArray()).ToArray();
		int length = exif.Length + 2;
		return jpeg.Take(2).Concat(new byte[] { 0xFF, 0xE1, (byte)(length >> 8), (byte)length }).Concat(exif).Concat(jpeg.Skip(2)).ToArray();
	}

	private static void Entry(BinaryWriter w, int tag, int type, int count, int offset)
	{
		w.Write((short)tag);
		w.Write((short)type);
		w.Write(count);
		w.Write(offset);
	}

	internal List<string> FoldersOf(int slot) => slot == 1 ? Folders : FoldersOfCard2;

	/// <summary>
	/// Formats the card in slot 1 or 2: it keeps one new folder; the current folder and the shots
	/// remaining start again. 0, 1 when the body is not connected, 2 without a card, 3 for a
	/// write-protected card.
	/// </summary>
	internal int FormatCard(int slot)
	{
		if (!Connected)
			return 1;
		if (slot != 1 && slot != 2 || Get(slot == 1 ? BodyProp.Card1 : BodyProp.Card2) == 0)
			return 2;
		if (Get(slot == 1 ? BodyProp.Card1 : BodyProp.Card2) == 2)
			return 3;
		lock (values)
		{
			FoldersOf(slot).Clear();
			FoldersOf(slot).Add(FirstFolder);
			if (slot == 1)
			{
				values[BodyProp.CurrentFolder] = 0;
				values[BodyProp.ShotsRemaining] = declared[BodyProp.ShotsRemaining][0];
			}
		}
		Notify?.Invoke(BodyEvent.PropertyChanged, 0, BodyProp.CurrentFolder);
		return 0;
	}

	/// <summary>Records into the folder of slot 1's card with that number: 0, 1 when not connected, 2 without such a folder.</summary>
	internal int SelectFolder(int number)
	{
		if (!Connected)
			return 1;
		int index;
		lock (values)
		{
			index = Folders.FindIndex(f => int.Parse(f.Substring(0, 3)) == number);
			if (index < 0)
				return 2;
			values[BodyProp.CurrentFolder] = index;
		}
		Notify?.Invoke(BodyEvent.PropertyChanged, 0, BodyProp.CurrentFolder);
		return 0;
	}

	/// <summary>
	/// Makes a folder of that name (5 of A-Z, 0-9 and "_") with the next number on slot 1's card and
	/// records into it: 0, 1 when not connected, 2 for another name, a card that is missing,
	/// protected or holds folder 999.
	/// </summary>
	internal int CreateFolder(string name)
	{
		if (!Connected)
			return 1;
		if (!Regex.IsMatch(name, "^[A-Z0-9_]{5}$") || Get(BodyProp.Card1) != 1)
			return 2;
		lock (values)
		{
			int number = Folders.Select(f => int.Parse(f.Substring(0, 3))).DefaultIfEmpty(99).Max() + 1;
			if (number > 999)
				return 2;
			Folders.Add(number.ToString("D3") + name);
			values[BodyProp.CurrentFolder] = Folders.Count - 1;
		}
		Notify?.Invoke(BodyEvent.PropertyChanged, 0, BodyProp.CurrentFolder);
		return 0;
	}

	/// <summary>
	/// Puts back the settings of the shooting menu (kind 1: every setting but the set-up's and the
	/// body's state) or of the set-up (kind 2, with the file name prefixes): 0, 1 when not
	/// connected, 2 for another kind.
	/// </summary>
	internal int ResetSettings(int kind)
	{
		if (!Connected)
			return 1;
		if (kind != 1 && kind != 2)
			return 2;
		foreach (string prop in declared.Keys.ToArray())
		{
			if (stateProps.Contains(prop) || setUpProps.Contains(prop) != (kind == 2))
				continue;
			Set(prop, declared[prop][0]);
		}
		if (kind == 2)
		{
			SetText(BodyProp.FileNameSRGB, textDefaults[BodyProp.FileNameSRGB]);
			SetText(BodyProp.FileNameAdobeRGB, textDefaults[BodyProp.FileNameAdobeRGB]);
		}
		return 0;
	}
}
