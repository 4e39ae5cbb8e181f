// Stand-in for the camera body (see CameraBody.cs): its shooting settings (metering, image
// stabilisation, crop, sports finder), its image quality settings and the white balance shift.
// Tones and tunes are in tenths of a step (15 is +1.5).

internal static partial class BodyProp
{
	/// <summary>1 multi, 2 spot, 3 average, 4 centre weighted.</summary>
	internal const string MeteringMode = "MeteringMode";
	/// <summary>0 off, 1 continuous, 2 none (the lens has no stabiliser), 3 when shooting only.</summary>
	internal const string ISMode = "ISMode";
	/// <summary>0 off, 1 a 1.25x crop.</summary>
	internal const string CropMode = "CropMode";
	/// <summary>0 off, 1 on.</summary>
	internal const string SportsFinderMode = "SportsFinderMode";
	/// <summary>L, M and S, each 3:2, 16:9 and 1:1: 1 to 9.</summary>
	internal const string ImageSize = "ImageSize";
	/// <summary>1 standard, 2 vivid, 3 soft, 4 and 5 portrait, 6 classic, 7 cinema, 8 to 11 monochrome, 12 sepia.</summary>
	internal const string FilmSimulation = "FilmSimulation";
	/// <summary>The tone of monochrome pictures, -20 to 20.</summary>
	internal const string BlackImageTone = "BlackImageTone";
	/// <summary>0 automatic, or 100, 200 or 400 percent.</summary>
	internal const string DynamicRange = "DynamicRange";
	/// <summary>1 off, 2 weak, 3 strong.</summary>
	internal const string GrainEffect = "GrainEffect";
	/// <summary>1 small, 2 large.</summary>
	internal const string GrainEffectSize = "GrainEffectSize";
	/// <summary>The colour shading effect, its blue and the smooth skin effect: 1 off, 2 weak, 3 strong.</summary>
	internal const string Shadowing = "Shadowing", BlueEffect = "BlueEffect", SmoothSkinEffect = "SmoothSkinEffect";
	/// <summary>-20 to 40 in steps of 5.</summary>
	internal const string HighlightTone = "HighlightTone", ShadowTone = "ShadowTone";
	/// <summary>-40 to 40 in steps of 10.</summary>
	internal const string Color = "Color", Sharpness = "Sharpness", NoiseReduction = "NoiseReduction";
	/// <summary>-50 to 50 in steps of 10.</summary>
	internal const string Clarity = "Clarity";
	/// <summary>0 off, 1 on.</summary>
	internal const string LongExposureNR = "LongExposureNR";
	/// <summary>1 sRGB, 2 Adobe RGB.</summary>
	internal const string ColorSpace = "ColorSpace";
	/// <summary>The monochrome colour tunes, warm/cool and magenta/green: -90 to 90 in steps of 10.</summary>
	internal const string MonochromeWC = "MonochromeWC", MonochromeMG = "MonochromeMG";
	/// <summary>The white balance shift of red and of blue: -9 to 9.</summary>
	internal const string WBShiftR = "WBShiftR", WBShiftB = "WBShiftB";
}

internal sealed partial class CameraBody
{
	private static int[] QualitySteps(int from, int to, int step)
	{
		int[] values = new int[(to - from) / step + 1];
		for (int i = 0; i < values.Length; i++)
			values[i] = from + i * step;
		return values;
	}

	private static readonly string[] declaredImageQuality =
	{
		Declare(BodyProp.MeteringMode, 1, 1, 2, 3, 4),
		Declare(BodyProp.ISMode, 1, 0, 1, 2, 3),
		Declare(BodyProp.CropMode, 0, 0, 1),
		Declare(BodyProp.SportsFinderMode, 0, 0, 1),
		Declare(BodyProp.ImageSize, 1, 1, 2, 3, 4, 5, 6, 7, 8, 9),
		Declare(BodyProp.FilmSimulation, 1, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12),
		Declare(BodyProp.BlackImageTone, 0, QualitySteps(-20, 20, 10)),
		Declare(BodyProp.DynamicRange, 100, 0, 100, 200, 400),
		Declare(BodyProp.GrainEffect, 1, 1, 2, 3),
		Declare(BodyProp.GrainEffectSize, 1, 1, 2),
		Declare(BodyProp.Shadowing, 1, 1, 2, 3),
		Declare(BodyProp.BlueEffect, 1, 1, 2, 3),
		Declare(BodyProp.SmoothSkinEffect, 1, 1, 2, 3),
		Declare(BodyProp.HighlightTone, 0, QualitySteps(-20, 40, 5)),
		Declare(BodyProp.ShadowTone, 0, QualitySteps(-20, 40, 5)),
		Declare(BodyProp.Color, 0, QualitySteps(-40, 40, 10)),
		Declare(BodyProp.Sharpness, 0, QualitySteps(-40, 40, 10)),
		Declare(BodyProp.NoiseReduction, 0, QualitySteps(-40, 40, 10)),
		Declare(BodyProp.Clarity, 0, QualitySteps(-50, 50, 10)),
		Declare(BodyProp.LongExposureNR, 1, 0, 1),
		Declare(BodyProp.ColorSpace, 1, 1, 2),
		Declare(BodyProp.MonochromeWC, 0, QualitySteps(-90, 90, 10)),
		Declare(BodyProp.MonochromeMG, 0, QualitySteps(-90, 90, 10)),
		Declare(BodyProp.WBShiftR, 0, QualitySteps(-9, 9, 1)),
		Declare(BodyProp.WBShiftB, 0, QualitySteps(-9, 9, 1)),
	};
}
