/*
 * Collects the settings for a cloud fill and passes them to Engine.Painter.Cloud. The seed, Unit
 * and Blend are range-limited wrappers whose bounds appear in the initializers, the clamp
 * attributes and OnLoadProject alike. Setters replace a wrapper and call SetDirty, and Execute
 * reads the Values when painting.
 */
using System;
using Fenvarex.BM.Texgen.Engine;
using Fenvarex.BM.Texgen;

namespace Fenvarex.BM.Texgen.Painter
{
    [Serializable]
    public class Cloud : PainterBase
    {
        private IntType RandomSeed_ = new IntType(0, 0, 255);
        private ColorType Color1_ = new ColorType(System.Drawing.Color.FromArgb(255, 255, 0, 0));
        private ColorType Color2_ = new ColorType(System.Drawing.Color.FromArgb(255, 0, 255, 0));
        /// <summary>
        /// Unit is an integer from 1 to 512 that starts at 50. Blend runs from 0 to 100 and also
        /// starts at 50.
        /// </summary>
        private IntType Unit_ = new IntType(50, 1, 512);
        private DoubleType Blend_ = new DoubleType(50.0, 0, 100);

        public Cloud()
        {
        }

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get { return Fenvarex.BM.Texgen.Resources.String.Cloud; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string HeaderCaption
        {
            get
            {
                return Name;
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
        [PropertyDisplayName("Unit")]
        [IntTypeClamp(1, 512)]
        public IntType Unit 
        { 
            get { return Unit_; }
            set
            {
                this.Unit_ = value; this.SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Blend")]
        [DoubleTypeClamp(0.0, 100)]
        public DoubleType Blend
        {
            get { return Blend_; }
            set
            {
                this.Blend_ = value; this.SetDirty();
            }
        }

        /// <summary>
        /// Only Blend is converted, through ElementBase.PercentToValue. The seed, both colours and
        /// Unit are passed exactly as stored. Apart from its Instance, nothing taken from dst
        /// affects the arguments.
        /// </summary>
        public override void Execute(Image dst)
        {
            Engine.Painter.Cloud(
                dst.Instance,
                this.RandomSeed_.Value,
                this.Color1_.Value,
                this.Color2_.Value,
                this.Unit_.Value,
                ElementBase.PercentToValue(this.Blend_.Value));
        }

        /// <summary>
        /// These bounds must stay equal to the initializers and attributes. The colours have no
        /// range.
        /// </summary>
        public override void OnLoadProject()
        {
            this.RandomSeed_.SetClamp(0, 255);
            this.Unit_.SetClamp(1, 512);
            this.Blend_.SetClamp(0, 100);
        }
    }
}
