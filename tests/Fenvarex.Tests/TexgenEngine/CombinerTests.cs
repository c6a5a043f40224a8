/*
 * Checks the engine's Combiner on tiny images whose expected pixels can be worked out by hand. The
 * cases cover displacement by a map under each edge clip mode, displacement by a flat map's
 * differences, each combine mode on two flat colours, and the moving and fading of the inputs.
 * Each test builds fresh images, so no state passes between tests.
 */
using System.Drawing;
using Fenvarex.BM.Texgen.Engine;
using Xunit;
using EImage = Fenvarex.BM.Texgen.Engine.Image;

namespace Fenvarex.Tests.TexgenEngine
{
    public class CombinerTests
    {
        // Four columns of red 10, 20, 30, 40.
        static EImage Columns()
        {
            EImage img = new EImage(4, 2);
            // Each column is one pixel wide and two tall, so x = 0..3 gives red 10, 20, 30, 40 in
            // both rows.
            for (int x = 0; x < 4; x++)
                Painter.Rect(img, x, 0, 1, 2, Color.FromArgb(255, 10 * (x + 1), 0, 0));
            return img;
        }

        [Theory]
        [InlineData(FilterClipType.Color, 99)]
        [InlineData(FilterClipType.Loop, 20)]
        [InlineData(FilterClipType.Clamp, 40)]
        [InlineData(FilterClipType.Mirror, 30)]
        public void DisplaceByFlatMapShiftsAndClipsAtEdge(FilterClipType clip, int edgeRed)
        {
            // R 192 is +64/128 of amp 4: every pixel reads 2 to its right.
            EImage dst = new EImage(4, 2);
            // Each pixel x reads column x + 2, so px[3,0] reads column 5, past the right edge, and
            // the clip mode decides its value: Color gives the clip red 99, Loop wraps to column 1
            // (20), Clamp holds column 3 (40) and Mirror reflects to column 2 (30).
            Combiner.Displace(dst, Columns(), TexPixels.Filled(4, 2, Color.FromArgb(255, 192, 128, 0)), 4, false, clip, Color.FromArgb(255, 99, 0, 0));
            Color[,] px = TexPixels.Read(dst);
            Assert.Equal(30, px[0, 1].R);
            Assert.Equal(40, px[1, 0].R);
            Assert.Equal(edgeRed, px[3, 0].R);
        }

        [Fact]
        public void DisplaceDiffOfFlatMapKeepsImage()
        {
            EImage dst = new EImage(4, 2);
            // A flat gray map has no differences between neighbours, so nothing moves and dst must
            // equal the source pixel for pixel.
            Combiner.DisplaceDiff(dst, Columns(), TexPixels.Filled(4, 2, Color.Gray), 255, true, FilterClipType.Clamp, Color.Black);
            Assert.Equal(TexPixels.Read(Columns()), TexPixels.Read(dst));
        }

        [Theory]
        [InlineData(CombineType.Normal, "255,50,200,0")]
        [InlineData(CombineType.Add, "255,150,255,100")]
        [InlineData(CombineType.Sub, "255,50,0,100")]
        [InlineData(CombineType.Mul, "255,20,78,0")]
        [InlineData(CombineType.Inv, "255,111,143,100")]
        [InlineData(CombineType.SubAlpha, "0,100,100,100")]
        public void CombineModesOnKnownPixels(CombineType type, string expected)
        {
            EImage dst = new EImage(2, 2);
            // The base is 100 in every channel and the layer is 50, 200, 0. Add clips 300 to 255,
            // Sub clips 100 - 200 to 0, and Mul gives 100 * 50 / 255 ≈ 20 and 100 * 200 / 255 ≈
            // 78.
            Combiner.Combine(dst, TexPixels.Filled(2, 2, Color.FromArgb(255, 100, 100, 100)), TexPixels.Filled(2, 2, Color.FromArgb(255, 50, 200, 0)),
                type, 0, 0, 0, 0, 255, 255);
            Assert.Equal(expected, TexPixels.Argb(TexPixels.At(dst, 1, 1)));
        }

        [Fact]
        public void CombineMovesAndFadesTheInputs()
        {
            EImage layer = TexPixels.Filled(2, 1, Color.FromArgb(0, 0, 0, 0));
            Painter.Rect(layer, 0, 0, 1, 1, Color.White);
            EImage dst = new EImage(2, 1);
            // The layer is white at x 0 and transparent at x 1. The expected pixels show that the
            // offset of 1 moves the white pixel to x 1, and that the last value, 128, fades it
            // over black to 128.
            Combiner.Combine(dst, TexPixels.Filled(2, 1, Color.Black), layer, CombineType.Normal, 0, 0, 1, 0, 255, 128);
            Assert.Equal("255,0,0,0", TexPixels.Argb(TexPixels.At(dst, 0, 0)));
            Assert.Equal("255,128,128,128", TexPixels.Argb(TexPixels.At(dst, 1, 0)));
        }
    }
}
