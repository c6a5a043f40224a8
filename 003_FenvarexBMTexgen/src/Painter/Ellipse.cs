/*
 * Describes an ellipse by position, width, height, rotation and colour, and passes it in image
 * units to Engine.Painter.Ellipse. The numeric settings are wrappers held to fixed ranges that are
 * declared in the initializers, the clamp attributes and OnLoadProject. Setters replace a wrapper
 * and call SetDirty. Execute shifts the position by 50 before converting it, so the stored 0 lands
 * at the middle of the percent scale.
 */
using System;
using Fenvarex.BM.Texgen.Engine;
using Fenvarex.BM.Texgen;

namespace Fenvarex.BM.Texgen.Painter
{
    [Serializable]
    public class Ellipse : PainterBase
    {
        private DoubleType X_ = new DoubleType(0.0, -100, 100);
        private DoubleType Y_ = new DoubleType(0.0, -100, 100);
        private DoubleType Width_ = new DoubleType(100.0, 0, 100);
        /// <summary>
        /// The defaults give a shape 100 wide and 50 high on the percent scale, rotated by the
        /// Angle default of 45.
        /// </summary>
        private DoubleType Height_ = new DoubleType(50.0, 0, 100);
        /// <summary>
        /// The angle is kept between 0 and 360 and is converted only in Execute, through
        /// ElementBase.AngleToRadian.
        /// </summary>
        private DoubleType Angle_ = new DoubleType(45, 0, 360);
        private ColorType Color_ = new ColorType(System.Drawing.Color.White);

        public Ellipse()
        {
        }

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get { return Fenvarex.BM.Texgen.Resources.String.Ellipse; }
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

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Angle")]
        [DoubleTypeClamp(0.0, 360)]
        public DoubleType Angle 
        { 
            get { return Angle_; }
            set
            {
                this.Angle_ = value; this.SetDirty();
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
        /// Adding 50 maps the stored range -100 to 100 onto -50 to 150 before conversion, so the
        /// default 0 becomes 50. Width and Height get no offset, and each goes through the helper
        /// for its own axis. The results are passed as doubles, without truncation.
        /// </summary>
        public override void Execute(Image dst)
        {
            Engine.Painter.Ellipse(
                dst.Instance,
                ElementBase.ImageWidthPercentToImageWidth(this.X_.Value + 50, dst),
                ElementBase.ImageHeightPercentToImageHeight(this.Y_.Value + 50, dst),
                ElementBase.ImageWidthPercentToImageWidth(this.Width_.Value, dst),
                ElementBase.ImageHeightPercentToImageHeight(this.Height_.Value, dst),
                ElementBase.AngleToRadian(this.Angle_.Value),
                this.Color_.Value);
        }

        /// <summary>
        /// Color has no range, so only the five numeric wrappers are re-clamped, using the same
        /// bounds as their initializers.
        /// </summary>
        public override void OnLoadProject()
        {
            this.X_.SetClamp(-100, 100);
            this.Y_.SetClamp(-100, 100);
            this.Width_.SetClamp(0, 100);
            this.Height_.SetClamp(0, 100);
            this.Angle_.SetClamp(0, 360);
        }
    }
}
