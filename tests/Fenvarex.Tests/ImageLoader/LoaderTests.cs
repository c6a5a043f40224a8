using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Fenvarex.ImageLoader;
using Xunit;

namespace Fenvarex.Tests.ImageLoader
{
    public class LoaderTests
    {
        [Fact]
        public void LoadFromFile_Png_GivesItsSizeAndColour()
        {
            string path = Path.Combine(Path.GetTempPath(), "loader_test.png");
            using (var bmp = new Bitmap(5, 3, PixelFormat.Format32bppArgb))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.FromArgb(255, 10, 200, 30));
                bmp.Save(path, ImageFormat.Png);
            }
            using (var loaded = Loader.LoadFromFile(path))
            {
                Assert.Equal(new Size(5, 3), loaded.Size);
                Assert.Equal(Color.FromArgb(255, 10, 200, 30).ToArgb(), loaded.GetPixel(4, 2).ToArgb());
            }
        }
    }
}
