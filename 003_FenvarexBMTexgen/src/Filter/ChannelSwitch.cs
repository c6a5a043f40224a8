/*
 * Builds each output channel R, G, B and A from a ChannelSwitchType choice and a paired value,
 * through the engine's ChannelSwitch routine, as a one-input filter node. The four type/value
 * pairs are independent settings, and each setter marks the node dirty. Execute passes them
 * unchanged in R, G, B, A order, and OnLoadProject restores the -500 to 500 range on the values.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using Fenvarex.BM.Texgen.Engine;

namespace Fenvarex.BM.Texgen.Filter
{
    [Serializable]
    public class ChannelSwitch : FilterBase
	{
		/// <summary>
		/// Default mapping fills G, B and A from R, G and B, while R takes Immediate.
		/// </summary>
		ChannelSwitchType TypeR_ = ChannelSwitchType.Immediate;
		ChannelSwitchType TypeG_ = ChannelSwitchType.R;
		ChannelSwitchType TypeB_ = ChannelSwitchType.G;
		ChannelSwitchType TypeA_ = ChannelSwitchType.B;
		/// <summary>
		/// Values run from -500 to 500 with default 0 and are handed to the engine as is, without
		/// percentage conversion.
		/// </summary>
		DoubleType ValueR_ = new DoubleType(0, -500, 500);
		DoubleType ValueG_ = new DoubleType(0, -500, 500);
		DoubleType ValueB_ = new DoubleType(0, -500, 500);
		DoubleType ValueA_ = new DoubleType(0, -500, 500);

		public ChannelSwitch()
        {
		}

		[Browsable(false)]
		public static string Name
		{
			get { return Texgen.Resources.String.ChannelSwitch; }
		}

        [Browsable(false)]
        override public string HeaderCaption
        {
            get { return Name; }
        }

        [CategoryDisplayName("R")]
        [PropertyDisplayName("Type")]
        public ChannelSwitchType TypeR
        {
            set { TypeR_ = value; SetDirty(); }
            get { return TypeR_; }
        }

        [CategoryDisplayName("R")]
        [DoubleTypeClamp(-500, 500)]
        [PropertyDisplayName("Value")]
        public DoubleType ValueR
        {
            set { ValueR_ = value; SetDirty(); }
            get { return ValueR_; }
        }

        [CategoryDisplayName("G")]
        [PropertyDisplayName("Type")]
        public ChannelSwitchType TypeG
        {
            set { TypeG_ = value; SetDirty(); }
            get { return TypeG_; }
        }

        [CategoryDisplayName("G")]
        [DoubleTypeClamp(-500, 500)]
        [PropertyDisplayName("Value")]
        public DoubleType ValueG
        {
            set { ValueG_ = value; SetDirty(); }
            get { return ValueG_; }
        }

        [CategoryDisplayName("B")]
        [PropertyDisplayName("Type")]
        public ChannelSwitchType TypeB
        {
            set { TypeB_ = value; SetDirty(); }
            get { return TypeB_; }
        }

        [CategoryDisplayName("B")]
        [DoubleTypeClamp(-500, 500)]
        [PropertyDisplayName("Value")]
        public DoubleType ValueB
        {
            set { ValueB_ = value; SetDirty(); }
            get { return ValueB_; }
        }

        [CategoryDisplayName("A")]
        [PropertyDisplayName("Type")]
        public ChannelSwitchType TypeA
        {
            set { TypeA_ = value; SetDirty(); }
            get { return TypeA_; }
        }

        [CategoryDisplayName("A")]
        [DoubleTypeClamp(-500, 500)]
        [PropertyDisplayName("Value")]
        public DoubleType ValueA
        {
            set { ValueA_ = value; SetDirty(); }
            get { return ValueA_; }
        }

        override public void Execute(Image dst, Image src)
        {
            // The engine takes the pairs in R, G, B, A order, so swapping arguments moves settings
            // onto the wrong channel.
            Fenvarex.BM.Texgen.Engine.Filter.ChannelSwitch(dst.Instance, src.Instance,
                                                           TypeR_, ValueR_.Value,
                                                           TypeG_, ValueG_.Value,
                                                           TypeB_, ValueB_.Value,
                                                           TypeA_, ValueA_.Value);
        }

        /// <summary>
        /// Keep these limits in step with the DoubleTypeClamp attributes and the field
        /// initialisers.
        /// </summary>
        public override void OnLoadProject()
        {
            ValueR_.SetClamp(-500, 500);
            ValueG_.SetClamp(-500, 500);
            ValueB_.SetClamp(-500, 500);
            ValueA_.SetClamp(-500, 500);
        }
    }
}
