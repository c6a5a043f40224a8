/*
 * Blends two input images into the output image, as a two-input node of the texture graph. Each
 * input has an X/Y offset, stored as a percentage of the output size, and an alpha, stored as a
 * percentage. Every setter marks the node dirty, so CombinerBase.Execute re-runs it. Execute
 * converts the percentages to pixels and 0–255 channel values, then passes both sources and the
 * chosen CombineType to the engine's Combine routine. OnLoadProject restores the value ranges
 * after a project is read.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Fenvarex.BM.Texgen.Engine;

namespace Fenvarex.BM.Texgen.Combiner
{
    /// <summary>
    /// 画像合成を行います。
    /// </summary>
    [Serializable]
    public class Combine : CombinerBase
    {
        /// <summary>
        /// The blend mode is passed straight to the engine and is Add until changed.
        /// </summary>
        CombineType Type_ = CombineType.Add;
        /// <summary>
        /// Offsets are percentages of the output size from -100 to 100. The range appears here, in
        /// the DoubleTypeClamp attributes and in OnLoadProject, so change all three together.
        /// </summary>
        DoubleType In1X_ = new DoubleType(0, -100, 100);
        DoubleType In1Y_ = new DoubleType(0, -100, 100);
        DoubleType In2X_ = new DoubleType(0, -100, 100);
        DoubleType In2Y_ = new DoubleType(0, -100, 100);
        /// <summary>
        /// Alpha percentages run from 0 to 100, and Execute turns 100 into the full channel value
        /// 255.
        /// </summary>
        DoubleType In1Alpha_ = new DoubleType(100, 0, 100);
        DoubleType In2Alpha_ = new DoubleType(100, 0, 100);

        public Combine()
        {
        }

        [Browsable(false)]
        public static string Name
        {
            get { return Texgen.Resources.String.Conbine; }
        }

        [Browsable(false)]
        override public string HeaderCaption
        {
            get { return Name; }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Type")]
        public CombineType Type
        {
            set { Type_ = value; SetDirty(); }
            get { return Type_; }
        }

        [CategoryDisplayName("Input1")]
        [PropertyDisplayName("X")]
        [DoubleTypeClamp(-100, 100)]
        public DoubleType In1X
        {
            set { In1X_ = value; SetDirty(); }
            get { return In1X_; }
        }

        [CategoryDisplayName("Input1")]
        [PropertyDisplayName("Y")]
        [DoubleTypeClamp(-100, 100)]
        public DoubleType In1Y
        {
            set { In1Y_ = value; SetDirty(); }
            get { return In1Y_; }
        }

        [CategoryDisplayName("Input2")]
        [PropertyDisplayName("X")]
        [DoubleTypeClamp(-100, 100)]
        public DoubleType In2X
        {
            set { In2X_ = value; SetDirty(); }
            get { return In2X_; }
        }

        [CategoryDisplayName("Input2")]
        [PropertyDisplayName("Y")]
        [DoubleTypeClamp(-100, 100)]
        public DoubleType In2Y
        {
            set { In2Y_ = value; SetDirty(); }
            get { return In2Y_; }
        }

        [CategoryDisplayName("Input1")]
        [PropertyDisplayName("Alpha")]
        [DoubleTypeClamp(0, 100)]
        public DoubleType In1Alpha
        {
            set { In1Alpha_ = value; SetDirty(); }
            get { return In1Alpha_; }
        }

        [CategoryDisplayName("Input2")]
        [PropertyDisplayName("Alpha")]
        [DoubleTypeClamp(0, 100)]
        public DoubleType In2Alpha
        {
            set { In2Alpha_ = value; SetDirty(); }
            get { return In2Alpha_; }
        }

        override public void Execute(Image dst, Image src0, Image src1)
        {
            // Offsets become pixels of the output size and are then truncated by the int casts
            // below: In1X of 50 on a 256-wide output gives 128, and -25 gives -64.
            double in1x = ImageWidthPercentToImageWidth(In1X_.Value, dst);
            double in1y = ImageHeightPercentToImageHeight(In1Y_.Value, dst);
            double in2x = ImageWidthPercentToImageWidth(In2X_.Value, dst);
            double in2y = ImageHeightPercentToImageHeight(In2Y_.Value, dst);

            // Alpha goes through ColorChannelPercentToColorChannel, so 100 passes 255 and 50
            // passes 127 after truncation.
            Engine.Combiner.Combine(dst.Instance,
                                    src0.Instance, src1.Instance,
                                    Type_,
                                    (int)in1x, (int)in1y, (int)in2x, (int)in2y,
                                    ColorChannelPercentToColorChannel(In1Alpha_.Value), ColorChannelPercentToColorChannel(In2Alpha_.Value));
        }

        /// <summary>
        /// Re-applies each DoubleType range after a project load, using the same limits as the
        /// field initialisers and DoubleTypeClamp attributes.
        /// </summary>
        public override void OnLoadProject()
        {
            In1X_.SetClamp(-100, 100);
            In1Y_.SetClamp(-100, 100);
            In2X_.SetClamp(-100, 100);
            In2Y_.SetClamp(-100, 100);
            In1Alpha_.SetClamp(0, 100);
            In2Alpha_.SetClamp(0, 100);
        }
    }
}
