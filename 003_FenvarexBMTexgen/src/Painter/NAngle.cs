/*
 * Describes a shape from a position, a count shown as RoundCount, a radius, a rotation and a
 * colour, and passes it in image units to Engine.Painter.NAngle. The numeric settings are wrappers
 * whose bounds appear in the initializers, the clamp attributes and OnLoadProject. Setters replace
 * a wrapper and call SetDirty. Execute shifts the position by 50, halves the radius and converts
 * the angle with ElementBase.AngleToRadian.
 */
using System;
using Fenvarex.BM.Texgen.Engine;
using Fenvarex.BM.Texgen;

namespace Fenvarex.BM.Texgen.Painter
{
    [Serializable]
    public class NAngle : PainterBase
    {
        private DoubleType X_ = new DoubleType(0.0, -100, 100);
        private DoubleType Y_ = new DoubleType(0.0, -100, 100);
        /// <summary>
        /// Count defaults to 6 and is held between 3 and 16. The radius that follows defaults to
        /// 50, and the angle to 0 within 0 to 360.
        /// </summary>
        private IntType Count_ = new IntType(6, 3, 16);
        private DoubleType Radius_ = new DoubleType(50.0, 0, 100);
        private DoubleType Angle_ = new DoubleType(0, 0, 360);
        private ColorType Color_ = new ColorType(System.Drawing.Color.White);

        public NAngle()
        {
        }

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get { return Fenvarex.BM.Texgen.Resources.String.NAngle; }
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

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("RoundCount")]
        [IntTypeClamp(3, 16)]
        public IntType Count 
        { 
            get { return Count_; }
            set
            {
                this.Count_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Radius")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType Radius 
        { 
            get { return Radius_; }
            set
            {
                this.Radius_ = value; this.SetDirty();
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
        /// Adding 50 maps the stored position 0 to 50 on the percent scale. Radius is halved before
        /// the width helper, so the default 50 reaches it as 25. Count is passed as stored.
        /// </summary>
        public override void Execute(Image dst)
        {
            Engine.Painter.NAngle(
                dst.Instance,
                ElementBase.ImageWidthPercentToImageWidth(this.X_.Value + 50, dst),
                ElementBase.ImageHeightPercentToImageHeight(this.Y_.Value + 50, dst),
                this.Count_.Value,
                ElementBase.ImageWidthPercentToImageWidth(this.Radius_.Value / 2.0, dst),
                ElementBase.AngleToRadian(this.Angle_.Value),
                this.Color_.Value);
        }

        /// <summary>
        /// Restates the bounds of the five numeric wrappers so they match their initializers. Color
        /// has no range.
        /// </summary>
        public override void OnLoadProject()
        {
            this.X_.SetClamp(-100, 100);
            this.Y_.SetClamp(-100, 100);
            this.Count_.SetClamp(3, 16);
            this.Radius_.SetClamp(0, 100);
            this.Angle_.SetClamp(0, 360);
        }
    }
}
