/*
 * Draws a burst of lines radiating from a centre point through Engine.Painter.RadialLight.
 * Settings are held as DoubleType and IntType values with ranges. Execute turns position, line
 * width and length into values based on the destination size, converts angles from degrees to
 * radians, and converts the swelling position through PercentToValue. The remaining settings are
 * passed exactly as stored. Every setter calls SetDirty, and OnLoadProject re-applies every range
 * after a project is loaded.
 */
using System;
using System.ComponentModel;
using Fenvarex.BM.Texgen.Engine;

namespace Fenvarex.BM.Texgen.Painter
{
    using Engine = Fenvarex.BM.Texgen.Engine;

    /// <summary>
    /// Serialized with the project.
    /// </summary>
    [Serializable]
    public class RadialLight : PainterBase
    {
        /////////////////////////////////////////////////
        // メンバ変数

        private DoubleType X_ = new DoubleType(0.0, -100.0, 100.0);
        /// <summary>
        /// Y pairs with the preceding X field: both are percentages in -100..100 that Execute
        /// shifts by 50 before converting.
        /// </summary>
        private DoubleType Y_ = new DoubleType(0.0, -100.0, 100.0);
        /// <summary>
        /// Line colour, white by default.
        /// </summary>
        private ColorType Color_ = new ColorType(System.Drawing.Color.White);
        /// <summary>
        /// Line width, default 0.5 in 0..10. Execute converts it with the width percentage, so it
        /// scales with the destination width.
        /// </summary>
        private DoubleType Width_ = new DoubleType(0.5, 0.0, 10.0);
        /// <summary>
        /// The start angle of 0 and the range of 360 make the default burst cover the whole circle.
        /// Both are in degrees and converted to radians only in Execute.
        /// </summary>
        private DoubleType AngleBegin_ = new DoubleType(0.0, 0.0, 360.0);
        private DoubleType AngleRange_ = new DoubleType(360.0, 0.0, 360.0);
        /// <summary>
        /// Distance goes to the engine unconverted, in its 0..10 range.
        /// </summary>
        private DoubleType Distance_ = new DoubleType(0.5, 0.0, 10.0);
        /// <summary>
        /// Number of lines, default 100 and at least 1. The property shows it under the display
        /// name Density.
        /// </summary>
        private IntType Count_ = new IntType(100, 1, 500);
        /// <summary>
        /// Offset and OffsetRand are passed unconverted.
        /// </summary>
        private DoubleType Offset_ = new DoubleType(0.0, 0.0, 100.0);
        private DoubleType OffsetRand_ = new DoubleType(0.5, 0.0, 10.0);
        /// <summary>
        /// Length is a percentage converted with the destination width only, even for lines
        /// pointing vertically.
        /// </summary>
        private DoubleType Length_ = new DoubleType(25.0, 0.0, 100.0);
        private DoubleType LengthRand_ = new DoubleType(0.0, 0.0, 10.0);
        /// <summary>
        /// Swelling position in percent, turned into an engine value through PercentToValue.
        /// </summary>
        private DoubleType LineFat_ = new DoubleType(50.0, 0.0, 100.0);
        /// <summary>
        /// WaveCount in 0..32, default 0.
        /// </summary>
        private IntType WaveCount_ = new IntType(0, 0, 32);
        private IntType RandomSeed_ = new IntType(0, 0, 255);

        /////////////////////////////////////////////////
        // プロパティ

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get
            {
                return Resources.String.RadialLight;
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

        /// <summary>
        /// Count has no clamp attribute. Its 1..500 limits come from the field initializer and
        /// OnLoadProject.
        /// </summary>
        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Density")]
        public IntType Count
        {
            get
            {
                return this.Count_;
            }
            set
            {
                this.Count_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Angle")]
        [PropertyDisplayName("StartAngle")]
        [DoubleTypeClamp(0.0, 360.0)]
        public DoubleType AngleBegin
        {
            get
            {
                return this.AngleBegin_;
            }
            set
            {
                this.AngleBegin_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Angle")]
        [PropertyDisplayName("AngleRange")]
        [DoubleTypeClamp(0.0, 360.0)]
        public DoubleType AngleRange
        {
            get
            {
                return this.AngleRange_;
            }
            set
            {
                this.AngleRange_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Width")]
        [PropertyDisplayName("LineWidth")]
        [DoubleTypeClamp(0.0, 10.0)]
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

        [CategoryDisplayName("Width")]
        [PropertyDisplayName("SwellingPosition")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType LineFat
        {
            get
            {
                return this.LineFat_;
            }
            set
            {
                this.LineFat_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Radiation")]
        [PropertyDisplayName("Position")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType Offset
        {
            get
            {
                return this.Offset_;
            }
            set
            {
                this.Offset_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Radiation")]
        [PropertyDisplayName("Disorder")]
        [DoubleTypeClamp(0.0, 10.0)]
        public DoubleType OffsetRand
        {
            get
            {
                return this.OffsetRand_;
            }
            set
            {
                this.OffsetRand_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Radiation")]
        [PropertyDisplayName("DistanceRange")]
        [DoubleTypeClamp(0.0, 10.0)]
        public DoubleType Distance
        {
            get
            {
                return this.Distance_;
            }
            set
            {
                this.Distance_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Lenght")]
        [PropertyDisplayName("Lenght")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType Length
        {
            get
            {
                return this.Length_;
            }
            set
            {
                this.Length_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Length")]
        [PropertyDisplayName("Disorder")]
        [DoubleTypeClamp(0.0, 10.0)]
        public DoubleType LengthRand
        {
            get
            {
                return this.LengthRand_;
            }
            set
            {
                this.LengthRand_ = value;
                SetDirty();
            }
        }

        /// <summary>
        /// WaveCount has no clamp attribute. Its 0..32 limits come from the field initializer and
        /// OnLoadProject.
        /// </summary>
        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("WaveCount")]
        public IntType WaveCount
        {
            get
            {
                return this.WaveCount_;
            }
            set
            {
                this.WaveCount_ = value;
                SetDirty();
            }
        }

        /// <summary>
        /// RandomSeed has no clamp attribute. Its 0..255 limits come from the field initializer and
        /// OnLoadProject.
        /// </summary>
        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("RandomSeed")]
        public IntType RandomSeed
        {
            get
            {
                return this.RandomSeed_;
            }
            set
            {
                this.RandomSeed_ = value;
                SetDirty();
            }
        }

        /////////////////////////////////////////////////
        // メソッド

        public RadialLight()
        {
        }

        /// <summary>
        /// Unlike PointNoize, the values are passed as doubles with no int casts.
        /// </summary>
        public override void Execute(Image dst)
        {
            // X and Y get 50 added before conversion, so X = 0 is converted as 50, X = -50 as 0
            // and X = 50 as 100. The -100..100 setting therefore becomes -50..150 percent of the
            // width. Width and Length use the width conversion, angles go through AngleToRadian,
            // and LineFat goes through PercentToValue. Distance, Count, Offset, OffsetRand,
            // LengthRand, WaveCount and the seed are passed as stored.
            Engine.Painter.RadialLight(
                dst.Instance,
                ElementBase.ImageWidthPercentToImageWidth(X_.Value + 50.0, dst),
                ElementBase.ImageHeightPercentToImageHeight(Y_.Value + 50.0, dst),
                Color_.Value,
                ElementBase.ImageWidthPercentToImageWidth(Width_.Value, dst),
                ElementBase.AngleToRadian(AngleBegin_.Value),
                ElementBase.AngleToRadian(AngleRange_.Value),
                Distance_.Value,
                Count_.Value,
                Offset_.Value,
                OffsetRand_.Value,
                ElementBase.ImageWidthPercentToImageWidth(Length_.Value, dst),
                LengthRand_.Value,
                ElementBase.PercentToValue(LineFat_.Value),
                WaveCount_.Value,
                0.3,
                RandomSeed_.Value
                );
        }

        /** [実装必須]プロジェクトのロード時に呼ばれるメソッドです */
        public override void OnLoadProject()
        {
            // On load, X and Y are clamped to -100..100, matching the field initializers and the
            // attributes.
            this.X_.SetClamp(-100.0, 100.0);
            this.Y_.SetClamp(-100.0, 100.0);
            // These calls repeat the bounds of each field initializer, including the unattributed
            // Count, WaveCount and RandomSeed.
            this.Width_.SetClamp(0.0, 10.0);
            this.AngleBegin_.SetClamp(0.0, 360.0);
            this.AngleRange_.SetClamp(0.0, 360.0);
            this.Distance_.SetClamp(0.0, 10.0);
            this.Count_.SetClamp(1, 500);
            this.Offset_.SetClamp(0.0, 100.0);
            this.OffsetRand_.SetClamp(0.0, 10.0);
            this.Length_.SetClamp(0.0, 100.0);
            this.LengthRand_.SetClamp(0.0, 10.0);
            this.LineFat_.SetClamp(0.0, 100.0);
            this.WaveCount_.SetClamp(0, 32);
            this.RandomSeed_.SetClamp(0, 255);
        }
    }
}
