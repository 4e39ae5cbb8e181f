/*
 * Rotates a point about a centre by an angle in radians. It turns the offset from the centre into
 * a length and an angle, adds the step, and converts back with cosine and sine. The private
 * helpers rebuild a full-circle angle from Atan and fold it into 0..2π.
 */
using System;

namespace tether_dravonor
{
	internal class RotateHelper
	{
		/// <summary>
		/// Example: point (2,1), centre (1,1), step π/2 gives offset (1,0), size 1, angle 0, result
		/// angle π/2, so After is about (1,2).
		/// </summary>
		public unsafe static void RotatePositionAtDesignatedAngle(float Present_Position_X, float Present_Position_Y, float Center_Point_X, float Center_Point_Y, float Step_Angle, ref float After_X, ref float After_Y)
		{
			float Vector_Size = 0f;
			float Vector_Angle = 0f;

			ConvertFromXYToSizeAngle((float)(Present_Position_X - Center_Point_X), (float)(Present_Position_Y - Center_Point_Y), ref Vector_Size, ref Vector_Angle);

			float Result_Angle = (float)(Vector_Angle + Step_Angle);

			After_X = (float)(Vector_Size * Math.Cos(Result_Angle) + Center_Point_X);

			After_Y = (float)(Vector_Size * Math.Sin(Result_Angle) + Center_Point_Y);
		}

		private static void ConvertFromXYToSizeAngle(float X_Data, float Y_Data, ref float Vector_Size, ref float Vector_Angle)
		{
			Vector_Size = (float)Math.Sqrt((double)Y_Data * Y_Data + (double)X_Data * X_Data);

			// Atan only covers -pi/2..pi/2, so the sign of X is used below to pick the quadrant.
			// X=0 divides to plus or minus infinity, which gives plus or minus pi/2; a point on the
			// centre (0/0) has no angle and takes 0.
			Vector_Angle = (X_Data == 0f && Y_Data == 0f) ? 0f : (float)Math.Atan((double)Y_Data / (double)X_Data);

			// Folding maps a negative Atan result a to 2π+a, so fourth-quadrant offsets already
			// land in 3π/2..2π and need no further change.
			AdjustAngleFromZeroToTwoPI(ref Vector_Angle);

			if (X_Data < 0.0F)
			{
				if (Y_Data >= 0.0F)
				{
					// For X<0 and Y>0, Atan was negative and was folded into (3π/2, 2π), above
					// this 1.4π bound. Subtracting π gives (π/2, π). With Y=0 the quotient is -0,
					// which stays 0 after folding and becomes π.
					if (Vector_Angle > 4.39822971502571)
					{
						Vector_Angle = (float)(Vector_Angle - 3.141592653589793);
					}
					else if (Vector_Angle == 0.0F)
					{
						Vector_Angle = 3.1415927f;
					}
				}

				if (Y_Data < 0.0F)
				{
					// For X<0 and Y<0, Atan is in (0, π/2), below this 0.6π bound. Adding π moves
					// it to (π, 3π/2).
					if (Vector_Angle < 1.8849555921538759)
					{
						Vector_Angle = (float)(Vector_Angle + 3.141592653589793);
					}
				}
			}
		}

		/// <summary>
		/// Returns the whole turns removed, negated for negative input. For example -π/4 becomes
		/// 7π/4 and returns 0.
		/// </summary>
		private static int AdjustAngleFromZeroToTwoPI(ref float Angle_Data)
		{
			double twoPI = 3.141592653589793 * 2.0;
			int turns = 0;
			float angle = Angle_Data;
			bool positive;
			double magnitude;
			if (angle < 0f)
			{
				positive = false;
				magnitude = (double)(-angle);
			}
			else
			{
				positive = true;
				magnitude = (double)angle;
			}
			if (magnitude >= twoPI)
			{
				// Works in units of π, so each loop strips one turn: 5π gives 5, then 3, then 1,
				// so 2 turns and a result of π.
				magnitude /= 3.141592653589793;
				if (magnitude >= 2.0)
				{
					do
					{
						magnitude -= 2.0;
						turns++;
					}
					while (magnitude >= 2.0);
				}
				magnitude *= 3.141592653589793;
			}
			if (!positive)
			{
				magnitude = twoPI - magnitude;
				turns = -turns;
			}
			Angle_Data = (float)magnitude;
			return turns;
		}
	}
}
