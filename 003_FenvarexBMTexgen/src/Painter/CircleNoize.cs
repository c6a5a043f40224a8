/*
 * Collects the settings for a circle-noise fill and passes them, converted to image units, to
 * Engine.Painter.CircleNoize. Each numeric setting is a wrapper whose range is written in three
 * places: the field initializer, the clamp attribute on its property, and OnLoadProject. A range
 * change has to be made in all three. Every property setter swaps in a new wrapper and calls
 * SetDirty. Execute reads the wrappers' Values when painting and turns the percentage ones into
 * image sizes through the ElementBase helpers.
 */
using System;
using Fenvarex.BM.Texgen.Engine;
using Fenvarex.BM.Texgen;

namespace Fenvarex.BM.Texgen.Painter
{
    [Serializable]
    public class CircleNoize : PainterBase
    {
        /// <summary>
        /// There is no initializer, so this starts as the default value of RandomType until it is
        /// set. It is the only setting that neither carries a clamp attribute nor appears in
        /// OnLoadProject.
        /// </summary>
        private RandomType RandomType_;
        private DoubleType X_ = new DoubleType(0.0, -100, 100);
        private DoubleType Y_ = new DoubleType(0.0, -100, 100);
        private DoubleType AreaWidth_ = new DoubleType(100.0, 0, 100);
        private DoubleType AreaHeight_ = new DoubleType(100.0, 0, 100);
        /// <summary>
        /// The defaults are opaque red for Color1 and opaque green for Color2.
        /// </summary>
        private ColorType Color1_ = new ColorType(System.Drawing.Color.FromArgb(255, 255, 0, 0));
        private ColorType Color2_ = new ColorType(System.Drawing.Color.FromArgb(255, 0, 255, 0));

        /// <summary>
        /// The ranges are Count 1 to 5000, each radius 0 to 100 and RandomSeed 0 to 255. Count
        /// starts at 50 and both radii at 5.
        /// </summary>
        private IntType Count_ = new IntType(50, 1, 5000);
        private DoubleType Radius1_ = new DoubleType(5.0, 0, 100);
        private DoubleType Radius2_ = new DoubleType(5.0, 0, 100);
        private IntType RandomSeed_ = new IntType(0, 0, 255);

        public CircleNoize()
        {
        }

        /// <summary>
        /// Static, so the caption can be read without an instance. Browsable(false) keeps this
        /// property and HeaderCaption out of a property grid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get { return Fenvarex.BM.Texgen.Resources.String.CircleNoize; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string HeaderCaption
        {
            get
            {
                return Name;
            }
        }

        /// <summary>
        /// Like every property in this class, the setter replaces the whole wrapper and then calls
        /// SetDirty. A change that does not pass through a setter does not reach SetDirty from
        /// here. The clamp attribute repeats the initializer's -100 to 100.
        /// </summary>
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

        [CategoryDisplayName("Area")]
        [PropertyDisplayName("Width")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType AreaWidth
        {
            get { return AreaWidth_; }
            set
            {
                this.AreaWidth_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Area")]
        [PropertyDisplayName("Height")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType AreaHeight
        {
            get { return AreaHeight_; }
            set
            {
                this.AreaHeight_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Color")]
        [PropertyDisplayName("Color1")]
        public ColorType Color1
        {
            get { return Color1_; }
            set
            {
                this.Color1_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Color")]
        [PropertyDisplayName("Color2")]
        public ColorType Color2
        {
            get { return Color2_; }
            set
            {
                this.Color2_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Count")]
        [IntTypeClamp(1, 5000)]
        public IntType Count 
        { 
            get { return Count_; }
            set
            {
                this.Count_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Size")]
        [PropertyDisplayName("Radius1")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType Radius1 
        { 
            get { return Radius1_; }
            set
            {
                this.Radius1_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Size")]
        [PropertyDisplayName("Radius2")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType Radius2 
        { 
            get { return Radius2_; }
            set
            {
                this.Radius2_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("RandomSeed")]
        [IntTypeClamp(0, 255)]
        public IntType RandomSeed 
        { 
            get { return RandomSeed_; }
            set
            {
                this.RandomSeed_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("RandomType")]
        public RandomType RandomType
        {
            get { return RandomType_; }
            set
            {
                this.RandomType_ = value; this.SetDirty();
            }
        }

        /// <summary>
        /// Position and area go to the engine as plain percentages with no centring offset, so X =
        /// 0 is converted as 0. The painters that add 50 first treat 0 as the middle instead.
        /// </summary>
        public override void Execute(Image dst)
        {
            // The four position and area results are truncated toward zero by the int casts, while
            // the two radii stay double. Both radii are halved and then converted through the
            // width helper, so a Radius1 of 10 reaches it as 5.
            Engine.Painter.CircleNoize(
                dst.Instance,
                (int)ElementBase.ImageWidthPercentToImageWidth(this.X_.Value, dst),
                (int)ElementBase.ImageHeightPercentToImageHeight(this.Y_.Value, dst),
                (int)ElementBase.ImageWidthPercentToImageWidth(this.AreaWidth_.Value, dst),
                (int)ElementBase.ImageHeightPercentToImageHeight(this.AreaHeight_.Value, dst),
                this.Color1_.Value,
                this.Color2_.Value,
                this.Count_.Value,
                ElementBase.ImageWidthPercentToImageWidth(this.Radius1_.Value / 2.0, dst),
                ElementBase.ImageWidthPercentToImageWidth(this.Radius2_.Value / 2.0, dst),
                this.RandomSeed_.Value,
                this.RandomType_);
        }

        /// <summary>
        /// Reapplies, to each numeric wrapper, the same bounds given in its initializer and clamp
        /// attribute. The two colours and RandomType take no range.
        /// </summary>
        public override void OnLoadProject()
        {
            this.X_.SetClamp(-100, 100);
            this.Y_.SetClamp(-100, 100);
            this.AreaWidth_.SetClamp(0, 100);
            this.AreaHeight_.SetClamp(0, 100);
            this.Count_.SetClamp(1, 5000);
            this.Radius1_.SetClamp(0, 100);
            this.Radius2_.SetClamp(0, 100);
            this.RandomSeed_.SetClamp(0, 255);
        }
    }
}
