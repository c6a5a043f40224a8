/*
 * Describes a line between two vertices, each with its own thickness, and passes it in image units
 * to Engine.Painter.Line. The coordinates and thicknesses are range-limited wrappers whose bounds
 * appear in the initializers, the clamp attributes and OnLoadProject. Setters replace a wrapper
 * and call SetDirty. Execute shifts each vertex by 50 before converting it, so the stored 0 lands
 * in the middle of the percent scale.
 */
using System;
using Fenvarex.BM.Texgen.Engine;
using Fenvarex.BM.Texgen;

namespace Fenvarex.BM.Texgen.Painter
{
    [Serializable]
    public class Line : PainterBase
    {
        /// <summary>
        /// By default, vertex 1 is at -40,-40 and vertex 2 at 40,40, with thickness 5 at both ends.
        /// Coordinates span -100 to 100 and thicknesses 0 to 100.
        /// </summary>
        private DoubleType X1_ = new DoubleType(-40, -100, 100);
        private DoubleType Y1_ = new DoubleType(-40, -100, 100);
        private DoubleType Width1_ = new DoubleType(5, 0, 100);
        private DoubleType X2_ = new DoubleType(40, -100, 100);
        private DoubleType Y2_ = new DoubleType(40, -100, 100);
        private DoubleType Width2_ = new DoubleType(5, 0, 100);
        private ColorType Color_ = new ColorType(System.Drawing.Color.White);

        public Line()
        {
        }

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get { return Fenvarex.BM.Texgen.Resources.String.Line; }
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

        /// <summary>
        /// The editor shows this as Thickness while the member is called Width1. Width2 plays the
        /// same role for vertex 2.
        /// </summary>
        [CategoryDisplayName("Vertex1")]
        [PropertyDisplayName("Thickness")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType Width1
        {
            get { return Width1_; }
            set
            {
                this.Width1_ = value; this.SetDirty();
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

        [CategoryDisplayName("Vertex2")]
        [PropertyDisplayName("Thickness")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType Width2
        {
            get { return Width2_; }
            set
            {
                this.Width2_ = value; this.SetDirty();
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
        /// Each coordinate gets 50 added before conversion, so the default -40 becomes 10 and 40
        /// becomes 90 on the percent scale. Both thicknesses go through the same width helper as
        /// the X coordinates. All values stay double, with no int truncation.
        /// </summary>
        public override void Execute(Image dst)
        {
            Engine.Painter.Line(
                dst.Instance,
                ElementBase.ImageWidthPercentToImageWidth(this.X1_.Value + 50, dst),
                ElementBase.ImageHeightPercentToImageHeight(this.Y1_.Value + 50, dst),
                ElementBase.ImageWidthPercentToImageWidth(this.Width1_.Value, dst),
                ElementBase.ImageWidthPercentToImageWidth(this.X2_.Value + 50, dst),
                ElementBase.ImageHeightPercentToImageHeight(this.Y2_.Value + 50, dst),
                ElementBase.ImageWidthPercentToImageWidth(this.Width2_.Value, dst),
                this.Color_.Value);
        }

        /// <summary>
        /// Restates all six numeric ranges. Color has none.
        /// </summary>
        public override void OnLoadProject()
        {
            this.X1_.SetClamp(-100, 100);
            this.Y1_.SetClamp(-100, 100);
            this.Width1_.SetClamp(0, 100);
            this.X2_.SetClamp(-100, 100);
            this.Y2_.SetClamp(-100, 100);
            this.Width2_.SetClamp(0, 100);
        }
    }
}
