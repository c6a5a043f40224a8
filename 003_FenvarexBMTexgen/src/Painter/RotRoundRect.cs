/*
 * Draws a rotated rectangle with rounded corners through Engine.Painter.RotRoundRect. Position and
 * size are stored as percentages of the destination, the angle in degrees, and the corner rounding
 * as a percentage. Execute converts all of them before the call. Every setter calls SetDirty, and
 * OnLoadProject re-applies the stored ranges after a project is loaded.
 */
using System;
using Fenvarex.BM.Texgen.Engine;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Painter
{
    using Engine = Fenvarex.BM.Texgen.Engine;
    
    /// <summary>
    /// Serialized with the project.
    /// </summary>
    [Serializable]
    public class RotRoundRect : PainterBase
    {
        /////////////////////////////////////////////////
        // メンバ変数

        private DoubleType X_ = new DoubleType(0.0, -100.0, 100.0);
        /// <summary>
        /// X and the following Y field are percent offsets in -100..100 that Execute shifts by 50.
        /// The default of 0 is therefore converted as 50 percent on each axis.
        /// </summary>
        private DoubleType Y_ = new DoubleType(0.0, -100.0, 100.0);
        /// <summary>
        /// The default shape is 80 percent of the width by 30 percent of the height.
        /// </summary>
        private DoubleType Width_ = new DoubleType(80.0, 0.0, 100.0);
        private DoubleType Height_ = new DoubleType(30.0, 0.0, 100.0);
        /// <summary>
        /// Rotation in degrees, 0..360, default 45. It reaches the engine in radians through
        /// AngleToRadian.
        /// </summary>
        private DoubleType Angle_ = new DoubleType(45.0, 0.0, 360.0);
        /// <summary>
        /// Corner rounding in percent, default 50, converted through PercentToValue.
        /// </summary>
        private DoubleType RoundRate_ = new DoubleType(50.0, 0.0, 100.0);
        /// <summary>
        /// Fill colour, white by default.
        /// </summary>
        private ColorType Color_ = new ColorType(System.Drawing.Color.White);

        /////////////////////////////////////////////////
        // プロパティ

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get
            {
                return Resources.String.RotRoundRect;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string HeaderCaption
        {
            get
            {
                return "" + Name;
            }
        }

        [CategoryDisplayName("Position")]
        [PropertyDisplayName("X")]
        [DoubleTypeClamp(-100.0, 100.0)]
        public DoubleType X
        {
            get
            {
                return this.X_;
            }
            set
            {
                this.X_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Position")]
        [PropertyDisplayName("Y")]
        [DoubleTypeClamp(-100.0, 100.0)]
        public DoubleType Y
        {
            get
            {
                return this.Y_;
            }
            set
            {
                this.Y_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Size")]
        [PropertyDisplayName("Width")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType Width
        {
            get
            {
                return this.Width_;
            }
            set
            {
                this.Width_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Size")]
        [PropertyDisplayName("Height")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType Height
        {
            get
            {
                return this.Height_;
            }
            set
            {
                this.Height_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Angle")]
        [DoubleTypeClamp(0.0, 360.0)]
        public DoubleType Angle
        {
            get
            {
                return this.Angle_;
            }
            set
            {
                this.Angle_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("RoundRate")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType RoundRate
        {
            get
            {
                return this.RoundRate_;
            }
            set
            {
                this.RoundRate_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Color")]
        public ColorType Color
        {
            get
            {
                return this.Color_;
            }
            set
            {
                this.Color_ = value;
                SetDirty();
            }
        }

        /////////////////////////////////////////////////
        // メソッド

        public RotRoundRect()
        {
        }

        /// <summary>
        /// Passes doubles throughout, with no int truncation of position or size.
        /// </summary>
        public override void Execute(Image dst)
        {
            // Adding 50 before conversion turns X = -50 into 0, X = 0 into 50 and X = 50 into 100
            // percent of the width. Width and Height use the matching width and height
            // conversions, Angle goes from degrees to radians, and RoundRate goes through
            // PercentToValue.
            Engine.Painter.RotRoundRect(
                dst.Instance,
                ElementBase.ImageWidthPercentToImageWidth(X_.Value + 50.0, dst),
                ElementBase.ImageHeightPercentToImageHeight(Y_.Value + 50.0, dst),
                ElementBase.ImageWidthPercentToImageWidth(Width_.Value, dst),
                ElementBase.ImageHeightPercentToImageHeight(Height_.Value, dst),
                ElementBase.AngleToRadian(Angle_.Value),
                ElementBase.PercentToValue(RoundRate_.Value),
                Color_.Value
                );
        }

        /** [実装必須]プロジェクトのロード時に呼ばれるメソッドです */
        public override void OnLoadProject()
        {
            // Same bounds as the field initializers and clamp attributes, applied to the values
            // restored from the project.
            this.X_.SetClamp(-100.0, 100.0);
            this.Y_.SetClamp(-100.0, 100.0);
            this.Width_.SetClamp(0.0, 100.0);
            this.Height_.SetClamp(0.0, 100.0);
            this.Angle_.SetClamp(0.0, 360.0);
            this.RoundRate_.SetClamp(0.0, 100.0);
        }
    }
}
