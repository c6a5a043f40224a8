/*
 * Describes a line between two vertices with one thickness and a ratio shown in the editor as
 * SwellingPosition, and passes them to Engine.Painter.LineDia. The settings are range-limited
 * wrappers declared with matching bounds in the initializers, the clamp attributes and
 * OnLoadProject. Setters replace a wrapper and call SetDirty. Execute shifts the vertices by 50
 * before converting them to image units.
 */
using System;
using Fenvarex.BM.Texgen.Engine;
using Fenvarex.BM.Texgen;

namespace Fenvarex.BM.Texgen.Painter
{
    [Serializable]
    public class LineDia : PainterBase
    {
        private DoubleType X1_ = new DoubleType(-40, -100, 100);
        private DoubleType Y1_ = new DoubleType(-40, -100, 100);
        private DoubleType X2_ = new DoubleType(40, -100, 100);
        private DoubleType Y2_ = new DoubleType(40, -100, 100);
        /// <summary>
        /// Thickness defaults to 10 and Ratio to 30, both on a 0 to 100 scale. The vertices default
        /// to -40,-40 and 40,40.
        /// </summary>
        private DoubleType Width_ = new DoubleType(10, 0, 100);
        private DoubleType Ratio_ = new DoubleType(30.0, 0, 100);
        private ColorType Color_ = new ColorType(System.Drawing.Color.White);

        public LineDia()
        {
        }

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get { return Fenvarex.BM.Texgen.Resources.String.LineDia; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string HeaderCaption
        {
            get
            {
                return Name;
            }
        }

        [CategoryDisplayName("Vertex1")]
        [PropertyDisplayName("X")]
        [DoubleTypeClamp(-100.0, 100)]
        public DoubleType X1 
        { 
            get { return X1_; }
            set
            {
                this.X1_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Vertex1")]
        [PropertyDisplayName("Y")]
        [DoubleTypeClamp(-100.0, 100)]
        public DoubleType Y1 
        { 
            get { return Y1_; }
            set
            {
                this.Y1_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Vertex2")]
        [PropertyDisplayName("X")]
        [DoubleTypeClamp(-100.0, 100)]
        public DoubleType X2
        {
            get { return X2_; }
            set
            {
                this.X2_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Vertex2")]
        [PropertyDisplayName("Y")]
        [DoubleTypeClamp(-100.0, 100)]
        public DoubleType Y2 
        { 
            get { return Y2_; }
            set
            {
                this.Y2_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Thickness")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType Width 
        { 
            get { return Width_; }
            set
            {
                this.Width_ = value; this.SetDirty();
            }
        }

        /// <summary>
        /// The editor label SwellingPosition differs from the member name, and code refers to this
        /// setting only as Ratio.
        /// </summary>
        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("SwellingPosition")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType Ratio 
        { 
            get { return Ratio_; }
            set
            {
                this.Ratio_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Color")]
        public ColorType Color 
        { 
            get { return Color_; }
            set
            {
                this.Color_ = value; this.SetDirty();
            }
        }

        /// <summary>
        /// As in Line, 50 is added to each coordinate before conversion, so the default 40 becomes
        /// 90 on the percent scale. Width goes through the width helper. Ratio is not tied to the
        /// image size and goes through ElementBase.PercentToValue instead.
        /// </summary>
        public override void Execute(Image dst)
        {
            Engine.Painter.LineDia(
                dst.Instance,
                ElementBase.ImageWidthPercentToImageWidth(this.X1_.Value + 50, dst),
                ElementBase.ImageHeightPercentToImageHeight(this.Y1_.Value + 50, dst),
                ElementBase.ImageWidthPercentToImageWidth(this.X2_.Value + 50, dst),
                ElementBase.ImageHeightPercentToImageHeight(this.Y2_.Value + 50, dst),
                ElementBase.ImageWidthPercentToImageWidth(this.Width_.Value, dst),
                ElementBase.PercentToValue(this.Ratio_.Value),
                this.Color_.Value);
        }

        /// <summary>
        /// Restates the six numeric ranges from the initializers. Color has none.
        /// </summary>
        public override void OnLoadProject()
        {
            this.X1_.SetClamp(-100, 100);
            this.Y1_.SetClamp(-100, 100);
            this.X2_.SetClamp(-100, 100);
            this.Y2_.SetClamp(-100, 100);
            this.Width_.SetClamp(0, 100);
            this.Ratio_.SetClamp(0, 100);
        }
    }
}
