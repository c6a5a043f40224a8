/*
 * Abstract contract for keyframe curves: keyframe count, timeline panel state, clearing, traversal
 * of each keyframe through a delegate, and sequential id numbering.
 */
using Fenvarex.Math;
using Fenvarex.Util;
using System.Xml.Serialization;

namespace Fenvarex.BM.IDEParam
{
    public abstract class CurveBase
    {
        /// <summary>
        /// Excluded from XML serialization; the two timeline settings below carry no such
        /// attribute.
        /// </summary>
        [XmlIgnore]
        public abstract int KeyframeCount
        {
            get;
            set;
        }

        public abstract int TimelinePanelHeight
        {
            get;
            set;
        }
        public abstract bool TimelineIsExpanded
        {
            get;
            set;
        }

        public abstract void Clear();
        public delegate bool TraverseKeyFrameDelegate(int index, KeyFrameBase keyframe);
        public abstract void TraverseKeyFrame(TraverseKeyFrameDelegate d);

        public abstract void FillKeyframeIdSequentialNumber();
    }

}
