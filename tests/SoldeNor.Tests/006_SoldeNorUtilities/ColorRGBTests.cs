/*
 * Checks ColorRGB's HSL and HSLA factories and its casts to and from System.Drawing.Color.
 */
using System.Drawing;
using SoldeNor.Utilities.ColorUtilities;
using Xunit;

namespace SoldeNor.Tests.Utilities
{
    public class ColorRGBTests
    {
        [Fact]
        public void FromHSL_GivesRgb()
        {
            // Hue is a fraction of a full turn: 0 gives red and 2/3 (240 degrees) gives blue.
            ColorRGB red = ColorRGB.FromHSL(0, 1, 0.5);
            Assert.Equal(new byte[] { 255, 0, 0, 255 }, new[] { red.R, red.G, red.B, red.A });

            ColorRGB blue = ColorRGB.FromHSLA(2.0 / 3, 1, 0.5, 0.5);
            // Alpha 0.5 times 255 is 127.5, which comes out as 128.
            Assert.Equal(new byte[] { 0, 0, 255, 128 }, new[] { blue.R, blue.G, blue.B, blue.A });

            // An alpha above 1 is capped at 255.
            Assert.Equal(255, ColorRGB.FromHSLA(0, 1, 0.5, 3).A);
        }

        [Fact]
        public void Color_RoundTripsAndReadsBackHsl()
        {
            Color color = Color.FromArgb(200, 0, 255, 0);
            ColorRGB rgb = (ColorRGB)color;

            Assert.Equal(color, (Color)rgb);
            // Pure green reads back as hue 1/3, full saturation and lightness 0.5.
            Assert.Equal(1.0 / 3, rgb.H, 5);
            Assert.Equal(1, rgb.S, 5);
            Assert.Equal(0.5, rgb.L, 5);
        }
    }
}
