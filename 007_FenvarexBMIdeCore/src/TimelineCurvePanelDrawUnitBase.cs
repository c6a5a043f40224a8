/*
 * Draws one curve panel of a timeline view: a background quad, a bottom line, a value ruler with
 * number labels, and one curve line and one tangent-handle line per channel. Subclasses fill these
 * objects through the abstract Create* hooks. DrawBack, Draw and DrawMeasure rebuild vertex data
 * when build_vertex is set and the repaint concerns this panel (or when the objects don't exist
 * yet), then draw the cached objects on every call. Values map to pixels through MinValue,
 * MaxValue and the panel height, leaving a 5% margin at the top and 5% at the bottom.
 */
using System;
using System.Collections.Generic;
using Fenvarex.BM.Plugin.RenderDevice;
using static Fenvarex.Util.Const;
using Const = Fenvarex.Util.Const;

namespace Fenvarex.BM.IdeCore {
	using Math = System.Math;

	public abstract class TimelineCurvePanelDrawUnitBase {
		protected const int			KeyFrameValueResolution	= 200;
		protected const float		DefaultHeight		= 8f;
		protected const float		PanelSpaceRateY		= 0.9f;

		/// <summary>
		/// MakeHandleSlopeOffset multiplies the slope by draw_h times this factor and
		/// MakeHandleSlope divides by it, so the two conversions undo each other.
		/// </summary>
		private const float SlopeCorrect		= 0.005f;

		protected List<DeviceObjectLine>		curve;
		protected List<DeviceObjectLine>		tangentHandles;

		private DeviceObjectQuad				panelBack			= null;
		private DeviceObjectLine				ruler				= null;
		private DeviceObjectLine				bottomRuledLine		= null;
		protected TimelineViewRenderer			Renderer			{ get; set; }

		public TimelineCurvePanelBase			Panel				{ get; set; }
		public float							RulerUnit			{ get; set; }
		public float							RulerMinValue		{ get; set; }
		/// <summary>
		/// Holds the line count the ruler object was last built for; when the count changes, a new
		/// ruler object is made and rebuilt.
		/// </summary>
		private int								RulerLineCount		{ get; set; }

		abstract public int	ElementCount				{ get; }

		public float		MinValue					{ get; set; }
		public float		MaxValue					{ get; set; }
		public float ValueRange {
			get { return MaxValue - MinValue; }
		}

		protected abstract void	CreatePanelBackDrawObject( DeviceObjectQuad back, float left, float width, float height );
		protected abstract void	CreateCurveDrawObject( int panel_height, DeviceObjectLine c, int channel );
		protected abstract void CreateTangentHandleDrawObject( int panel_height, DeviceObjectLine c, int channel );
		protected abstract void DrawCurve( int panel_height, DeviceObjectLine  curve, DeviceObjectLine handle, int channel );

		public abstract void	DrawFrameHandleArrow();
		public abstract void	ResetPanel();


		/// <summary>
		/// ElementCount is read during base construction, so a subclass must be able to answer it
		/// before its own constructor body runs. ResetPanel also runs before the curve and
		/// tangentHandles lists exist.
		/// </summary>
		public TimelineCurvePanelDrawUnitBase( TimelineViewRenderer renderer, TimelineCurvePanelBase panel ) {
			Renderer	= renderer;
			Panel		= panel;

			ResetPanel();

			curve			= new List<DeviceObjectLine>( ElementCount );
			tangentHandles	= new List<DeviceObjectLine>( ElementCount );
			for ( int i = 0; i < ElementCount; i++ ) {
				curve.Add( new DeviceObjectLine(true) );
				tangentHandles.Add( new DeviceObjectLine(false) );
			}
		}

		public virtual void Dispose() {
			if ( curve != null ) {
				curve.ForEach( ( line ) => { if(line != null) line.Dispose(); });
			}
			if ( tangentHandles != null ) {
				tangentHandles.ForEach( ( line ) => {if(line != null) line.Dispose(); } );
			}
			if ( panelBack != null ) {
				panelBack.Dispose();
			}
			if ( ruler != null ) {
				ruler.Dispose();
			}
			if ( bottomRuledLine != null ) {
				bottomRuledLine.Dispose();
			}
		}

		/// <summary>
		/// Returns false only when the detail is a TimelineRepaintDetail whose TargetCurve belongs
		/// to a panel with a different UberParam. Any other detail, including null, counts as
		/// needing a repaint.
		/// </summary>
		protected bool IsNecessaryRepaint( RepaintDetail repaint_detail ) {
			if ( repaint_detail != null && repaint_detail is TimelineRepaintDetail ) {
				var trd = (TimelineRepaintDetail)repaint_detail;
				if ( trd.TargetCurve != null && trd.TargetCurve.Panel.UberParam != Panel.UberParam ) {
					return false;
				}
			}
			return true;
		}

		public virtual void DrawBack( int panel_height, RepaintDetail repaint_detail, bool build_vertex ) {
			if ( bottomRuledLine == null
				|| panelBack == null
				|| (build_vertex && IsNecessaryRepaint( repaint_detail ))
			) {
				// Converts frames to pixels; for example, ActiveStartHierarchy 10 with
				// FrameWidthUnit 4 gives left 40.
				Func<int,float> ffw = (x) => { return x * Panel.Parent.FrameWidthUnit; };
				float left	= ffw( Panel.Parent.ActiveStartHierarchy );
				float width	= ffw( Panel.Parent.Life );

				if ( panelBack != null )
					panelBack.Dispose();
				if ( Panel.IsColor() )
					panelBack = new DeviceObjectQuad( true );
				else
					panelBack = new DeviceObjectQuad();
				CreatePanelBackDrawObject( panelBack, left, width, panel_height );

				if ( bottomRuledLine != null )
					bottomRuledLine.Dispose();
				bottomRuledLine = new DeviceObjectLine();

				var ruledLineColor	= Const.Color.TimelineViewBreakline.BGRA32;
				var ruledLinePoint	= new LinePoint[2];
				ruledLinePoint[0].Set(
					left,
					panel_height,
					Depth.TimelineViewBreakline,
					ruledLineColor
				);
				// The right end is fixed at x 10000, so the line runs past the panel's active
				// range.
				ruledLinePoint[1].Set(
					10000f,
					panel_height,
					Depth.TimelineViewBreakline,
					ruledLineColor
				);
				bottomRuledLine.Create( ruledLinePoint, 0 );
			}
			panelBack.Draw();
			bottomRuledLine.Draw();
		}

		public void Draw( int panel_height, RepaintDetail repaint_detail, bool build_vertex ) {
			// バーテックスの構築が必要なときのみ、値の更新を行う
			if ( build_vertex && IsNecessaryRepaint( repaint_detail ) && Panel.IsNeedDrawCurve )
			{
				for( int chIdx=0; chIdx < ElementCount; chIdx++ ) {
					// Channels are stored in reverse order: with 3 elements, list index 0 holds
					// channel 2.
					int channel = ElementCount-1 - chIdx;
					CreateCurveDrawObject( panel_height, curve[chIdx], channel );
					CreateTangentHandleDrawObject( panel_height, tangentHandles[chIdx], channel );
				}
			}

			for( int chIdx=0; chIdx < ElementCount; chIdx++ ) {
				int channel = ElementCount-1 - chIdx;
				// Hidden channels keep their built vertices but are skipped when drawing.
				if ( Renderer.VisibleChannel( channel ) ) {
					DrawCurve(
						panel_height,
						curve				!= null ? curve[chIdx] : null,
						tangentHandles		!= null ? tangentHandles[chIdx] : null,
						channel
					);
				}
			}
		}

		public void DrawMeasure( float tag_value_width, bool build_vertex ) {
			// Calculate a value.
			var scaleRange	= MaxValue - MinValue;
			// Starts at 10^6 and divides by ten until the unit no longer exceeds the range. For
			// range 37 this stops at 10 with digit 1; because 37 ≤ 50, the unit then becomes 5.
			int digit		= 6;
			var unitValue	= (float)Math.Pow( 10.0f, digit );
			while ( scaleRange < unitValue ) {
				unitValue *= 0.1f;
				digit--;
			}
			if ( scaleRange <= unitValue *2 ) {
				unitValue *= 0.2f;
			}
			else if ( scaleRange <= unitValue *5 ) {
				unitValue *= 0.5f;
			}
			if ( Panel.FrameHeight < 80 ) {
				unitValue *= 2;
			}
			// The number of extra halvings is 0.9·FrameHeight/240, truncated; FrameHeight 300
			// gives one halving, so the unit goes from 5 to 2.5.
			int divScale = (int)(PanelSpaceRateY * Panel.FrameHeight / (DefaultHeight *30));
			for ( int i = 0; i < divScale; i++ ) {
				unitValue *= 0.5f;
			}

			RulerUnit = unitValue;

			Func<float, float>	tagFunc = null;
			// When digit is positive, values are truncated to multiples of 10^(digit-1), so digit
			// 1 keeps whole numbers. Otherwise they are rounded to 1 - digit decimals, and the
			// clamp at -3 limits this to 4 decimals.
			if ( 0 < digit ) {
				tagFunc = (value) => {
					int		unitReduceValue = (int)Math.Pow(10, digit - 1);
					return ( (int)value / unitReduceValue ) * unitReduceValue;
				};
			}
			else {
				digit = Math.Max( digit, -3 );
				tagFunc = (value) => { return (float)Math.Round( value, -digit +1 ); };
			}

			float valueLow		= tagFunc.Invoke( MinValue ); // ファンクション名はローカルに持ち込まないほうが...

			// Moves the lowest tag up to the next multiple of the unit: MinValue 12.3 becomes 12,
			// the remainder with unit 5 is 2, so the first tag is 15.
			float surplus		= valueLow % unitValue;
			surplus				= tagFunc.Invoke( surplus );
			if ( surplus != 0f )
				valueLow		+= unitValue - Math.Abs(surplus);
			RulerMinValue = valueLow;

			bool rebuild = false;
			// With tags starting at 15, unit 5 and MaxValue 49.3, 34.3/5 rounds to 7, and 15+35=50
			// exceeds 49.3, so 7 lines result (15 through 45).
			int rulerline_count = (int)Math.Round( (MaxValue - RulerMinValue) / RulerUnit, MidpointRounding.ToEven );
			if ( MaxValue >= RulerUnit * rulerline_count + RulerMinValue ) {
				rulerline_count++;
			}
			if ( RulerLineCount != rulerline_count ) {
				if ( ruler != null ) {
					ruler.Dispose();
				}
				RulerLineCount = rulerline_count;
				if ( ruler != null ) {
					ruler.Dispose();
				}
				ruler = new DeviceObjectLine();
				rebuild = true;
			}

			float tagPosX = RateToPositionX(0);
			float posRight = RateToPositionX(1);
			// Labels start at tag_value_width only if it lies right of the range start and at
			// least 30 px left of the range end.
			if ( tagPosX < tag_value_width && tag_value_width < posRight - 30 ) {
				tagPosX = tag_value_width;
			}

			if ( rebuild || build_vertex ) {
				var	ruledLineColor	= Const.Color.TimelineViewMeasureline.BGRA32;
				var	ruledLinePoint	= new LinePoint[RulerLineCount *2];
				for( int i = 0; i < RulerLineCount; i++ ) {
					var	tag = RulerMinValue + RulerUnit * i;
					// Uses MaxValue - tag, so larger values are placed nearer the top; lines are
					// shifted down by a full frame box height, labels by half of one.
					float posY = ValueToPositionY( MaxValue - tag ) + Const.Size.TimelineViewFrameBoxHeight;

					ruledLinePoint[i*2  ].Set(
						tagPosX,
						posY,
						Depth.TimelineViewRulermeasure,
						ruledLineColor
					);
					ruledLinePoint[i*2+1].Set(
						posRight,
						posY,
						Depth.TimelineViewRulermeasure,
						ruledLineColor
					);
				}
				ruler.Create( ruledLinePoint, 0 );
			}
			ruler.Draw();

			// 値と文字列を表示
			for ( int i = 0; i < RulerLineCount; i++ ) {
				var tag	= RulerMinValue + RulerUnit * i;
				float posY = ValueToPositionY( MaxValue - tag ) + Const.Size.TimelineViewFrameBoxHeight *0.5f;
				float value = tagFunc.Invoke( tag );
				Renderer.DrawFloat( tagPosX, posY, Depth.TimelineViewRulermeasureNumber, value );
			}
		}

		/// <summary>
		/// Returns the unit direction (cos, -sin) of the scaled slope's angle. The y component is
		/// negated, matching the negated height in MakeHandleSlope.
		/// </summary>
		public static Fenvarex.Math.Vector3 MakeHandleSlopeOffset( float slope, float draw_h ) {
			slope *= draw_h * SlopeCorrect;
			var offset= new Fenvarex.Math.Vector3();
			double slopeAngle = Math.Atan( slope );
			offset.x_		= (float)Math.Cos( slopeAngle );
			offset.y_		= (float)-Math.Sin( slopeAngle );
			return offset;
		}

		/// <summary>
		/// Recovers the slope from a mouse position. Value (0,0), mouse (10,-10) and draw_h 100
		/// give height 10, tangent 1, and slope 1/100/0.005 = 2, which MakeHandleSlopeOffset turns
		/// back into a 45° direction.
		/// </summary>
		public static float MakeHandleSlope( float value_x, float value_y, float mouse_x, float mouse_y, float draw_h ) {
			float width		= mouse_x - value_x;
			float height	= -(mouse_y - value_y);
			double theta	= Math.Atan2( height, width );
			double tanTheta = Math.Tan( theta );
			return (float)( tanTheta / draw_h / SlopeCorrect );
		}

		public float ValueToPositionY( float value ) {
			float offy				= Panel.ParamPanelHeight * ( 1 - PanelSpaceRateY ) * 0.5f;
			// A ParamPanelHeight of 200 and a range of 10 give 18 px per value unit with a 10 px
			// top offset.
			float scaleValueAxToPos	= Panel.ParamPanelHeight / ValueRange * PanelSpaceRateY;
			return value * scaleValueAxToPos + offy;
		}

		public float RateToPositionX( float rate ) {
			float width				= Panel.Parent.Life * Panel.Parent.FrameWidthUnit;
			float left				= Panel.Parent.ActiveStartHierarchy * Panel.Parent.FrameWidthUnit;
			// Rate 0 falls half a frame box inside the left edge and rate 1 half a box inside the
			// right edge, so keys sit at box centers.
			return left + rate * (width - Const.Size.TimelineViewFrameBoxWidth) + Const.Size.TimelineViewFrameBoxWidth /2;
		}

		public float YCoordToValue( float y, float panelHeight ) {
			// Scales only the length, without the offset or MinValue, so it converts distances. A
			// NaN result, such as 0/0 when both the range and the height are zero, is returned as
			// 0.
			float ret				= y * ( 1/PanelSpaceRateY ) * ValueRange / panelHeight;
			if ( !Single.IsNaN( ret ) ) {
				return ret;
			}
			return 0;
		}
	}
}
