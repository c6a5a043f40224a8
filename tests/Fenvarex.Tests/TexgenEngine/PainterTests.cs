/*
 * Checks the Painter's shapes, noises and copies on small black images. Shapes and noises sit in
 * name-keyed tables that MemberData turns into one theory case per name, so adding an entry adds a
 * case. A shape case must change at least one pixel and no pixel outside its box. A noise case
 * must give the same pixels for the same seed and different pixels for another seed. The remaining
 * facts pin corner colours, bitmap scaling and alpha blitting on chosen pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Fenvarex.BM.Texgen.Engine;
using Xunit;
using EImage = Fenvarex.BM.Texgen.Engine.Image;

namespace Fenvarex.Tests.TexgenEngine
{
    public class PainterTests
    {
        /// <summary>
        /// Opaque black background; a pixel counts as painted when its ARGB differs from this
        /// value.
        /// </summary>
        static readonly Color Back = Color.FromArgb(255, 0, 0, 0);

        // Each shape on a 64x64 black image, with the box (x0, y0, x1, y1) it must stay inside.
        static readonly Dictionary<string, Tuple<Action<EImage>, Rectangle>> Shapes = new Dictionary<string, Tuple<Action<EImage>, Rectangle>>
        {
            { "Circle", Tuple.Create<Action<EImage>, Rectangle>(d => Painter.Circle(d, 32, 32, 10, Color.White, 255, true), Rectangle.FromLTRB(21, 21, 43, 43)) },
            { "Ellipse", Tuple.Create<Action<EImage>, Rectangle>(d => Painter.Ellipse(d, 32, 32, 40, 10, 0, Color.White), Rectangle.FromLTRB(11, 26, 53, 38)) },
            { "NAngle", Tuple.Create<Action<EImage>, Rectangle>(d => Painter.NAngle(d, 32, 32, 5, 10, 0.3, Color.White), Rectangle.FromLTRB(21, 21, 43, 43)) },
            { "Line", Tuple.Create<Action<EImage>, Rectangle>(d => Painter.Line(d, 10, 32, 2, 54, 32, 6, Color.White), Rectangle.FromLTRB(9, 28, 55, 36)) },
            { "LineDia", Tuple.Create<Action<EImage>, Rectangle>(d => Painter.LineDia(d, 10, 32, 54, 32, 8, 0.3, Color.White), Rectangle.FromLTRB(9, 27, 55, 37)) },
            { "RotRoundRect", Tuple.Create<Action<EImage>, Rectangle>(d => Painter.RotRoundRect(d, 32, 32, 40, 10, System.Math.PI / 2, 0.5, Color.White), Rectangle.FromLTRB(26, 11, 38, 53)) },
            { "ShphereLight", Tuple.Create<Action<EImage>, Rectangle>(d => Painter.ShphereLight(d, SphereLightType.Cos, 20, 24, 24, 16, Color.White, 0.5), Rectangle.FromLTRB(20, 24, 44, 40)) },
            { "GradationRect", Tuple.Create<Action<EImage>, Rectangle>(d => Painter.GradationRect(d, 20, 24, 24, 16, Color.Red, Color.Green, Color.Blue, Color.White), Rectangle.FromLTRB(20, 24, 44, 40)) },
            { "RadialLight", Tuple.Create<Action<EImage>, Rectangle>(d => Painter.RadialLight(d, 32, 32, Color.White, 2, 0, 2 * System.Math.PI, 0.5, 20, 0, 0.5, 10, 0, 0.5, 3, 0.3, 1), Rectangle.FromLTRB(18, 18, 47, 47)) },
            { "CircleNoize", Tuple.Create<Action<EImage>, Rectangle>(d => Painter.CircleNoize(d, 16, 16, 32, 32, Color.White, Color.Red, 20, 1, 3, 1, RandomType.Normal), Rectangle.FromLTRB(12, 12, 52, 52)) },
            { "PointNoize", Tuple.Create<Action<EImage>, Rectangle>(d => Painter.PointNoize(d, 16, 16, 32, 32, Color.White, Color.Red, 200, 1, RandomType.NormalDistribution), Rectangle.FromLTRB(16, 16, 48, 48)) },
        };

        /// <summary>
        /// Yields each Shapes key as a one-argument case. The boxes come from Rectangle.FromLTRB,
        /// whose Contains excludes the right and bottom edges, so the Circle box 21..43 allows x
        /// from 21 to 42.
        /// </summary>
        public static IEnumerable<object[]> ShapeNames()
        {
            foreach (string name in Shapes.Keys)
                yield return new object[] { name };
        }

        [Theory]
        [MemberData(nameof(ShapeNames))]
        public void ShapePaintsInsideItsBoundsOnly(string name)
        {
            EImage img = TexPixels.Filled(64, 64, Back);
            Shapes[name].Item1(img);
            Rectangle box = Shapes[name].Item2;
            Color[,] px = TexPixels.Read(img);
            int painted = 0;
            for (int y = 0; y < 64; y++)
                for (int x = 0; x < 64; x++)
                {
                    bool changed = px[x, y].ToArgb() != Back.ToArgb();
                    // Changed pixels inside the box are counted; any changed pixel outside the box
                    // fails the case and reports its position.
                    if (box.Contains(x, y))
                        painted += changed ? 1 : 0;
                    else
                        Assert.False(changed, name + " painted outside at " + x + "," + y);
                }
            // A count of zero means the shape drew nothing, which the bounds check alone would let
            // pass.
            Assert.True(painted > 0, name + " painted nothing");
        }

        [Fact]
        public void GradationCornersHoldCornerColours()
        {
            EImage img = TexPixels.Filled(32, 32, Back);
            // The corner colours go top-left, top-right, bottom-left, bottom-right of a 16-pixel
            // square at (4, 4), so they land at 4 and 19. The last colour keeps alpha 128 in the
            // result, so the rectangle writes its colours rather than blending them over black.
            Painter.GradationRect(img, 4, 4, 16, 16, Color.Red, Color.Lime, Color.Blue, Color.FromArgb(128, 255, 255, 255));
            Color[,] px = TexPixels.Read(img);
            Assert.Equal(Color.Red.ToArgb(), px[4, 4].ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), px[19, 4].ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), px[4, 19].ToArgb());
            Assert.Equal(Color.FromArgb(128, 255, 255, 255).ToArgb(), px[19, 19].ToArgb());
        }

        /// <summary>
        /// Each entry paints a 32x32 image and passes the seed s where the painter takes its seed.
        /// </summary>
        static readonly Dictionary<string, Action<EImage, int>> Noises = new Dictionary<string, Action<EImage, int>>
        {
            { "Cloud", (d, s) => Painter.Cloud(d, s, Color.Black, Color.White, 8, 0.5) },
            { "Sand", (d, s) => Painter.Sand(d, s, Color.Black, Color.White, 8, 0.5) },
            { "PointNoize", (d, s) => Painter.PointNoize(d, 0, 0, 32, 32, Color.White, Color.Red, 50, s, RandomType.UniformDistribution) },
            { "CircleNoize", (d, s) => Painter.CircleNoize(d, 0, 0, 32, 32, Color.White, Color.Red, 10, 1, 4, s, RandomType.Normal) },
            { "RadialLight", (d, s) => Painter.RadialLight(d, 16, 16, Color.White, 2, 0, 6, 1, 8, 10, 2, 12, 2, 0.5, 0, 0.3, s) },
        };

        public static IEnumerable<object[]> NoiseNames()
        {
            foreach (string name in Noises.Keys)
                yield return new object[] { name };
        }

        /// <summary>
        /// Paints one noise with a seed and turns every pixel's ARGB into one string, so two
        /// paintings can be compared as whole images with a single Equal.
        /// </summary>
        static string Paint(string name, int seed)
        {
            EImage img = TexPixels.Filled(32, 32, Back);
            Noises[name](img, seed);
            Color[,] px = TexPixels.Read(img);
            var sb = new System.Text.StringBuilder();
            foreach (Color c in px)
                sb.Append(c.ToArgb()).Append(' ');
            return sb.ToString();
        }

        [Theory]
        [MemberData(nameof(NoiseNames))]
        public void SameSeedRepeatsNoiseAndOtherSeedChangesIt(string name)
        {
            Assert.Equal(Paint(name, 3), Paint(name, 3));
            // Painting twice with seed 3 must match exactly, and seed 4 must differ somewhere.
            Assert.NotEqual(Paint(name, 3), Paint(name, 4));
        }

        [Fact]
        public void UtilityCopyScalesBitmapToImage()
        {
            using (Bitmap bmp = new Bitmap(8, 8))
            {
                for (int y = 0; y < 8; y++)
                    for (int x = 0; x < 8; x++)
                        bmp.SetPixel(x, y, x < 4 && y < 4 ? Color.Red : x >= 4 && y >= 4 ? Color.Blue : Color.Lime);
                EImage img = new EImage(16, 16);
                Utility.Copy(img, bmp);
                Color[,] px = TexPixels.Read(img);
                // Copying 8x8 into 16x16 doubles each quadrant. The sampled pixels sit well away
                // from the quadrant borders, so any filtering at the joins does not affect them.
                Assert.Equal(Color.Red.ToArgb(), px[1, 1].ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), px[14, 1].ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), px[14, 14].ToArgb());
            }
        }

        [Fact]
        public void BltNormalBlendsByAlpha()
        {
            EImage dst = TexPixels.Filled(4, 4, Color.Blue);
            // Red at alpha 128 is drawn over blue at the top-left: R = 255 * 128 / 255 = 128 and B
            // = 255 * 127 / 255 = 127. Pixel (2, 2), outside the 2x2 source, stays blue.
            dst.BltNormal(TexPixels.Filled(2, 2, Color.FromArgb(128, 255, 0, 0)));
            Color[,] px = TexPixels.Read(dst);
            Assert.Equal("255,128,0,127", TexPixels.Argb(px[1, 1]));
            Assert.Equal(Color.Blue.ToArgb(), px[2, 2].ToArgb());
        }
    }
}
