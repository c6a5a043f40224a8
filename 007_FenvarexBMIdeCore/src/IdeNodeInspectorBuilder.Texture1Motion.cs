/*
 * Reacts to edits in the inspector fields for one texture layer's rotation, scale, color and
 * translation, writing each edit into the project through SolutionManager.Instance.SetValue under
 * a fixed string key. Each nested handler class holds one control in its field c and exposes
 * methods meant to be wired to that control's events. All of them first check
 * ApplicationManager.Instance.InRefreshInspectorContainer, the only state they share, and do
 * nothing while it is set. Value edits carry a final flag that is false mid-drag; a release or
 * popup commit then writes the start value without the flag, followed by the current value with
 * it. After writing, a handler clears the control's invalid mark and asks for a repaint, and a
 * motion-type selector also forces the timeline to rebuild. The scale motion-type handler also
 * re-runs a filter that enables only the scale fields the chosen type uses.
 */
namespace Fenvarex.BM.IdeCore
{
	using System;
	using System.Windows.Forms;

	using Fenvarex.Control;
	using Fenvarex.Math;
	using Fenvarex.BM.Enums;



	public partial class IdeNodeInspectorBuilder
	{

		/// <summary>
		/// Holds the three-part field for Texture1_Rotate_Speed_Range and the handlers it is wired
		/// to. Each part has a value-changed handler and a mouse-up handler.
		/// </summary>
		private sealed class Texture1RotateSpeedRangeHandler
		{
			/// <summary>
			/// The only state this handler has. Every method below reads X, Y, Z and their
			/// drag-start values from it, so it must be assigned before the control's events fire;
			/// a null here throws NullReferenceException on the first edit.
			/// </summary>
			public Fenvarex.Control.VectorEdit c;
			/// <summary>
			/// Takes no arguments, so c is filled in by whoever creates the handler, after
			/// construction.
			/// </summary>
			public Texture1RotateSpeedRangeHandler() { }
			/// <summary>
			/// Worked example: with no drag in progress, typing 2 into X while Y is 3 and Z is 4
			/// makes one call, SetValue(true, key, (2,3,4), true, false, false). The whole vector
			/// is sent every time, and the three booleans are what single out the edited part.
			/// </summary>
			public void OnValueXChanged(object param0, System.EventArgs param1)
			{
				// Skip while the inspector itself is filling its controls. Otherwise loading
				// values into the fields would write them straight back to the project.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The first argument is false while a drag is in progress and true otherwise.
					// Intermediate drag values reach the project, but only a settled value carries
					// the final flag. The three booleans after the vector mark X as the changed
					// part.
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Rotate_Speed_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					// Clear any invalid mark on X once the value has been written.
					c.ValueValidateX = ValueValidateType.Validate;
					// Every edit asks for a scene-view redraw so the effect preview follows the
					// field.
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Neither argument is read; everything the handler needs comes from c.
			/// </summary>
			public void OnValueXDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				// Runs when the mouse is released on the X field. It does nothing if X ended where
				// the drag began. ValueX is cast to float so the comparison matches
				// DragBeginValueX.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// On release, first write the drag-start X without the final flag and then the
					// current value with it, so one recorded step runs from the start value to the
					// end value. Swapping these two calls would record the start value as the
					// result.
					SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Speed_Range", new Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					// Example: X dragged from 1.5 to 4 with Y at 0 and Z at 2 gives
					// SetValue(false, key, (1.5,0,2), true, false, false), then this call with
					// (4,0,2) and the first argument true.
					SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Speed_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					// Set only after both writes have been issued.
					c.ValueValidateX = ValueValidateType.Validate;
					// Both writes are followed by a single redraw, not one per write.
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Runs on every Y change, including each step of a drag, and c.InDragging decides
			/// whether that step carries the final flag.
			/// </summary>
			public void OnValueYChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Y value-changed handler. It follows the same rules as the X one, with the
					// axis flags marking Y.
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Rotate_Speed_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Mouse-up handler for Y, with the same two guards and the same two-call order as
			/// OnValueXDragEnd.
			/// </summary>
			public void OnValueYDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				// Example: a drag that starts at Y = 0.25 and is released at 0.25 compares equal,
				// so no SetValue is issued, and the unflagged writes from OnValueYChanged are the
				// last ones this drag sent.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					// Only the Y part takes its drag-start value here, and X and Z keep their
					// current values. This way the step touches just the axis that was dragged.
					SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Speed_Range", new Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					// The second write keeps the same Y-only axis flags, so both calls name the
					// same part.
					SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Speed_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z counterpart of OnValueXChanged; only the last of the three booleans is true.
			/// </summary>
			public void OnValueZChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Z value-changed handler. It follows the same rules as the X one, with the
					// axis flags marking Z.
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Rotate_Speed_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueZDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				// Both sides are cast to float, so two values that round to the same float count
				// as unchanged and nothing is written.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					// Same two-step write as the X release, restoring Z from DragBeginValueZ
					// before the final write.
					SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Speed_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					// Example: Z dragged from -1 to 3 with X at 5 and Y at 6 sends (5,6,-1)
					// without the final flag, then (5,6,3) with it.
					SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Speed_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		/// <summary>
		/// Same pattern as Texture1RotateSpeedRangeHandler, for Texture1_Rotate_Acceleration_Initial.
		/// </summary>
		private sealed class Texture1RotateAccelerationInitialHandler
		{
			/// <summary>
			/// The vector control for Texture1_Rotate_Acceleration_Initial. All six methods below
			/// read from it, so it must be set before any of them runs.
			/// </summary>
			public Fenvarex.Control.VectorEdit c;
			public Texture1RotateAccelerationInitialHandler() { }
			/// <summary>
			/// Wired to the X value-changed event. Outside a refresh it writes on every change, so
			/// a drag produces one write per step.
			/// </summary>
			public void OnValueXChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// While c.InDragging is true the first argument is false. A flagged vector for
					// this key therefore comes only from an edit made outside a drag, or from the
					// release handler below.
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Rotate_Acceleration_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Mouse-up counterpart of OnValueXChanged for this key.
			/// </summary>
			public void OnValueXDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				// Both conditions must hold: no inspector refresh is running, and X ended
				// somewhere other than where the drag began.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Worked example: X dragged from 0 to 0.5 with Y at 1 and Z at 1. This call
					// sends (0,1,1) without the final flag, and the next sends (0.5,1,1) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Acceleration_Initial", new Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Acceleration_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y change for this key, with axis flags false, true, false.
			/// </summary>
			public void OnValueYChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Rotate_Acceleration_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueYDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				// Returns without writing when Y ended where it started, as the X release does.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					// Only Y is taken from the drag start. X and Z are read as they stand now in
					// both writes, so the two vectors differ in Y alone.
					SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Acceleration_Initial", new Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Acceleration_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z change for this key, with axis flags false, false, true.
			/// </summary>
			public void OnValueZChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Rotate_Acceleration_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueZDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				// Z release: the same guard on the refresh state and on a real change in Z.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					// Example: Z dragged from 10 to 7 with X and Y at 0 sends (0,0,10) first and
					// (0,0,7) second.
					SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Acceleration_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Acceleration_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		/// <summary>
		/// Same pattern as Texture1RotateSpeedRangeHandler, for Texture1_Rotate_Acceleration_Range.
		/// </summary>
		private sealed class Texture1RotateAccelerationRangeHandler
		{
			/// <summary>
			/// The vector control for Texture1_Rotate_Acceleration_Range, read by every method in
			/// this class.
			/// </summary>
			public Fenvarex.Control.VectorEdit c;
			public Texture1RotateAccelerationRangeHandler() { }
			/// <summary>
			/// A drag on X yields one unflagged write per step from this method, then two more
			/// writes from OnValueXDragEnd on release.
			/// </summary>
			public void OnValueXChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Rotate_Acceleration_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueXDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				// If ValueX and DragBeginValueX round to the same float, for example 2 and
				// 2.00000001, the guard fails and nothing is written.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Example: X dragged from -3 to 3 with Y at 2 and Z at 0 sends (-3,2,0)
					// without the flag, then (3,2,0) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Acceleration_Range", new Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Acceleration_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueYChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Y change for the acceleration range, with axis flags false, true, false.
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Rotate_Acceleration_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueYDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				// Y release guard: skipped during a refresh or when Y is unchanged after the float
				// cast.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					// Example: Y dragged from 4 to 1 with X at 0 and Z at 0 sends (0,4,0) and then
					// (0,1,0).
					SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Acceleration_Range", new Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Acceleration_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueZChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Z change for the acceleration range, with axis flags false, false, true.
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Rotate_Acceleration_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueZDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				// Z release guard, the same as for X and Y.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					// Example: Z dragged from 0 to -2 with X at 1 and Y at 1 sends (1,1,0) without
					// the flag, then (1,1,-2) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Rotate_Acceleration_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture1_Rotate_Acceleration_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		/// <summary>
		/// Holds the scale motion-type selector and a filter that enables or disables the dependent
		/// scale fields for the chosen type. type_filter must be assigned before any handler here
		/// runs, otherwise calling it throws.
		/// </summary>
		private sealed class Texture1ScaleMotionTypeHandler
		{
			/// <summary>
			/// The motion-type selector. Its type index, not its list position, is what gets stored
			/// and filtered on.
			/// </summary>
			public Fenvarex.Control.ComboBox c;
			/// <summary>
			/// Receives the panel that holds the scale fields. ApplyTypeFilter has the matching
			/// signature.
			/// </summary>
			public System.Action<Fenvarex.Control.RollupControlGridPanel> type_filter;
			/// <summary>
			/// Neither c nor type_filter is set here; both are left to the creator.
			/// </summary>
			public Texture1ScaleMotionTypeHandler() { }
			/// <summary>
			/// Maps the selected motion type to the set of editable scale fields. For example,
			/// Fixed leaves only Value_Initial and Value_Range editable. Curve leaves only
			/// Value_Curve editable.
			/// </summary>
			public void ApplyTypeFilter(Fenvarex.Control.RollupControlGridPanel panel)
			{
				// The cast accepts any integer. An index with no named MotionType member is not an
				// error and falls to the default branch.
				MotionType majorType = (MotionType)this.c.TypeConstIndexFromSelectedIndex();
				// Every branch sets all eight scale fields, so the result never depends on what a
				// previous type left enabled.
				switch (majorType)
				{
				// Constant enables 2 of the 8 fields: Value_Initial and Value_Range.
				case MotionType.Constant:
					panel.SetControlEnabled("Texture1_Scale_Value_Initial", true);
					panel.SetControlEnabled("Texture1_Scale_Value_Range", true);
					panel.SetControlEnabled("Texture1_Scale_Value_Curve", false);
					panel.SetControlEnabled("Texture1_Scale_Speed_Initial", false);
					panel.SetControlEnabled("Texture1_Scale_Speed_Range", false);
					panel.SetControlEnabled("Texture1_Scale_Speed_Curve", false);
					panel.SetControlEnabled("Texture1_Scale_Acceleration_Initial", false);
					panel.SetControlEnabled("Texture1_Scale_Acceleration_Range", false);
					break;
				// NewtonDynamics enables 6 of the 8, everything except the two curve fields.
				case MotionType.NewtonDynamics:
					panel.SetControlEnabled("Texture1_Scale_Value_Initial", true);
					panel.SetControlEnabled("Texture1_Scale_Value_Range", true);
					panel.SetControlEnabled("Texture1_Scale_Value_Curve", false);
					panel.SetControlEnabled("Texture1_Scale_Speed_Initial", true);
					panel.SetControlEnabled("Texture1_Scale_Speed_Range", true);
					panel.SetControlEnabled("Texture1_Scale_Speed_Curve", false);
					panel.SetControlEnabled("Texture1_Scale_Acceleration_Initial", true);
					panel.SetControlEnabled("Texture1_Scale_Acceleration_Range", true);
					break;
				// CurveValue enables 1 of the 8, Value_Curve alone.
				case MotionType.CurveValue:
					panel.SetControlEnabled("Texture1_Scale_Value_Initial", false);
					panel.SetControlEnabled("Texture1_Scale_Value_Range", false);
					panel.SetControlEnabled("Texture1_Scale_Value_Curve", true);
					panel.SetControlEnabled("Texture1_Scale_Speed_Initial", false);
					panel.SetControlEnabled("Texture1_Scale_Speed_Range", false);
					panel.SetControlEnabled("Texture1_Scale_Speed_Curve", false);
					panel.SetControlEnabled("Texture1_Scale_Acceleration_Initial", false);
					panel.SetControlEnabled("Texture1_Scale_Acceleration_Range", false);
					break;
				// CurveSpeed enables Speed_Range and Speed_Curve but not Speed_Initial.
				case MotionType.CurveSpeed:
					// CurveSpeed enables 4 of the 8: Value_Initial, Value_Range, Speed_Range and
					// Speed_Curve. The acceleration pair stays off.
					panel.SetControlEnabled("Texture1_Scale_Value_Initial", true);
					panel.SetControlEnabled("Texture1_Scale_Value_Range", true);
					panel.SetControlEnabled("Texture1_Scale_Value_Curve", false);
					panel.SetControlEnabled("Texture1_Scale_Speed_Initial", false);
					panel.SetControlEnabled("Texture1_Scale_Speed_Range", true);
					panel.SetControlEnabled("Texture1_Scale_Speed_Curve", true);
					panel.SetControlEnabled("Texture1_Scale_Acceleration_Initial", false);
					panel.SetControlEnabled("Texture1_Scale_Acceleration_Range", false);
					break;
				// Any type not listed enables every scale field, so a new MotionType value never
				// leaves fields locked.
				default:
					panel.SetControlEnabled("Texture1_Scale_Value_Initial", true);
					panel.SetControlEnabled("Texture1_Scale_Value_Range", true);
					panel.SetControlEnabled("Texture1_Scale_Value_Curve", true);
					panel.SetControlEnabled("Texture1_Scale_Speed_Initial", true);
					panel.SetControlEnabled("Texture1_Scale_Speed_Range", true);
					panel.SetControlEnabled("Texture1_Scale_Speed_Curve", true);
					panel.SetControlEnabled("Texture1_Scale_Acceleration_Initial", true);
					panel.SetControlEnabled("Texture1_Scale_Acceleration_Range", true);
					break;
				}
				// Invalidate so the panel redraws with the new enabled states.
				panel.Invalidate();
			}
			/// <summary>
			/// Wired to the selector's change event. A selector has no drag, so the first argument
			/// to SetValue is always true.
			/// </summary>
			public void OnSelectedIndexChanged(object param0, System.EventArgs param1)
			{
				// During a refresh the whole body is skipped, including the filter call, so
				// enabled states change then only through FilterPanel or RefilterPanel.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Stores the enum converted from the selector's type index rather than the raw
					// list position, so the list order can differ from the enum order.
					SolutionManager.Instance.SetValue(true, "Texture1_Scale_MotionType", (MotionType)this.c.TypeConstIndexFromSelectedIndex());
					// A combo box has a single ValueValidate rather than one per axis.
					this.c.ValueValidate = ValueValidateType.Validate;
					// Re-apply the field filter right after the type changes. c.Parent must be a
					// RollupControlGridPanel, or the cast throws.
					this.type_filter(((RollupControlGridPanel)this.c.Parent));
					// One repaint request covers the scene redraw, the timeline view and the
					// forced rebuild together.
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					// A motion-type change also changes what the timeline shows, so the timeline
					// is forced to rebuild as well as the scene being redrawn.
					repaintDetail.TimelineView = true;
					repaintDetail.TimelineViewForceRebuild = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// FilterPanel and RefilterPanel both just re-run the filter on a given panel, so the enabled fields
			/// follow the stored type whenever the panel is refreshed.
			/// </summary>
			public void FilterPanel(RollupControlGridPanel p)
			{
				// Passes p straight to type_filter with no refresh check, so it also runs while
				// the inspector is filling its controls.
				this.type_filter(p);
			}
			/// <summary>
			/// Has the same body as FilterPanel; the two are separate entry points with identical
			/// effect.
			/// </summary>
			public void RefilterPanel(RollupControlGridPanel p)
			{
				this.type_filter(p);
			}
		}

		/// <summary>
		/// Same pattern as Texture1RotateSpeedRangeHandler, for Texture1_Scale_Value_Initial.
		/// </summary>
		private sealed class Texture1ScaleValueInitialHandler
		{
			/// <summary>
			/// The vector control for Texture1_Scale_Value_Initial, one of the fields the
			/// motion-type filter turns on and off.
			/// </summary>
			public Fenvarex.Control.VectorEdit c;
			public Texture1ScaleValueInitialHandler() { }
			/// <summary>
			/// Example: with Y at 1 and Z at 1, setting X to 2 outside a drag sends (2,1,1) with
			/// the final flag and axis flags true, false, false.
			/// </summary>
			public void OnValueXChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Scale_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// X release for the scale initial value.
			/// </summary>
			public void OnValueXDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Example: X dragged from 1 to 0.5 with Y and Z at 1 sends (1,1,1) without the
					// flag, then (0.5,1,1) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Scale_Value_Initial", new Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Scale_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y change for the scale initial value, flagging Y alone.
			/// </summary>
			public void OnValueYChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Scale_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueYDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				// Nothing is written if Y returned to its start value.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					// Example: Y dragged from 1 to 3 with X and Z at 1 sends (1,1,1), then
					// (1,3,1).
					SolutionManager.Instance.SetValue(false, "Texture1_Scale_Value_Initial", new Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Scale_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z change for the scale initial value, flagging Z alone.
			/// </summary>
			public void OnValueZChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Scale_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueZDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					// Example: Z dragged from 2 to 2.5 with X and Y at 1 sends (1,1,2) first and
					// (1,1,2.5) second.
					SolutionManager.Instance.SetValue(false, "Texture1_Scale_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture1_Scale_Value_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		/// <summary>
		/// Same pattern as Texture1RotateSpeedRangeHandler, for Texture1_Scale_Value_Range.
		/// </summary>
		private sealed class Texture1ScaleValueRangeHandler
		{
			/// <summary>
			/// The vector control for Texture1_Scale_Value_Range, the other field that the Constant
			/// and NewtonDynamics types leave enabled.
			/// </summary>
			public Fenvarex.Control.VectorEdit c;
			public Texture1ScaleValueRangeHandler() { }
			/// <summary>
			/// Every step of a drag passes through here with the first argument false. A typed
			/// value arrives with it true.
			/// </summary>
			public void OnValueXChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Scale_Value_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueXDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Example: X dragged from 0 to 0.2 with Y at 0.1 and Z at 0 sends (0,0.1,0)
					// without the flag, then (0.2,0.1,0) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Scale_Value_Range", new Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Scale_Value_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y change for the scale value range, with axis flags false, true, false.
			/// </summary>
			public void OnValueYChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Scale_Value_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueYDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				// Y release guard: no refresh running, and Y differs from its drag start after the
				// float cast.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					// Example: Y dragged from 0.3 to 0 with X and Z at 0 sends (0,0.3,0), then
					// (0,0,0).
					SolutionManager.Instance.SetValue(false, "Texture1_Scale_Value_Range", new Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Scale_Value_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Z change for the scale value range, with axis flags false, false, true.
			/// </summary>
			public void OnValueZChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Scale_Value_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueZDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					// Example: Z dragged from 1 to 4 with X and Y at 0 sends (0,0,1) first and
					// (0,0,4) second.
					SolutionManager.Instance.SetValue(false, "Texture1_Scale_Value_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture1_Scale_Value_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		private sealed partial class Texture1ScaleSpeedInitialHandlers
		{
			/// <summary>
			/// Same pattern as Texture1RotateSpeedRangeHandler, for Texture1_Scale_Speed_Initial. Only the X and Y handlers
			/// appear in this class.
			/// </summary>
			public Fenvarex.Control.VectorEdit c;
			/// <summary>
			/// Takes no arguments; c is assigned afterwards, before any handler can run.
			/// </summary>
			public Texture1ScaleSpeedInitialHandlers() { }
			/// <summary>
			/// X change for Texture1_Scale_Speed_Initial. The NewtonDynamics type enables this
			/// field, and CurveSpeed disables it.
			/// </summary>
			public void OnValueXChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Scale_Speed_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			public void OnValueXDragEnd(object param0, System.Windows.Forms.MouseEventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Example: X dragged from 0 to 5 with Y at 1 and Z at 2 sends (0,1,2) without
					// the flag, then (5,1,2) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Scale_Speed_Initial", new Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Scale_Speed_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
			/// <summary>
			/// Y change for the scale initial speed, with axis flags false, true, false. Like the
			/// others it writes the whole current vector.
			/// </summary>
			public void OnValueYChanged(object param0, System.EventArgs param1)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Scale_Speed_Initial", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}
	

		/// <summary>
		/// Handlers for "Texture1_Color_Scale_Rgb_Value_Initial".
		/// </summary>
		private sealed class Texture1ColorScaleRgbValueInitialHandler
		{
			/// <summary>
			/// The color picker control. Its Color and PopupBeginColor are read on every event.
			/// </summary>
			public CustomColorSelectButton c;

			/// <summary>
			/// A live change from the picker is always written with a constant false as the first
			/// argument, so only OnColorCommitted delivers a flagged color.
			/// </summary>
			public void OnColorChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Each channel is cast to float exactly as the control reports it, with no
					// rescaling here; a channel of 128 reaches ColorRGBA as 128f.
					SolutionManager.Instance.SetValue(false, "Texture1_Color_Scale_Rgb_Value_Initial", new Fenvarex.Util.ColorRGBA((float)c.Color.R, (float)c.Color.G, (float)c.Color.B, (float)c.Color.A));
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Unlike the drag-end handlers, this one does not check whether the color changed.
			/// Both writes happen even when the picked color equals the starting one.
			/// </summary>
			public void OnColorCommitted(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The popup's starting color is written without the flag first, and the
					// current color with it second, the same order the vector release handlers
					// use.
					SolutionManager.Instance.SetValue(false, "Texture1_Color_Scale_Rgb_Value_Initial", new Fenvarex.Util.ColorRGBA((float)c.PopupBeginColor.R, (float)c.PopupBeginColor.G, (float)c.PopupBeginColor.B, (float)c.PopupBeginColor.A));
					SolutionManager.Instance.SetValue(true, "Texture1_Color_Scale_Rgb_Value_Initial", new Fenvarex.Util.ColorRGBA((float)c.Color.R, (float)c.Color.G, (float)c.Color.B, (float)c.Color.A));
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Texture1_Color_Scale_Rgb_Value_Range".
		/// </summary>
		private sealed class Texture1ColorScaleRgbValueRangeHandler
		{
			/// <summary>
			/// The color picker for the range color, read the same way as the initial-color picker.
			/// </summary>
			public CustomColorSelectButton c;

			/// <summary>
			/// Same live-change rule as the initial-color handler: the first argument is always
			/// false.
			/// </summary>
			public void OnColorChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(false, "Texture1_Color_Scale_Rgb_Value_Range", new Fenvarex.Util.ColorRGBA((float)c.Color.R, (float)c.Color.G, (float)c.Color.B, (float)c.Color.A));
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Example: a popup opened on channels (1,0,0,1) and closed on (0,0,1,1) writes the
			/// first without the flag, then the second with it.
			/// </summary>
			public void OnColorCommitted(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(false, "Texture1_Color_Scale_Rgb_Value_Range", new Fenvarex.Util.ColorRGBA((float)c.PopupBeginColor.R, (float)c.PopupBeginColor.G, (float)c.PopupBeginColor.B, (float)c.PopupBeginColor.A));
					SolutionManager.Instance.SetValue(true, "Texture1_Color_Scale_Rgb_Value_Range", new Fenvarex.Util.ColorRGBA((float)c.Color.R, (float)c.Color.G, (float)c.Color.B, (float)c.Color.A));
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Texture1_Color_Scale_Alpha_MotionType".
		/// </summary>
		private sealed class Texture1ColorScaleAlphaMotionTypeHandler
		{
			/// <summary>
			/// The selector for the alpha motion type. It holds no filter delegate.
			/// </summary>
			public Fenvarex.Control.ComboBox c;

			/// <summary>
			/// Stores the selection for Texture1_Color_Scale_Alpha_MotionType. No field filter runs
			/// here, so this handler leaves the alpha fields' enabled states as they are.
			/// </summary>
			public void OnSelectedIndexChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// As with the scale selector, the enum value comes from the type index rather
					// than the list position.
					SolutionManager.Instance.SetValue(true, "Texture1_Color_Scale_Alpha_MotionType", (Fenvarex.BM.Enums.MotionType)c.TypeConstIndexFromSelectedIndex());
					c.ValueValidate = ValueValidateType.Validate;
					// Redraws the scene and forces a timeline rebuild, the same request the scale
					// motion-type handler makes.
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Texture1_Color_Scale_Alpha_Value_Initial".
		/// </summary>
		private sealed class Texture1ColorScaleAlphaValueInitialHandler
		{
			/// <summary>
			/// A single-number control. There are no axes, so SetValue receives a float and no axis
			/// flags.
			/// </summary>
			public NumberEdit c;

			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Example: typing 0.5 outside a drag sends SetValue(true, key, 0.5f). Each
					// drag step sends the same call with false.
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Color_Scale_Alpha_Value_Initial", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				// Compared after casting both sides to float, as the vector handlers do.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					// Example: a drag from 1 to 0.2 writes 1f without the flag, then 0.2f with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Color_Scale_Alpha_Value_Initial", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Texture1_Color_Scale_Alpha_Value_Initial", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Texture1_Color_Scale_Alpha_Value_Range".
		/// </summary>
		private sealed class Texture1ColorScaleAlphaValueRangeHandler
		{
			/// <summary>
			/// The number control for the alpha value range.
			/// </summary>
			public NumberEdit c;

			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Mid-drag steps go out with the first argument false. A settled value goes
					// out with true.
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Color_Scale_Alpha_Value_Range", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				// Nothing is written when the value ends where the drag began.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					// Example: a drag from 0 to 0.4 writes 0f without the flag, then 0.4f with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Color_Scale_Alpha_Value_Range", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Texture1_Color_Scale_Alpha_Value_Range", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Texture1_Translate_MotionType".
		/// </summary>
		private sealed class Texture1TranslateMotionTypeHandler
		{
			/// <summary>
			/// The selector for the translation motion type. Unlike the scale selector it has no
			/// filter delegate.
			/// </summary>
			public Fenvarex.Control.ComboBox c;

			/// <summary>
			/// Stores the choice and repaints, but unlike the scale selector it calls no filter, so
			/// no translate fields are enabled or disabled by this handler.
			/// </summary>
			public void OnSelectedIndexChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The enum value is taken from the type index, so the combo box's list order
					// can differ from the enum order.
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_MotionType", (Fenvarex.BM.Enums.MotionType)c.TypeConstIndexFromSelectedIndex());
					c.ValueValidate = ValueValidateType.Validate;
					// Forces a timeline rebuild along with the scene redraw, as the other
					// motion-type selectors do.
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Texture1_Translate_Value_Initial".
		/// </summary>
		private sealed class Texture1TranslateValueInitialHandler
		{
			/// <summary>
			/// The vector control for Texture1_Translate_Value_Initial. It must be set before its
			/// events fire.
			/// </summary>
			public VectorEdit c;

			/// <summary>
			/// Example: moving X to 10 outside a drag, with Y and Z at 0, sends (10,0,0) with the
			/// final flag and axis flags true, false, false.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					// The object-initializer form asks only for a scene redraw, the same request
					// the earlier handlers build in three statements.
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				// Skipped during a refresh, or when X is unchanged after the float cast.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Example: X dragged from 10 to -5 with Y at 2 and Z at 0 sends (10,2,0)
					// without the flag, then (-5,2,0) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Initial", new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y change for the translation initial value, flagging Y alone.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					// Example: Y dragged from 0 to 8 with X at 1 and Z at 1 sends (1,0,1), then
					// (1,8,1).
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z change for the translation initial value, flagging Z alone.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					// Example: Z dragged from 3 to 0 with X and Y at 0 sends (0,0,3) first and
					// (0,0,0) second.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Texture1_Translate_Value_Range".
		/// </summary>
		private sealed class Texture1TranslateValueRangeHandler
		{
			/// <summary>
			/// The vector control for Texture1_Translate_Value_Range, read by all six handlers
			/// below.
			/// </summary>
			public VectorEdit c;

			/// <summary>
			/// Sends the full current vector each time; only the axis flags say X changed.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Example: X dragged from 0 to 1 with Y and Z at 0 sends (0,0,0) without the
					// flag, then (1,0,0) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Range", new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y change for the translation value range, with axis flags false, true, false.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					// Only Y is restored from its drag start; X and Z keep their present values in
					// both writes.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z change for the translation value range, with axis flags false, false, true.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					// Example: Z dragged from 2 to 6 with X at 1 and Y at 1 sends (1,1,2), then
					// (1,1,6).
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Texture1_Translate_Speed_Initial".
		/// </summary>
		private sealed class Texture1TranslateSpeedInitialHandler
		{
			/// <summary>
			/// The vector control for Texture1_Translate_Speed_Initial.
			/// </summary>
			public VectorEdit c;

			/// <summary>
			/// The first argument follows !c.InDragging, so each drag step is written without the
			/// final flag.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Example: X dragged from 0 to 3 with Y at 0 and Z at 1 sends (0,0,1) without
					// the flag, then (3,0,1) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y change for the translation initial speed, flagging Y alone.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					// Example: Y dragged from -1 to 1 with X and Z at 0 sends (0,-1,0) first and
					// (0,1,0) second.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z change for the translation initial speed, flagging Z alone.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					// Only Z comes from DragBeginValueZ, so the two vectors differ in Z alone.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Texture1_Translate_Speed_Range".
		/// </summary>
		private sealed class Texture1TranslateSpeedRangeHandler
		{
			/// <summary>
			/// The vector control for Texture1_Translate_Speed_Range.
			/// </summary>
			public VectorEdit c;

			/// <summary>
			/// Writes on every X change outside a refresh, including each drag step.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Example: X dragged from 0.5 to 2 with Y and Z at 0 sends (0.5,0,0) without
					// the flag, then (2,0,0) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y change for the translation speed range, with axis flags false, true, false.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				// Y release guard: no refresh running, and Y differs from its drag start after the
				// float cast.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z change for the translation speed range, with axis flags false, false, true.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					// Example: Z dragged from 1 to 1.5 with X and Y at 0 sends (0,0,1), then
					// (0,0,1.5).
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Texture1_Translate_Acceleration_Initial".
		/// </summary>
		private sealed class Texture1TranslateAccelerationInitialHandler
		{
			/// <summary>
			/// The vector control for Texture1_Translate_Acceleration_Initial.
			/// </summary>
			public VectorEdit c;

			/// <summary>
			/// Example: typing 9.8 into X with Y and Z at 0 sends (9.8,0,0) with the final flag and
			/// axis flags true, false, false.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Example: X dragged from 0 to -4 with Y at 1 and Z at 0 sends (0,1,0) without
					// the flag, then (-4,1,0) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y change for the translation initial acceleration, flagging Y alone.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					// Only Y is restored from its drag start in this first write.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z change for the translation initial acceleration, flagging Z alone.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					// Example: Z dragged from 5 to 2 with X and Y at 0 sends (0,0,5) first and
					// (0,0,2) second.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Texture1_Translate_Acceleration_Range".
		/// </summary>
		private sealed class Texture1TranslateAccelerationRangeHandler
		{
			/// <summary>
			/// The vector control for Texture1_Translate_Acceleration_Range. It must be assigned
			/// before any of the handlers below runs.
			/// </summary>
			public VectorEdit c;

			/// <summary>
			/// Mid-drag steps go out with the first argument false. A typed value goes out with
			/// true.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Example: X dragged from 1 to 0 with Y and Z at 1 sends (1,1,1) without the
					// flag, then (0,1,1) with it.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y change for the translation acceleration range, with axis flags false, true, false.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					// Example: Y dragged from 2 to 3 with X and Z at 0 sends (0,2,0), then
					// (0,3,0).
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z change for the translation acceleration range, with axis flags false, false, true.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Texture1_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				// Nothing is written if Z returned to its start value, so a drag that ends where
				// it began sends only its unflagged step writes.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					// Only Z comes from DragBeginValueZ, so the two vectors differ in Z alone.
					SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}
}
}
