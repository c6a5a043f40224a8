/*
 * Describes a rectangle with a colour at each of its four corners and passes it to
 * Engine.Painter.GradationRect. Execute converts the percentage position and size to image units,
 * centres the rectangle on dst and only then truncates the values to int. The settings are
 * wrappers that setters replace before calling SetDirty. OnLoadProject restates the ranges of the
 * four numeric ones.
 */
using System;
using Fenvarex.BM.Texgen.Engine;
using Fenvarex.BM.Texgen;

namespace Fenvarex.BM.Texgen.Painter
{
    [Serializable]
    public class GradationRect : PainterBase
    {
        private DoubleType X_ = new DoubleType(0.0, -100, 100);
        private DoubleType Y_ = new DoubleType(0.0, -100, 100);
        private DoubleType Width_ = new DoubleType(50.0, 0, 100);
        private DoubleType Height_ = new DoubleType(50.0, 0, 100);
        /// <summary>
        /// The corner defaults are opaque red at the top left, opaque green at the top right,
        /// opaque cyan at the bottom left and opaque white at the bottom right.
        /// </summary>
        private ColorType LeftTop_ = new ColorType(System.Drawing.Color.FromArgb(255, 255, 0, 0));
        private ColorType RightTop_ = new ColorType(System.Drawing.Color.FromArgb(255, 0, 255, 0));
        private ColorType LeftBottom_ = new ColorType(System.Drawing.Color.FromArgb(255, 0, 255, 255));
        private ColorType RightBottom_ = new ColorType(System.Drawing.Color.FromArgb(255, 255, 255, 255));

        public GradationRect()
        {
        }

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get { return Fenvarex.BM.Texgen.Resources.String.GradationRect; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string HeaderCaption
        {
            get
            {
                return Name;
            }
        }

        [CategoryDisplayName("Position")]
        [PropertyDisplayName("X")]
        [DoubleTypeClamp(-100.0, 100)]
        public DoubleType X 
        { 
            get { return X_; }
            set
            {
                this.X_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Position")]
        [PropertyDisplayName("Y")]
        [DoubleTypeClamp(-100.0, 100)]
        public DoubleType Y 
        { 
            get { return Y_; }
            set
            {
                this.Y_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Size")]
        [PropertyDisplayName("Width")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType Width 
        { 
            get { return Width_; }
            set
            {
                this.Width_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Size")]
        [PropertyDisplayName("Height")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType Height 
        { 
            get { return Height_; }
            set
            {
                this.Height_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Color")]
        [PropertyDisplayName("LeftTop")]
        public ColorType LeftTop 
        { 
            get { return LeftTop_; }
            set
            {
                this.LeftTop_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Color")]
        [PropertyDisplayName("RightTop")]
        public ColorType RightTop 
        { 
            get { return RightTop_; }
            set
            {
                this.RightTop_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Color")]
        [PropertyDisplayName("LeftBottom")]
        public ColorType LeftBottom 
        { 
            get { return LeftBottom_; }
            set
            {
                this.LeftBottom_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Color")]
        [PropertyDisplayName("RightBottom")]
        public ColorType RightBottom 
        { 
            get { return RightBottom_; }
            set
            {
                this.RightBottom_ = value; this.SetDirty();
            }
        }

        public override void Execute(Image dst)
        {
            // All four values are kept as doubles at first, so the centring below happens before
            // any rounding.
            double x = ElementBase.ImageWidthPercentToImageWidth(this.X_.Value, dst);
            double y = ElementBase.ImageHeightPercentToImageHeight(this.Y_.Value, dst);
            double width = ElementBase.ImageWidthPercentToImageWidth(this.Width_.Value, dst);
            double height = ElementBase.ImageHeightPercentToImageHeight(this.Height_.Value, dst);

            // Adding half the leftover space centres the rectangle, so X and Y become offsets from
            // that centred spot. For example, a dst.Width of 256 and a converted width of 128 add
            // 64 to x. If the converted size is larger than the image, the amount added is
            // negative and the corner moves left or up.
            x += (dst.Width - width) / 2;
            y += (dst.Height - height) / 2;

            // The int casts truncate toward zero, so 63.9 becomes 63 and -0.5 becomes 0. This can
            // move an edge by up to one unit. The four corner colours are passed unchanged.
            Engine.Painter.GradationRect(
                dst.Instance,
                (int)x,
                (int)y,
                (int)width,
                (int)height,
                this.LeftTop_.Value,
                this.RightTop_.Value,
                this.LeftBottom_.Value,
                this.RightBottom_.Value);
        }

        /// <summary>
        /// These must match the initializer and attribute bounds. The four corner colours take no
        /// range.
        /// </summary>
        public override void OnLoadProject()
        {
            this.X_.SetClamp(-100, 100);
            this.Y_.SetClamp(-100, 100);
            this.Width_.SetClamp(0, 100);
            this.Height_.SetClamp(0, 100);
        }
    }
}
