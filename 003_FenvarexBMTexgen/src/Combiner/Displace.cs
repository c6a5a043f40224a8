/*
 * Runs the engine's Displace routine over two input images into the output, as a two-input node.
 * Its settings are amplitude, fill colour, clipping mode and antialiasing. Each setter marks the
 * node dirty, so the next CombinerBase.Execute pass re-runs it. Execute maps the amplitude
 * percentage to a 0–255 step before the call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Fenvarex.BM.Texgen.Engine;

namespace Fenvarex.BM.Texgen.Combiner
{
    /// <summary>
    /// 画像の置換処理です。
    /// </summary>
    [Serializable]
    public class Displace : CombinerBase
    {
        /// <summary>
        /// Amplitude is a 0–100 percentage that Execute turns into a 0–255 step, so the default 10
        /// becomes 25.
        /// </summary>
        DoubleType Amp_ = new DoubleType(10, 0, 100);
        ColorType Color_ = new ColorType(System.Drawing.Color.White);
        /// <summary>
        /// The clipping mode and Color_ go to the engine together, and the mode starts as Color.
        /// </summary>
        FilterClipType ClipType_ = FilterClipType.Color;
        bool Antialiasing_ = true;

        public Displace()
        {
        }

        [Browsable(false)]
        public static string Name
        {
            get { return Texgen.Resources.String.Displace; }
        }

        [Browsable(false)]
        override public string HeaderCaption
        {
            get { return Name; }
        }

        [CategoryDisplayName("BasicNormal")]
        [PropertyDisplayName("Amp")]
        [DoubleTypeClamp(0, 100)]
        public DoubleType Amp
        {
            set { Amp_ = value; SetDirty(); }
            get { return Amp_; }
        }

        [CategoryDisplayName("Color")]
        [PropertyDisplayName("Color")]
        public ColorType Color
        {
            set { Color_ = value; SetDirty(); }
            get { return Color_; }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Clipping")]
        public FilterClipType ClipType
        {
            set { ClipType_ = value; SetDirty(); }
            get { return ClipType_; }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("AntiAliasing")]
        public bool Antialiasing
        {
            set { Antialiasing_ = value; SetDirty(); }
            get { return Antialiasing_; }
        }

        override public void Execute(Image dst, Image src0, Image src1)
        {
            // Amp_ is truncated twice, first to a byte and then to int; 50 percent gives 127.
            Fenvarex.BM.Texgen.Engine.Combiner.Displace(dst.Instance, src0.Instance, src1.Instance,
				(int)ColorChannelPercentToColorChannel(Amp_.Value), Antialiasing_, ClipType_, Color_.Value);
        }

        /// <summary>
        /// Amp_ is the only field with a range, so it is the only value re-clamped after loading.
        /// </summary>
        public override void OnLoadProject()
        {
            Amp_.SetClamp(0, 100);
        }
    }
}
