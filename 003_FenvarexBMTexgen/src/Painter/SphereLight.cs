/*
 * Draws a lit sphere-like shading inside a box through Engine.Painter.ShphereLight. The shading
 * style comes from SphereLightType. Execute converts the percentage position and size to
 * destination values, centres the box by shifting it half the leftover space, and truncates all
 * four to int. Gamma is passed through PercentToValue. Every setter calls SetDirty, and
 * OnLoadProject re-applies the numeric ranges after a project is loaded.
 */
using System;
using System.ComponentModel;
using Fenvarex.BM.Texgen.Engine;

namespace Fenvarex.BM.Texgen.Painter
{
    using Engine = Fenvarex.BM.Texgen.Engine;
    
    /// <summary>
    /// Serialized with the project, including the SphereLightType value.
    /// </summary>
    [Serializable]
    public class SphereLight : PainterBase
    {
        /////////////////////////////////////////////////
        // メンバ変数

        private SphereLightType SphereLightType_;
        /// <summary>
        /// X and the following Y field are percentage offsets, -100..100, applied on top of the
        /// centring done in Execute.
        /// </summary>
        private DoubleType X_ = new DoubleType(0.0, -100.0, 100.0);
        private DoubleType Y_ = new DoubleType(0.0, -100.0, 100.0);
        /// <summary>
        /// Box size in percent, default 100 on both axes.
        /// </summary>
        private DoubleType Width_ = new DoubleType(100.0, 0.0, 100.0);
        private DoubleType Height_ = new DoubleType(100.0, 0.0, 100.0);
        /// <summary>
        /// Light colour, white by default.
        /// </summary>
        private ColorType Color_ = new ColorType(System.Drawing.Color.White);
        /// <summary>
        /// Gamma in percent, default 25, converted through PercentToValue.
        /// </summary>
        private DoubleType Gamma_ = new DoubleType(25.0, 0.0, 100.0);

        /////////////////////////////////////////////////
        // プロパティ

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get
            {
                return Resources.String.SphereLight;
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

        /// <summary>
        /// SphereLightType_ has no initializer, so a new instance starts with the default value of
        /// SphereLightType. OnLoadProject applies no clamp to it.
        /// </summary>
        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Type")]
        public SphereLightType SphereLightType
        {
            get
            {
                return SphereLightType_;
            }
            set
            {
                SphereLightType_ = value;
                SetDirty();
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

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("GammaValue")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType Gamma
        {
            get
            {
                return this.Gamma_;
            }
            set
            {
                this.Gamma_ = value;
                SetDirty();
            }
        }

        /////////////////////////////////////////////////
        // メソッド

        public SphereLight()
        {
        }

        public override void Execute(Image dst)
        {
            // Position and size are converted separately. The offset below uses the converted
            // size.
            double x = ElementBase.ImageWidthPercentToImageWidth(X_.Value, dst);
            double y = ElementBase.ImageHeightPercentToImageHeight(Y_.Value, dst);
            double w = ElementBase.ImageWidthPercentToImageWidth(Width_.Value, dst);
            double h = ElementBase.ImageHeightPercentToImageHeight(Height_.Value, dst);
            
            // Adds half the leftover space, which centres the box when X and Y are 0. For example,
            // if the converted w is 128 on a 256-wide dst, x gains 64. A box wider than dst gives
            // a negative shift.
            x += (dst.Width - w) * 0.5;
            y += (dst.Height - h) * 0.5;
            
            // The casts truncate toward zero, so a computed x of 63.9 becomes 63 and a negative
            // fraction like -0.4 becomes 0.
            Engine.Painter.ShphereLight(
                dst.Instance,
                SphereLightType,
                (int)x,
                (int)y,
                (int)w,
                (int)h,
                Color_.Value,
                ElementBase.PercentToValue(Gamma_.Value)
                );
        }

        /** [実装必須]プロジェクトのロード時に呼ばれるメソッドです */
        public override void OnLoadProject()
        {
            // Re-applies the initializer bounds to the numeric settings. SphereLightType is left
            // as loaded.
            this.X_.SetClamp(-100.0, 100.0);
            this.Y_.SetClamp(-100.0, 100.0);
            this.Width_.SetClamp(0.0, 100.0);
            this.Height_.SetClamp(0.0, 100.0);
            this.Gamma_.SetClamp(0.0, 100.0);
        }
    }
}
