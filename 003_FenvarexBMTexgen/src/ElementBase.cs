/*
 * Base class for every graph node. It holds the node's working image, its output-file settings and
 * a link to the owning Node, and it reads and writes that Node's IsDirty flag in place of a flag
 * of its own. Subclasses supply the header brush, caption, input count and the Execute that fills
 * dst from the input nodes, while setters call SetDirty so the next pass recomputes.
 * WriteOutputFile regenerates through the parent and saves the image, resized to the chosen square
 * size when the sizes differ. Static helpers turn percentage settings into pixels, 0–255 channel
 * values, radians and fractions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

using Fenvarex.BM.Texgen.Engine;
using Fenvarex.BM.Texgen.Painter;
using Fenvarex.BM.Texgen.Combiner;
using Fenvarex.BM.Texgen.Filter;

namespace Fenvarex.BM.Texgen
{
    /// <summary>
    /// XmlInclude lists the concrete element types so XmlSerializer can write and read them through
    /// ElementBase references. A derived type not listed here cannot be serialized that way.
    /// </summary>
    [Serializable]
    // 継承先はここに書いてください
    [XmlInclude(typeof(LineDia))]
    [XmlInclude(typeof(NormalMap))]
    [XmlInclude(typeof(Circle))]
    [XmlInclude(typeof(CircleNoize))]
    [XmlInclude(typeof(Cloud))]
    [XmlInclude(typeof(Ellipse))]
    [XmlInclude(typeof(GradationRect))]
    [XmlInclude(typeof(Line))]
    [XmlInclude(typeof(Combine))]
    [XmlInclude(typeof(NAngle))]
    [XmlInclude(typeof(Picture))]
    [XmlInclude(typeof(Plane))]
    [XmlInclude(typeof(PointNoize))]
    [XmlInclude(typeof(RadialLight))]
    [XmlInclude(typeof(RotRoundRect))]
    [XmlInclude(typeof(Sand))]
    [XmlInclude(typeof(SphereLight))]
    [TypeConverter(typeof(PropertyDisplayConverter))]
    [XmlInclude(typeof(Displace))]
    [XmlInclude(typeof(DisplaceDiff))]
    [XmlInclude(typeof(AmpBlur))]
    [XmlInclude(typeof(Channel))]
    [XmlInclude(typeof(Checker))]
    [XmlInclude(typeof(ChannelSwitch))]
    [XmlInclude(typeof(ColorBalance))]
    [XmlInclude(typeof(Gamma))]
    [XmlInclude(typeof(GaussBlur))]
    [XmlInclude(typeof(HLS))]
    [XmlInclude(typeof(HSV))]
    [XmlInclude(typeof(LogicalOperation))]
    [XmlInclude(typeof(Mosaic))]
    [XmlInclude(typeof(MotionBlur))]
    [XmlInclude(typeof(Nop))]
    [XmlInclude(typeof(Posterization))]
    [XmlInclude(typeof(RadialBlur))]
    [XmlInclude(typeof(RotZoom))]
    // 継承先はここに書いてください

    public abstract class ElementBase
    {
        [XmlIgnore]
        [Browsable(false)]
        public abstract Brush HeaderBrush
        {
            get;
        }

        [Browsable(false)]
        [XmlIgnore]
        public abstract int MaxInputCount
        {
            get;
        }

        [Browsable(false)]
        [XmlIgnore]
        public abstract string HeaderCaption
        {
            get;
        }

        public abstract bool Execute(Image dst, Node[] in_list, bool is_force_execute);

        ImageFormatType OutputImageFormat_;
        SavePictureFilenameType OutputImageFilename_ = new SavePictureFilenameType("");
        ImageSizeType OutputImageSize_ = ImageSizeType._256x256;
        /// <summary>
        /// Image_ and parent_ are left out of binary serialization. A copy made by
        /// Copy.DeepCopyClone therefore has neither until Initialize is called.
        /// </summary>
        [NonSerialized]
        Image Image_ = null;
        [NonSerialized]
        Node parent_ = null;

        [XmlIgnore]
        [Browsable(false)]
        public Image Image
        {
            get { return Image_; }
            set { Image_ = value; }
        }

        [CategoryDisplayName("OutputFile")]
        [PropertyDisplayName("FileName")]
        public SavePictureFilenameType OutputImageFilename
        {
            get { return OutputImageFilename_; }
            set { OutputImageFilename_ = value; SetDirty(); }
        }

        [CategoryDisplayName("OutputFile")]
        [PropertyDisplayName("Size")]
        public ImageSizeType OutputImageSize
        {
            set { OutputImageSize_ = value; SetDirty(); }
            get { return OutputImageSize_; }
        }

        [CategoryDisplayName("OutputFile")]
        [PropertyDisplayName("FileFormat")]
        public ImageFormatType OutputImageFormat
        {
            set { OutputImageFormat_ = value; SetDirty(); }
            get { return OutputImageFormat_; }
        }

        public ElementBase()
        {
            Initialize(null);
        }

        /// <summary>
        /// Resets the working image and binds the owning Node. Without a parent, IsDirty always
        /// reports true and writes to it are dropped.
        /// </summary>
        public void Initialize(Node parent)
        {
            // Every element starts at 256x256.
            SetImageSize(256, 256);
            parent_ = parent;
        }

        public void SetImageSize(int width, int height)
        {
            // A fresh Image of the new size replaces the old one, and the node is marked dirty so
            // its content is regenerated.
            Image = new Image(width, height);    // 単なる代入はダメ
            IsDirty = true;
        }

        public void SetDirty()
        {
            IsDirty = true;
        }

        protected void ResetDirty()
        {
            IsDirty = false;
        }

        /// <summary>
        /// Dirty state lives on the parent Node, so setting or clearing it here changes that Node
        /// directly. With no parent, the getter returns true and the setter does nothing, so an
        /// unattached element always runs.
        /// </summary>
        protected bool IsDirty
        {
            get
            {
                if (parent_ == null)
                {
                    return true;
                }

                return parent_.IsDirty;
            }

            set
            {
                if (parent_ != null)
                {
                    parent_.IsDirty = value;
                }
            }
        }

        /// <summary>
        /// Maps the size setting to pixels; any value not listed falls back to 256.
        /// </summary>
        int OutputImageWidth
        {
            get
            {
                int width = 256;
                switch (OutputImageSize_)
                {
                    case ImageSizeType._32x32: width = 32; break;
                    case ImageSizeType._64x64: width = 64; break;
                    case ImageSizeType._128x128: width = 128; break;
                    case ImageSizeType._256x256: width = 256; break;
                    case ImageSizeType._512x512: width = 512; break;
                }
                return width;
            }
        }

        /// <summary>
        /// Output images are square, so the height is simply the width.
        /// </summary>
        int OutputImageHeight
        {
            get
            {
                return OutputImageWidth;
            }
        }

        /// <summary>
        /// Does nothing when the filename is empty. Once a filename is set, it needs a parent Node,
        /// since it calls parent_.Generate.
        /// </summary>
        public void WriteOutputFile(bool is_force)
        {
            if (OutputImageFilename_.Value != "")
            {
                // Asks the parent to generate into a scratch image of the current size, and uses
                // the result to decide whether anything needs writing.
                bool is_exec = parent_.Generate(new Image(Image.Width, Image.Height));
                // 実行コスト削減のためis_force or is_execのときしか書き出ししない
                if (is_exec || is_force)
                {
                    // A working image that already has the output size is saved as is. Otherwise
                    // it is first copied into a buffer of the output size; for example, a 256x256
                    // image with a 64x64 setting goes through a 64x64 buffer.
                    if (Image.Width == OutputImageWidth && Image.Height == OutputImageHeight)
                    {
                        // Saves only when the path has no directory part or its directory exists;
                        // otherwise no file is written and no error is raised.
                        if (string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(OutputImageFilename_.Value)) || System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(OutputImageFilename_.Value)))
                        {
                            Image.Bitmap.Save(OutputImageFilename_.Value);
                        }
                    }
                    else
                    {
                        Fenvarex.BM.Texgen.Engine.Image buff = new Engine.Image(OutputImageWidth, OutputImageHeight);
                        Fenvarex.BM.Texgen.Engine.Utility.Copy(buff, Image.Bitmap);

                        if (string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(OutputImageFilename_.Value)) || System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(OutputImageFilename_.Value)))
                        {
                            buff.Bitmap.Save(OutputImageFilename_.Value);
                        }
                    }
                }
            }
        }

        virtual public void OnLoadProject()
        {
        }

        /// <summary>
        /// Converts a percent of width to pixels: 50 on a 256-wide image gives 128.0. This int
        /// overload multiplies in int before converting to double.
        /// </summary>
        protected static double ImageWidthPercentToImageWidth(int v, Image i)
        {
            return (double)(v * i.Width) / 100.0;
        }

        protected static double ImageHeightPercentToImageHeight(int v, Image i)
        {
            return (double)(v * i.Height) / 100.0;
        }

        /// <summary>
        /// This double overload keeps fractions: 10 on a 256-wide image gives 25.6, which callers
        /// usually truncate to 25.
        /// </summary>
        protected static double ImageWidthPercentToImageWidth(double v, Image i)
        {
            return v * i.Width / 100.0;
        }

        protected static double ImageHeightPercentToImageHeight(double v, Image i)
        {
            return v * i.Height / 100.0;
        }

        /// <summary>
        /// Maps 0–100 to 0–255 with truncation: 100 gives 255, 50 gives 127 and 10 gives 25.
        /// </summary>
        protected static byte ColorChannelPercentToColorChannel(double v)
        {
            return (byte)((v * 255.0) / 100.0);
        }

        /// <summary>
        /// Converts degrees to radians; 180 gives π.
        /// </summary>
        protected static double AngleToRadian(double v)
        {
            return v * Math.PI / 180.0;
        }

        /// <summary>
        /// Converts a percentage to a fraction; 50 gives 0.5.
        /// </summary>
        protected static double PercentToValue(double v)
        {
            return v / 100.0;
        }
    }
}
