/*
 * Fixed integer and float sizes for timeline view elements; some are derived from others.
 */
using System.Drawing;

namespace Fenvarex.Util
{
	public static partial class Const
	{
		public class Size
		{
			public static int TimelineViewFrameBoxWidth { get { return 7; } }
			public static int TimelineViewFrameBoxHeight { get { return 16; } }
			public static int TimelineViewLifeBarHeight { get { return 12; } }
            /// <summary>
            /// 16 - 12 = 4.
            /// </summary>
            public static int TimelineViewBaseFrameHeightInterval { get { return (TimelineViewFrameBoxHeight - TimelineViewLifeBarHeight); } }

			/// <summary>
			/// Uses integer division: 1 + (4 + 16) / 2 = 11.
			/// </summary>
			public static int TimelineViewKeyframeMarkY { get { return 1 + (TimelineViewBaseFrameHeightInterval + TimelineViewFrameBoxHeight) / 2; } }
			public static int TimelineViewKeyframeMarkWidth { get { return 5; } }
			public static float TimelineViewKeyframeHandleLength { get { return 38.0f; } }
			public static float TimelineView_ViewResizeGripHeight { get { return 8; } }
		};
	}
}
