/*
 * Runs the engine's filters on a centred white dot or on a single pixel and checks spread,
 * symmetry and exact channel values. The blur tests look at the shape of the spread around the
 * dot. The colour filters go through Apply, so each case is one known input colour and one
 * expected output.
 */
using System.Drawing;
using Fenvarex.BM.Texgen.Engine;
using Xunit;
using EImage = Fenvarex.BM.Texgen.Engine.Image;

namespace Fenvarex.Tests.TexgenEngine
{
    public class FilterTests
    {
        /// <summary>
        /// A 9x9 black image with one white pixel at (4, 4), the centre, so the spread can be
        /// compared on both sides of it.
        /// </summary>
        static EImage Dot()
        {
            EImage img = TexPixels.Filled(9, 9, Color.Black);
            Painter.Rect(img, 4, 4, 1, 1, Color.White);
            return img;
        }

        [Fact]
        public void GaussBlurSpreadsDotEvenly()
        {
            EImage dst = new EImage(9, 9);
            Filter.GaussBlur(dst, Dot(), 2);
            Color[,] px = TexPixels.Read(dst);
            // The centre keeps part but not all of its white, and the four direct neighbours
            // receive equal amounts. The corner, four pixels away on each axis, stays black at
            // radius 2.
            Assert.InRange(px[4, 4].R, 1, 254);
            Assert.True(px[3, 4].R > 0);
            Assert.Equal(px[3, 4], px[5, 4]);
            Assert.Equal(px[3, 4], px[4, 3]);
            Assert.Equal(px[3, 4], px[4, 5]);
            Assert.Equal(0, px[0, 0].R);
        }

        [Fact]
        public void MotionBlurSpreadsAlongItsDirectionOnly()
        {
            EImage dst = new EImage(9, 9);
            // With direction 0 the dot spreads along x only: the pixels two to the left and two to
            // the right match, while the pixel above stays black.
            Filter.MotionBlur(dst, Dot(), 0, 4);
            Color[,] px = TexPixels.Read(dst);
            Assert.True(px[2, 4].R > 0);
            Assert.Equal(px[2, 4], px[6, 4]);
            Assert.Equal(0, px[4, 3].R);
        }

        [Fact]
        public void AmpBlurMixesBlurByAmp()
        {
            EImage full = new EImage(9, 9), none = new EImage(9, 9);
            Filter.AmpBlurY(full, Dot(), AmpBlurType.Square, 1, 255, FilterClipType.Clamp, Color.Black);
            Filter.AmpBlurY(none, Dot(), AmpBlurType.Square, 1, 0, FilterClipType.Clamp, Color.Black);
            // Amp 255 gives a vertical three-pixel mean above the dot, 255 / 3 = 85, and nothing
            // beside it, since only Y is blurred. Amp 0 leaves the dot unblurred.
            Assert.Equal(85, TexPixels.At(full, 4, 3).R);
            Assert.Equal(0, TexPixels.At(full, 3, 4).R);
            Assert.Equal(0, TexPixels.At(none, 4, 3).R);
        }

        /// <summary>
        /// Runs the filter on a one-pixel image of c and returns the single result pixel.
        /// </summary>
        static Color Apply(Color c, System.Action<EImage, EImage> filter)
        {
            EImage dst = new EImage(1, 1);
            filter(dst, TexPixels.Filled(1, 1, c));
            return TexPixels.At(dst, 0, 0);
        }

        [Fact]
        public void HsvKeepsPixelsWithoutChangeAndTurnsHue()
        {
            // A hue turn of 0 with both factors at 1 must return each colour exactly, alpha 200
            // included.
            foreach (Color c in new[] { Color.FromArgb(200, 10, 120, 250), Color.FromArgb(255, 77, 77, 77), Color.FromArgb(255, 255, 128, 0) })
                Assert.Equal(c, Apply(c, (d, s) => Filter.HSV(d, s, 0, 1, 1)));
            Assert.Equal(Color.FromArgb(255, 0, 255, 0), Apply(Color.Red, (d, s) => Filter.HSV(d, s, 120, 1, 1)));
            Assert.Equal(Color.FromArgb(255, 0, 0, 255), Apply(Color.Red, (d, s) => Filter.HLS(d, s, 240, 1, 1)));
        }

        [Fact]
        public void ChannelSwitchTakesChannelsAndValues()
        {
            // The pairs set R, G, B and A in turn: R takes source B (30), G takes the value 7, B
            // adds 5 to 30, and A multiplies 200 by 0.5.
            Color c = Apply(Color.FromArgb(200, 10, 20, 30), (d, s) => Filter.ChannelSwitch(d, s,
                ChannelSwitchType.B, 0, ChannelSwitchType.Immediate, 7, ChannelSwitchType.Add, 5, ChannelSwitchType.Mul, 0.5));
            Assert.Equal("100,30,7,35", TexPixels.Argb(c));
        }

        [Theory]
        [InlineData(LogicalOperationType.And, "0,48,0,0")]
        [InlineData(LogicalOperationType.Or, "255,255,63,48")]
        [InlineData(LogicalOperationType.Xor, "255,207,63,48")]
        [InlineData(LogicalOperationType.Not, "0,207,192,255")]
        public void LogicalOperationWorksPerChannel(LogicalOperationType type, string expected)
        {
            // The operand 0,255,0,48 is applied to the source 255,48,63,0. And keeps 48 in R only,
            // Xor gives 48 ^ 255 = 207 in R, and Not ignores the operand and inverts the source.
            Color c = Apply(Color.FromArgb(255, 48, 63, 0), (d, s) => Filter.LogicalOperation(d, s, type, Color.FromArgb(0, 255, 0, 48)));
            Assert.Equal(expected, TexPixels.Argb(c));
        }

        [Fact]
        public void ToneFiltersOnKnownPixels()
        {
            Color c = Color.FromArgb(255, 64, 100, 200);
            // Gamma 2 takes a square root: 255 * sqrt(64 / 255) ≈ 128 and 255 * sqrt(200 / 255) ≈
            // 226.
            Assert.Equal("255,128,160,226", TexPixels.Argb(Apply(c, (d, s) => Filter.Gamma(d, s, 2))));
            Assert.Equal("255,0,0,255", TexPixels.Argb(Apply(c, (d, s) => Filter.Posterization(d, s, 1))));
            // The expectations match rounding to steps of 255 / n. At 1 level, 200 goes to 255 and
            // the others to 0. At 3 levels, 64 and 100 go to 85 and 200 goes to 170.
            Assert.Equal("255,85,85,170", TexPixels.Argb(Apply(c, (d, s) => Filter.Posterization(d, s, 3))));
            // ColorBalance scales by value / 256: 256 keeps R, 0 clears G, and 512 doubles B to
            // 400, clipped to 255. Channel scales by percent, so 50 halves 64 to 32.
            Assert.Equal("255,64,0,255", TexPixels.Argb(Apply(c, (d, s) => Filter.ColorBalance(d, s, 256, 0, 512))));
            Assert.Equal("255,32,100,255", TexPixels.Argb(Apply(c, (d, s) => Filter.Channel(d, s, 50, 100, 200))));
        }

        [Fact]
        public void NormalMapOfFlatHeightPointsUp()
        {
            EImage dst = new EImage(4, 4), ramp = new EImage(8, 1);
            // A flat height has no slope, so every normal points straight up, encoded as 128, 128,
            // 255.
            Filter.NormalMap(dst, TexPixels.Filled(4, 4, Color.Gray), NormalMapWrapMode.Loop, NormalMapFilter.Large, 0.3, 0.3, 0.3, 0);
            Assert.Equal("255,128,128,255", TexPixels.Argb(TexPixels.At(dst, 1, 2)));
            Painter.GradationRect(ramp, 0, 0, 8, 1, Color.Black, Color.White, Color.Black, Color.White);
            // The ramp runs from black on the left to white on the right and is filtered in place.
            // A slope only along x leaves G at 128 and pulls R below 100.
            Filter.NormalMap(ramp, ramp, NormalMapWrapMode.Clamp, NormalMapFilter.Medium, 1, 0, 0, 0);
            Color tilted = TexPixels.At(ramp, 3, 0);
            Assert.True(tilted.R < 100 && tilted.G == 128, TexPixels.Argb(tilted));
        }
    }
}
