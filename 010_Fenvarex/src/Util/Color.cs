/*
 * Holds the fixed RGBA palette for the schematic and timeline views as static ColorRGBA instances
 * behind read-only getters. Components are floats from 0 to 1, and every entry here has alpha 1.
 * Several getters return the same shared instance: the black, white and green base colors back
 * more than one name, and TimelineViewMeasureline returns the breakline color.
 */
using System.Drawing;

namespace Fenvarex.Util
{
	public static partial class Const
	{
		public class Color
		{
			/// <summary>
			/// Base colors shared by the named getters below. For example, black_ backs
			/// NodeOutsideUnselectEdge, TimelineLifeBarEdge, TimelineViewBaseCurve and
			/// TimelineViewLifeline.
			/// </summary>
			private static ColorRGBA black_ = new ColorRGBA(0.0f, 0.0f, 0.0f, 1.0f);
			private static ColorRGBA white_ = new ColorRGBA(1.0f, 1.0f, 1.0f, 1.0f);
			private static ColorRGBA red_ = new ColorRGBA(1.0f, 0.0f, 0.0f, 1.0f);
			private static ColorRGBA green_ = new ColorRGBA(0.0f, 1.0f, 0.0f, 1.0f);
			private static ColorRGBA blue_ = new ColorRGBA(0.0f, 0.0f, 1.0f, 1.0f);

			/// <summary>
			/// Mid grey, 0.5 on each channel.
			/// </summary>
			private static ColorRGBA NodeInsideEdge_ = new ColorRGBA(0.5f, 0.5f, 0.5f, 1.0f);
			public static ColorRGBA NodeInsideEdge
			{
				get
				{
					return NodeInsideEdge_;
				}
			}
			/// <summary>
			/// The select and unselect outer edges return the shared white and black instances.
			/// </summary>
			public static ColorRGBA NodeOutsideSelectEdge
			{
				get
				{
					return white_;
				}
			}
			public static ColorRGBA NodeOutsideUnselectEdge
			{
				get
				{
					return black_;
				}
			}
			/// <summary>
			/// Dark grey at 0.2 per channel. It has the same values as TimelineViewBackground_ but
			/// is a separate instance.
			/// </summary>
			private static ColorRGBA SchematicViewBackground_ = new ColorRGBA(0.2f, 0.2f, 0.2f, 1.0f);
			public static ColorRGBA SchematicViewBackground
			{
				get
				{
					return SchematicViewBackground_;
				}
			}
			/// <summary>
			/// Returns the shared pure green instance.
			/// </summary>
			public static ColorRGBA NodeNotExpand
			{
				get
				{
					return green_;
				}
			}

			/// <summary>
			/// Life bar fills: light grey at 0.65 for the project, dark green for the parent, blue
			/// for the child, and dark grey at 0.3 for a parameter.
			/// </summary>
			private static ColorRGBA TimelineLifeBarFill_Project_ = new ColorRGBA(0.65f, 0.65f, 0.65f, 1.0f);
			public static ColorRGBA TimelineLifeBarFill_Project
			{
				get
				{
					return TimelineLifeBarFill_Project_;
				}
			}

			private static ColorRGBA TimelineLifeBarFill_Parent_ = new ColorRGBA(0.05f, 0.4f, 0.05f, 1.0f);
			public static ColorRGBA TimelineLifeBarFill_Parent
			{
				get
				{
					return TimelineLifeBarFill_Parent_;
				}
			}
			private static ColorRGBA TimelineLifeBarFill_Child_ = new ColorRGBA(0.1f, 0.3f, 0.8f, 1.0f);
			public static ColorRGBA TimelineLifeBarFill_Child
			{
				get
				{
					return TimelineLifeBarFill_Child_;
				}
			}
			private static ColorRGBA TimelineLifeBarFill_Param_ = new ColorRGBA(0.3f, 0.3f, 0.3f, 1.0f);
			public static ColorRGBA TimelineLifeBarFill_Param
			{
				get
				{
					return TimelineLifeBarFill_Param_;
				}
			}
			private static ColorRGBA TimelineLifeBarFill_Image2d_ = new ColorRGBA(0.2f, 0.0f, 0.0f, 1.0f);
			public static ColorRGBA TimelineLifeBarFill_Image2d
			{
				get
				{
					return TimelineLifeBarFill_Child_;
				}
			}
			private static ColorRGBA TimelineLifeBarFill_Reference_ = new ColorRGBA(0.2f, 0.0f, 0.4f, 1.0f);
			public static ColorRGBA TimelineLifeBarFill_Reference
			{
				get
				{
					return TimelineLifeBarFill_Child_;
				}
			}

			public static ColorRGBA TimelineLifeBarEdge
			{
				get
				{
					return black_;
				}
			}

			/// <summary>
			/// Ruler colors: a grey line at 0.25, a red fill A, and a dark grey fill B at 0.23.
			/// </summary>
			private static ColorRGBA TimelineRulerLine_ = new ColorRGBA(0.25f, 0.25f, 0.25f, 1.0f);
			public static ColorRGBA TimelineRulerLine
			{
				get
				{
					return TimelineRulerLine_;
				}
			}
			private static ColorRGBA TimelineRulerFillA_ = new ColorRGBA(0.8f, 0.2f, 0.2f, 1.0f);
			public static ColorRGBA TimelineRulerFillA
			{
				get
				{
					return TimelineRulerFillA_;
				}
			}
            private static ColorRGBA TimelineRulerFillB_ = new ColorRGBA(0.23f, 0.23f, 0.23f, 1.0f);
			public static ColorRGBA TimelineRulerFillB
			{
				get
				{
					return TimelineRulerFillB_;
				}
			}

			/// <summary>
			/// Breakline grey at 0.21; TimelineViewMeasureline returns this same instance.
			/// </summary>
			private static ColorRGBA TimelineViewBreakline_ = new ColorRGBA(0.21f, 0.21f, 0.21f, 1.0f);

			public static ColorRGBA TimelineViewBreakline
			{
				get
				{
					return TimelineViewBreakline_;
				}
			}

			public static ColorRGBA TimelineViewMeasureline
			{
				get
				{
					return TimelineViewBreakline_;
				}
			}
			/// <summary>
			/// Uses the same 0.21 grey as the breakline but lives in its own field, so it is a
			/// separate instance.
			/// </summary>
			private static ColorRGBA TimelineViewColumnBreakline_ = new ColorRGBA(0.21f, 0.21f, 0.21f, 1.0f);

			public static ColorRGBA TimelineViewColumnBreakline
			{
				get
				{
					return TimelineViewColumnBreakline_;
				}
			}

			private static ColorRGBA TimelineViewLifeSpace_ = new ColorRGBA(0.25f, 0.25f, 0.25f, 1.0f);

			public static ColorRGBA TimelineViewLifeSpace
			{
				get
				{
					return TimelineViewLifeSpace_;
				}
			}

			public static ColorRGBA TimelineViewBaseCurve
			{
				get
				{
					return black_;
				}
			}

			/// <summary>
			/// Dark background at 0.2 per channel; a bright variant at 0.7 follows below.
			/// </summary>
			private static ColorRGBA TimelineViewBackground_ = new ColorRGBA(0.2f, 0.2f, 0.2f, 1.0f);

			public static ColorRGBA TimelineViewBackground
			{
				get
				{
					return TimelineViewBackground_;
				}
			}

			private static ColorRGBA TimelineViewBackgroundBright_ = new ColorRGBA(0.7f, 0.7f, 0.7f, 1.0f);

			public static ColorRGBA TimelineViewBackgroundBright
			{
				get
				{
					return TimelineViewBackgroundBright_;
				}
			}

			/// <summary>
			/// Pale yellow: full red and green with blue at 0.7.
			/// </summary>
			private static ColorRGBA TimelineViewKeyframeFocus_ = new ColorRGBA(1.0f, 1.0f, 0.7f, 1.0f);

			public static ColorRGBA TimelineViewKeyframeFocus
			{
				get
				{
					return TimelineViewKeyframeFocus_;
				}
			}

			public static ColorRGBA TimelineViewLifeline
			{
				get
				{
					return black_;
				}
			}

			/// <summary>
			/// Orange for keyframe handles; the break 0 and break 1 handles below use red and green
			/// variants.
			/// </summary>
			private static ColorRGBA TimelineViewKeyframeHandle_ = new ColorRGBA(0.95f, 0.45f, 0.1f, 1.0f);

			public static ColorRGBA TimelineViewKeyframeHandle
			{
				get
				{
					return TimelineViewKeyframeHandle_;
				}
			}
			private static ColorRGBA TimelineViewKeyframeBreak0Handle_ = new ColorRGBA(0.9f, 0.1f, 0.1f, 1.0f);

			public static ColorRGBA TimelineViewKeyframeBreak0Handle
			{
				get
				{
					return TimelineViewKeyframeBreak0Handle_;
				}
			}

			private static ColorRGBA TimelineViewKeyframeBreak1Handle_ = new ColorRGBA(0.1f, 0.9f, 0.1f, 1.0f);

			public static ColorRGBA TimelineViewKeyframeBreak1Handle
			{
				get
				{
					return TimelineViewKeyframeBreak1Handle_;
				}
			}

		};

	}
}
