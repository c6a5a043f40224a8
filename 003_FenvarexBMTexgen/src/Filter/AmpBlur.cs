/*
 * Applies the engine's amplitude blur in X, Y or both, as a one-input filter node. Area and
 * amplitude are percentages. Execute turns the area into pixels of the output size and scales the
 * amplitude by 256 over the source width before mapping it to 0–255. It then calls AmpBlurX,
 * AmpBlurY or AmpBlurXY according to DirType. Setters mark the node dirty so that
 * FilterBase.Execute re-runs it.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Fenvarex.BM.Texgen.Engine;

namespace Fenvarex.BM.Texgen.Filter
{
    /// <summary>
    /// フィルタによる拡散を行います。
    /// </summary>
    [Serializable]
    public class AmpBlur : FilterBase
	{
        AmpBlurType Type_ = Texgen.Engine.AmpBlurType.Square;
		/// <summary>
		/// Has no initialiser, so it starts at DirType's zero value.
		/// </summary>
		DirType DirType_;
		DoubleType Range_ = new DoubleType(10, 0, 100);
		DoubleType Amp_ = new DoubleType(10, 0, 100);
		/// <summary>
		/// The clipping mode is passed to the engine together with Color_.
		/// </summary>
		FilterClipType ClipType_ = Texgen.Engine.FilterClipType.Color;
		ColorType Color_ = new ColorType(System.Drawing.Color.White);

		public AmpBlur()
        {
		}

		[Browsable(false)]
		public static string Name
		{
			get { return Texgen.Resources.String.AmpBlur; }
		}

        [Browsable(false)]
        override public string HeaderCaption
        {
            get { return Name; }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Type")]
        public AmpBlurType Type
        {
            set { Type_ = value; SetDirty(); }
            get { return Type_; }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Area")]
        [DoubleTypeClamp(0, 100)]
        public DoubleType Range
        {
            set { Range_ = value; SetDirty(); }
            get { return Range_; }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Amp")]
        [DoubleTypeClamp(0, 100)]
        public DoubleType Amp
        {
            set { Amp_ = value; SetDirty(); }
            get { return Amp_; }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Clipping")]
        public FilterClipType ClipType
        {
            set { ClipType_ = value; SetDirty(); }
            get { return ClipType_; }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Direction")]
        public DirType DirType
        {
            set { DirType_ = value; SetDirty(); }
            get { return DirType_; }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Color")]
        public ColorType Color
        {
            set { Color_ = value; SetDirty(); }
            get { return Color_; }
        }

        override public void Execute(Image dst, Image src)
        {
            // Normalises the amplitude to a 256-wide image. A 512-wide source gives 0.5, so Amp 10
            // becomes 5 percent and then 12 after mapping. A 128-wide source gives 2, so Amp 10
            // becomes 51.
            double bai = 256.0 / src.Width;

            switch (DirType)
            {
                case DirType.X:
                    // The area is a percentage of the output width: 10 on 256 pixels gives 25.
                    Texgen.Engine.Filter.AmpBlurX(dst.Instance, src.Instance,
                                                  Type_,
                                                  (int)ImageWidthPercentToImageWidth(Range_.Value, dst),
                                                  (int)ColorChannelPercentToColorChannel(Amp_.Value * bai),
                                                  ClipType_,
                                                  Color_.Value);
                    break;
                case DirType.Y:
                    // The Y pass measures the area against the output height instead.
                    Texgen.Engine.Filter.AmpBlurY(dst.Instance, src.Instance,
                                                  Type_,
                                                  (int)ImageHeightPercentToImageHeight(Range_.Value, dst),
                                                  (int)ColorChannelPercentToColorChannel(Amp_.Value * bai),
                                                  ClipType_,
                                                  Color_.Value);
                    break;
                case DirType.XY:
                    // Both directions use the width-based area, which equals the height-based one
                    // only for square images.
                    Texgen.Engine.Filter.AmpBlurXY(dst.Instance, src.Instance,
                                                   Type_,
                                                   (int)ImageWidthPercentToImageWidth(Range_.Value, dst),
                                                   (int)ColorChannelPercentToColorChannel(Amp_.Value * bai),
                                                   ClipType_,
                                                   Color_.Value);
                    break;
                // Any other direction value leaves dst untouched.
                default:
                    break;
            }
        }

        /// <summary>
        /// Restores the 0–100 ranges on area and amplitude after a project load, matching their
        /// initialisers and attributes.
        /// </summary>
        public override void OnLoadProject()
        {
            Range_.SetClamp(0, 100);
            Amp_.SetClamp(0, 100);
        }
    }
}
