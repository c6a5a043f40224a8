/*
 * Wraps an engine image with a display bitmap and a thumbnail for the node view. Size, clear and
 * copy all go through the engine instance. The bitmap and thumbnail stay null until UpdateBitmap
 * is called.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fenvarex.BM.Texgen
{
    public class Image
    {
        public Engine.Image Instance { get; set; }

        public int Width { get { return Instance.Width; } }
        public int Height { get { return Instance.Height; } }

        Bitmap Bitmap_;
        Bitmap Thumbnail_;

        public Bitmap Bitmap { get { return Bitmap_; } }
        public Bitmap Thumbnail { get { return Thumbnail_; } }

        public void UpdateBitmap()
        {
            Bitmap_ = Instance.Bitmap;
            // A new thumbnail is made on every call at Node.ThumbnailW by Node.ThumbnailH, and the
            // source is stretched to that size whatever its aspect ratio.
            Thumbnail_ = new Bitmap(Node.ThumbnailW, Node.ThumbnailH);
            using (Graphics g = Graphics.FromImage(Thumbnail_))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(Bitmap_, 0, 0, Node.ThumbnailW, Node.ThumbnailH);
            }
        }

        public Image(int width, int height)
        {
            Instance = new Engine.Image(width, height);
        }

        public Image(Image src)
        {
            // Creates an engine image the same size as the source before Copy, so both instances
            // have matching dimensions.
            Instance = new Engine.Image(src.Width, src.Height);
            Copy(src);
        }

        public void Clear()
        {
            Instance.Clear();
        }

        public void Copy(Image src)
        {
            Instance.Copy(src.Instance);
        }
    }
}
