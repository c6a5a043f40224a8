/*
 * Scatters random points in two colours over a rectangle of the destination. Position and area are
 * kept as percentages and turned into whole pixels in Execute. Count, RandomSeed and RandomType go
 * to Engine.Painter.PointNoize unchanged. Every setter swaps in the new value object and calls
 * SetDirty. OnLoadProject re-applies the ranges from the field initializers after a project load.
 */
using System;
using System.ComponentModel;
using Fenvarex.BM.Texgen.Engine;

namespace Fenvarex.BM.Texgen.Painter
{
    using Engine = Fenvarex.BM.Texgen.Engine;

    /// <summary>
    /// Serialized with the project, including the RandomType value.
    /// </summary>
    [Serializable]
    public class PointNoize : PainterBase
    {
        /////////////////////////////////////////////////
        // メンバ変数

        private RandomType RandomType_;
        /// <summary>
        /// Offset in percent, limited to -100..100 and 0 by default. Execute converts it without
        /// adding any centring offset.
        /// </summary>
        private DoubleType X_ = new DoubleType(0.0, -100.0, 100.0);
        private DoubleType Y_ = new DoubleType(0.0, -100.0, 100.0);
        /// <summary>
        /// Area size in percent, limited to 0..100. The default of 100 on both axes spans the full
        /// converted width and height.
        /// </summary>
        private DoubleType AreaWidth_ = new DoubleType(100.0, 0.0, 100.0);
        private DoubleType AreaHeight_ = new DoubleType(100.0, 0.0, 100.0);
        /// <summary>
        /// Opaque red and opaque green in ARGB order, the two colours the points are drawn with.
        /// </summary>
        private ColorType Color1_ = new ColorType(System.Drawing.Color.FromArgb(255, 255, 0, 0));
        private ColorType Color2_ = new ColorType(System.Drawing.Color.FromArgb(255, 0, 255, 0));
        /// <summary>
        /// Point count, default 50. The lower bound of 1 keeps at least one point in range.
        /// </summary>
        private IntType Count_ = new IntType(50, 1, 50000);
        /// <summary>
        /// Seed limited to 0..255 and passed through unchanged.
        /// </summary>
        private IntType RandomSeed_ = new IntType(0, 0, 255);

        /////////////////////////////////////////////////
        // プロパティ

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get
            {
                return Resources.String.PointNoize;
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

        [CategoryDisplayName("Area")]
        [PropertyDisplayName("Width")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType AreaWidth
        {
            get
            {
                return this.AreaWidth_;
            }
            set
            {
                this.AreaWidth_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Area")]
        [PropertyDisplayName("Height")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType AreaHeight
        {
            get
            {
                return this.AreaHeight_;
            }
            set
            {
                this.AreaHeight_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Color")]
        [PropertyDisplayName("Color1")]
        public ColorType Color1
        {
            get
            {
                return this.Color1_;
            }
            set
            {
                this.Color1_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Color")]
        [PropertyDisplayName("Color2")]
        public ColorType Color2
        {
            get
            {
                return this.Color2_;
            }
            set
            {
                this.Color2_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Count")]
        [IntTypeClamp(1, 50000)]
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

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("RandomSeed")]
        [IntTypeClamp(0, 255)]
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

        /// <summary>
        /// RandomType_ has no initializer, so a new instance starts with the default value of
        /// RandomType.
        /// </summary>
        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("RandomType")]
        public RandomType RandomType
        {
            get
            {
                return this.RandomType_;
            }
            set
            {
                this.RandomType_ = value;
                SetDirty();
            }
        }

        /////////////////////////////////////////////////
        // メソッド

        public PointNoize()
        {
        }

        public override void Execute(Image dst)
        {
            // Each converted position and size is cast to int, which truncates toward zero: a
            // conversion result of 127.9 is passed as 127, and -0.5 as 0. Count, seed and
            // RandomType are not scaled to the destination.
            Engine.Painter.PointNoize(
                dst.Instance,
                (int)ElementBase.ImageWidthPercentToImageWidth(X_.Value, dst),
                (int)ElementBase.ImageHeightPercentToImageHeight(Y_.Value, dst),
                (int)ElementBase.ImageWidthPercentToImageWidth(AreaWidth_.Value, dst),
                (int)ElementBase.ImageHeightPercentToImageHeight(AreaHeight_.Value, dst),
                Color1_.Value,
                Color2_.Value,
                Count_.Value,
                RandomSeed_.Value,
                RandomType_
                );
        }

        /** [実装必須]プロジェクトのロード時に呼ばれるメソッドです */
        public override void OnLoadProject()
        {
            // Uses the same bounds as the field initializers and attributes, including 1..50000
            // for Count and 0..255 for RandomSeed.
            this.X_.SetClamp(-100.0, 100.0);
            this.Y_.SetClamp(-100.0, 100.0);
            this.AreaWidth_.SetClamp(0.0, 100.0);
            this.AreaHeight_.SetClamp(0.0, 100.0);
            this.Count_.SetClamp(1, 50000);
            this.RandomSeed_.SetClamp(0, 255);
        }
    }
}
