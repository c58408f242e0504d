/*
 * Holds a colour as hue in degrees, with saturation and brightness as 0–100 percentages, and
 * converts between that form and a System.Drawing Color. Setting Colour fills the three values
 * from Color.GetHue, GetSaturation and GetBrightness, scaling the last two by 100. Reading Colour
 * rebuilds an opaque colour through FromAhsb, which follows the same HSL model those Color methods
 * use.
 */
using System;
using System.Drawing;

namespace WelraRix.App.Helpers {
	public class ColourHSB {
		public ColourHSB() {
			
		}

		/// <summary>
		/// The int is read as packed ARGB, but reading Colour back always gives alpha 255, so
		/// transparency is lost.
		/// </summary>
		public ColourHSB(int colour) {
			Colour = Color.FromArgb(colour);
		}

		//Created to assist with the colour grid
		//Has to tell you what RGB you need to add to/subtract from to get to the desired HSB
		public float Hue {
			get;
			set;
		}
		
		public double Saturation {
			get;
			set;
		}
		
		public double Brightness {
			get;
			set;
		}

		public override string ToString() {
			return $"Hue:{Hue} Saturation:{Saturation}   Brightness:{Brightness} ";
		}

		//Assists with the colour grid
		//You know your RGB ... and you want to know the HSB so you can describe a range account to the coilour
		public ColourHSB(Color colour) {
			Colour = colour;
		}

		public Color Colour {
			// The getter writes the clamped values back, so reading Colour changes an out-of-range
			// Saturation or Brightness. Hue is not clamped, so a hue outside 0–360 makes FromAhsb
			// throw.
			get {
				//Bounds Check the data first
				if (Saturation > 100f) {
					Saturation = 100f;
				}
				if (Saturation < 0f) {
					Saturation = 0;
				}
				if (Brightness > 100f) {
					Brightness = 100;
				}
				if (Brightness < 0) {
					Brightness = 0;
				}

				return FromAhsb(255, Hue, (float)Saturation / 100f, (float)Brightness / 100f);
			}
			set {
				Hue = value.GetHue();
				Saturation = value.GetSaturation() * 100f;
				Brightness = value.GetBrightness() * 100f;
			}
		}

		public static Color FromAhsb(int alpha, float hue, float saturation, float brightness) {
			if (0 > alpha || 255 < alpha) {
				throw new ArgumentOutOfRangeException("alpha", alpha, "Value must be within a range of 0 - 255.");
			}
			if (0f > hue || 360f < hue) {
				throw new ArgumentOutOfRangeException("hue", hue, "Value must be within a range of 0 - 360.");
			}

			if (0f > saturation || 1f < saturation) {
				throw new ArgumentOutOfRangeException("saturation", saturation, "Value must be within a range of 0 - 1." );
			}
			if (0f > brightness || 1f < brightness) {
				throw new ArgumentOutOfRangeException("brightness", brightness, "Value must be within a range of 0 - 1.");
			}

			Color result;
			// With zero saturation every channel is brightness × 255. For example, 0.5 gives
			// 127.5, which Convert.ToInt32 rounds to 128.
			if (0 == saturation) {
				result = Color.FromArgb(alpha, Convert.ToInt32(brightness * 255), Convert.ToInt32(brightness * 255), Convert.ToInt32(brightness * 255));
				return result;
			}

			float fMax, fMid, fMin;
			if (0.5 < brightness) {
				fMax = brightness - (brightness * saturation) + saturation;
				fMin = brightness + (brightness * saturation) - saturation;
			}
			else {
				fMax = brightness + (brightness * saturation);
				fMin = brightness - (brightness * saturation);
			}

			// Example: hue 120, saturation 1 and brightness 0.5 give fMax 1 and fMin 0, sextant 2,
			// reduced hue 0 and fMid 0, so case 2 yields (0, 255, 0). Hue 360 gives sextant 6,
			// which falls to the default case and wraps to red like hue 0.
			var sextant = (int)Math.Floor(hue / 60);
			if (300f <= hue) {
				hue -= 360f;
			}

			hue /= 60;
			hue -= 2f * (float)Math.Floor((double)((sextant + 1f) % 6f / 2f));
			if (0 == sextant % 2) {
				fMid = (hue * (fMax - fMin)) + fMin;
			}
			else {
				fMid = fMin - (hue * (fMax - fMin));
			}

			var iMax = Convert.ToInt32(fMax * 255);
			var iMid = Convert.ToInt32(fMid * 255);
			var iMin = Convert.ToInt32(fMin * 255);

			switch (sextant) {
				case 1:
					result = Color.FromArgb(alpha, iMid, iMax, iMin);
					break;
				case 2:
					result = Color.FromArgb(alpha, iMin, iMax, iMid);
					break;
				case 3:
					result = Color.FromArgb(alpha, iMin, iMid, iMax);
					break;
				case 4:
					result = Color.FromArgb(alpha, iMid, iMin, iMax);
					break;
				case 5:
					result = Color.FromArgb(alpha, iMax, iMin, iMid);
					break;
				default:
					result = Color.FromArgb(alpha, iMax, iMid, iMin);
					break;
			}
			return result;
		}
	}
}
