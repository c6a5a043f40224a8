/*
 * Gives fixed float depth values for drawing schematic and timeline view elements. Most timeline
 * items share 0.5, and a few sit lower at 0.3, 0.39 or 0.4.
 */
namespace Fenvarex.Util
{
	public static partial class Const
	{
		public class Depth
		{
			public static float SchematicViewNode { get { return 0.1f; } }
			public static float SchematicViewNodeLinkLine { get { return 0; } }
			/// <summary>
			/// Link line variants step up from the base link depth of 0: High gives 0.01 and High2
			/// gives 0.02. Both stay below the node depth of 0.1.
			/// </summary>
			public static float SchematicViewNodeLinkLineHigh { get { return SchematicViewNodeLinkLine + 0.01f; } }
            public static float SchematicViewNodeLinkLineHigh2 { get { return SchematicViewNodeLinkLine + 0.02f; } }
			public static float SchematicViewSelectBox { get { return 0.5f; } }

			public static float TimelineViewSelectBox { get { return 0.5f; } }

			public static float TimelineViewBar { get { return 0.5f; } }
            /// <summary>
            /// The bar frame sits at 0.39, just under the bar's 0.5.
            /// </summary>
            public static float TimelineViewBarFrame { get { return 0.39f; } }
			
			public static float TimelineViewRulermeasure { get { return 0.5f; } }
			public static float TimelineViewRulermeasureNumber { get { return 0.5f; } }
			public static float TimelineViewRulerScale { get { return 0.4f; } }
			public static float TimelineViewRulerScaleUnderLine { get { return 0.5f; } }
			public static float TimelineViewRulerFill { get { return 0.5f; } }

			public static float TimelineViewParam { get { return 0.5f; } }
			public static float TimelineViewParamKeyFrame { get { return 0.5f; } }
			public static float TimelineViewParamScale { get { return 0.5f; } }
			public static float TimelineViewBreakline { get { return 0.5f; } }
			public static float TimelineViewTagString { get { return 0.5f; } }
			public static float TimelineViewValueString { get { return 0.5f; } }
			/// <summary>
			/// Tag and value boxes use 0.3, below the 0.5 used for their strings.
			/// </summary>
			public static float TimelineViewTag { get { return 0.3f; } }
			public static float TimelineViewValue { get { return 0.3f; } }
			public static float TimelineViewLifeLine { get { return 0.4f; } }
			public static float TimelineViewLifeSpace { get { return 0.5f; } }
			public static float TimelineViewParamKeyFrameHandle { get { return 0.5f; } }
		};
	}
}
