/*
 * Scales the red, green and blue channels of one input by per-channel percentages through the
 * engine's Channel routine. It is a filter node whose setters mark it dirty, so the next
 * FilterBase.Execute pass reapplies the scaling.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Fenvarex.BM.Texgen.Engine;

namespace Fenvarex.BM.Texgen.Filter
{
    /// <summary>
    /// 色をスケーリングします。
    /// </summary>
    [Serializable]
    public class Channel : FilterBase
    {
        /// <summary>
        /// Each channel is a percentage from 0 to 200 with default 100. The same limits appear in
        /// the attributes and in OnLoadProject.
        /// </summary>
        DoubleType R_ = new DoubleType(100, 0, 200);
        DoubleType G_ = new DoubleType(100, 0, 200);
        DoubleType B_ = new DoubleType(100, 0, 200);

        public Channel()
        {
        }

        [Browsable(false)]
        public static string Name
        {
            get { return Texgen.Resources.String.Channel; }
        }

        [Browsable(false)]
        override public string HeaderCaption
        {
            get { return Name; }
        }

        [CategoryDisplayName("Color")]
        [DoubleTypeClamp(0, 200)]
        [PropertyDisplayName("R")]
        public DoubleType R
        {
            set { R_ = value; SetDirty(); }
            get { return R_; }
        }

        [CategoryDisplayName("Color")]
        [DoubleTypeClamp(0, 200)]
        [PropertyDisplayName("G")]
        public DoubleType G
        {
            set { G_ = value; SetDirty(); }
            get { return G_; }
        }

        [CategoryDisplayName("Color")]
        [DoubleTypeClamp(0, 200)]
        [PropertyDisplayName("B")]
        public DoubleType B
        {
            set { B_ = value; SetDirty(); }
            get { return B_; }
        }

        override public void Execute(Image dst, Image src)
        {
            // The values go to the engine as raw percentages, without the 0–255 mapping other
            // nodes apply.
            Fenvarex.BM.Texgen.Engine.Filter.Channel(dst.Instance, src.Instance, R_.Value, G_.Value, B_.Value);
        }

        /// <summary>
        /// Restores the 0–200 range on all three channels after a project load.
        /// </summary>
        public override void OnLoadProject()
        {
            R_.SetClamp(0, 200);
            G_.SetClamp(0, 200);
            B_.SetClamp(0, 200);
        }
    }
}
