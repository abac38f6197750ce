/*
 * Mutable RGBA color with byte channels that converts to and from System.Drawing.Color and builds
 * colors from hue, saturation and lightness, each given in the 0–1 range. The H, S and L
 * properties read those values back through Color's hue, saturation and brightness.
 */
using System;
using System.Drawing;

namespace SoldeNor.Utilities.ColorUtilities
{
    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        /// <summary>
        /// The parameterless constructor yields opaque white.
        /// </summary>
        public ColorRGB()
        {
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        public ColorRGB(Color value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        /// <summary>
        /// The conversion is implicit because it loses nothing: all four channels are copied.
        /// </summary>
        public static implicit operator Color(ColorRGB rgb)
        {
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }

        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1.0);
        }

        /// <summary>
        /// A above 1 is clamped to 1, but no other input is clamped, so every channel must end up
        /// within 0–1 or Convert.ToByte throws OverflowException.
        /// </summary>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            if (A > 1)
            {
                A = 1;
            }

            double r = L;
            double g = L;
            double b = L;
            // v is the largest channel and m the smallest. Example: L 0.5 and S 1 give v = 0.5 × 2
            // = 1 and m = 0. When L is 0, v is 0 and the block is skipped, leaving black.
            double v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);
            if (v > 0)
            {
                double m = L + L - v;
                double sv = (v - m) / v;
                // H of 1.0 is wrapped to 0 so that sextant stays in 0–5. Example: H = 1/3 becomes
                // 2.0, so sextant is 2 and fract is 0, which gives r = 0, g = 1, b = 0, pure
                // green.
                H = (H == 1.0 ? 0.0 : H) * 6.0;
                int sextant = (int)H;
                double fract = H - sextant;
                // With S of 0, sv is 0 and so vsf is 0, and all three channels equal L, giving
                // gray.
                double vsf = v * sv * fract;
                double mid1 = m + vsf;
                double mid2 = v - vsf;
                switch (sextant)
                {
                    case 0:
                        r = v;
                        g = mid1;
                        b = m;
                        break;
                    case 1:
                        r = mid2;
                        g = v;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = v;
                        b = mid1;
                        break;
                    case 3:
                        r = m;
                        g = mid2;
                        b = v;
                        break;
                    case 4:
                        r = mid1;
                        g = m;
                        b = v;
                        break;
                    case 5:
                        r = v;
                        g = m;
                        b = mid2;
                        break;
                }
            }

            // Convert.ToByte rounds to the nearest integer, so 0.5 × 255 = 127.5 becomes 128.
            return new ColorRGB
            {
                R = Convert.ToByte(r * 255.0f),
                G = Convert.ToByte(g * 255.0f),
                B = Convert.ToByte(b * 255.0f),
                A = Convert.ToByte(A * 255.0f)
            };
        }

        public float H
        {
            // GetHue returns degrees (0–360), so dividing by 360 puts H on the same 0–1 scale that
            // FromHSL takes.
            get { return ((Color)this).GetHue() / 360.0f; }
        }
        public float S
        {
            get { return ((Color)this).GetSaturation(); }
        }
        public float L
        {
            get { return ((Color)this).GetBrightness(); }
        }
    }
}
