/*
 * Fills the destination with a two-colour sand texture through Engine.Painter.Sand. Unlike the
 * positional painters here, nothing is scaled to the destination size. The seed, both colours and
 * Unit are passed as stored, and only Blend is converted, from a percentage through
 * PercentToValue. Every setter calls SetDirty, and OnLoadProject re-applies the ranges after a
 * project is loaded.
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
    public class Sand : PainterBase
    {
        /////////////////////////////////////////////////
        // メンバ変数

        private IntType RandomSeed_ = new IntType(0, 0, 255);
        /// <summary>
        /// Opaque red and opaque green in ARGB order, the two colours of the texture.
        /// </summary>
        private ColorType Color1_ = new ColorType(System.Drawing.Color.FromArgb(255, 255, 0, 0));
        private ColorType Color2_ = new ColorType(System.Drawing.Color.FromArgb(255, 0, 255, 0));
        /// <summary>
        /// Unit is an integer in 1..512, default 50. It goes straight to the engine, so it does not
        /// change with the destination size.
        /// </summary>
        private IntType Unit_ = new IntType(50, 1, 512);
        /// <summary>
        /// Blend in percent, default 50, converted through PercentToValue before the call.
        /// </summary>
        private DoubleType Blend_ = new DoubleType(50.0, 0.0, 100.0);

        /////////////////////////////////////////////////
        // プロパティ

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get
            {
                return Resources.String.Sand;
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
        [PropertyDisplayName("Unit")]
        [IntTypeClamp(1, 512)]
        public IntType Unit
        {
            get
            {
                return this.Unit_;
            }
            set
            {
                this.Unit_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Blend")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType Blend
        {
            get
            {
                return this.Blend_;
            }
            set
            {
                this.Blend_ = value;
                SetDirty();
            }
        }


        /////////////////////////////////////////////////
        // メソッド

        public Sand()
        {
        }

        public override void Execute(Image dst)
        {
            // The arguments follow the engine call's order: target, seed, two colours, unit, then
            // the converted blend value.
            Engine.Painter.Sand(
                dst.Instance,
                RandomSeed_.Value,
                Color1_.Value,
                Color2_.Value,
                Unit_.Value,
                ElementBase.PercentToValue(Blend_.Value)
                );
        }

        /** [実装必須]プロジェクトのロード時に呼ばれるメソッドです */
        public override void OnLoadProject()
        {
            // Uses the same bounds as the field initializers and clamp attributes.
            this.RandomSeed_.SetClamp(0, 255);
            this.Unit_.SetClamp(1, 512);
            this.Blend_.SetClamp(0.0, 100.0);
        }
    }
}
