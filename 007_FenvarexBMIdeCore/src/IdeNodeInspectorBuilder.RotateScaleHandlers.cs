/*
 * Forwards edits from the inspector's rotate and scale controls into the project through
 * SolutionManager.Instance.SetValue, one handler class per property key. Every handler does
 * nothing while ApplicationManager.Instance.InRefreshInspectorContainer is set, so loading values
 * into the controls writes nothing back. Change events commit only when no drag is running;
 * drag-end events write the drag-start value uncommitted and then the final value committed,
 * closing each drag as one step. After a write the validation marker is reset and the views
 * repainted. Scale_Value vectors are multiplied by Range before storing, and ScaleTypeHandler
 * enables only the scale fields the chosen type uses.
 */
using Fenvarex.Control;
using Fenvarex.Math;
using Fenvarex.BM;
using Fenvarex.BM.Enums;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CheckBox = Fenvarex.Control.CheckBox;
using ComboBox = Fenvarex.Control.ComboBox;

namespace Fenvarex.BM.IdeCore
{
	public partial class IdeNodeInspectorBuilder
	{
		private sealed partial class RotateAccelerationInitialHandler
		{
			public VectorEdit c;

			/// <summary>
			/// Runs on every X change, including each step of a drag. It sends the full vector
			/// built from the control's current X, Y and Z, so the project always receives all
			/// three components even though only X moved.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				// Skip writing while the inspector is filling its own controls from the project.
				// Otherwise every refresh would write the same value back and add entries.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The first argument is false while the control is being dragged, so
					// intermediate drag values are written without closing an undo step.
					// OnValueXDragEnd commits the whole drag afterwards.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Rotate_Acceleration_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					// Clear the X validation marker only after the project has taken the new
					// value.
					this.c.ValueValidateX = 0;
					// Only SceneView is set on this repaint request, unlike the type handlers
					// further down, which also set the timeline flags.
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Runs once when a drag on X finishes. Example: a drag from 1.0 to 4.0 writes (1.0, y,
			/// z) uncommitted and then (4.0, y, z) committed; a drag that ends on 1.0 writes
			/// nothing, and the marker reset and repaint are skipped too.
			/// </summary>
			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				// A drag that ends on the value it started from records nothing. The comparison is
				// done in float, the precision the project stores.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueX != (float)this.c.ValueX)
				{
					// Write the pre-drag X without committing, then commit the final X. Together
					// the two calls make one undo step from the drag start to the drag end,
					// whatever was written in between. The order matters: reversing the calls
					// would leave the start value in the project.
					SolutionManager.Instance.SetValue(false, "Rotate_Acceleration_Initial", new Vector3((float)this.c.DragBeginValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Acceleration_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), true, false, false);
					// The marker is reset only inside the guarded block, so a drag that ends where
					// it began leaves the marker as it was.
					this.c.ValueValidateX = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Same as X, but the flag triple marks Y as the changed component.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Rotate_Acceleration_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					// Only the Y marker is reset; the X and Z markers keep whatever state they
					// had.
					this.c.ValueValidateY = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Y drag end. Example: Y dragged from 2 to 5 with X at 1 and Z at 0 writes (1, 2, 0)
			/// uncommitted, then (1, 5, 0) committed.
			/// </summary>
			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				// Example: if the control reports 1.00000001 at the start and 1.0 at the end, both
				// narrow to 1.0f and the drag records nothing.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueY != (float)this.c.ValueY)
				{
					// Only Y takes its drag-begin value here; X and Z stay current so the undo
					// step covers just this component.
					SolutionManager.Instance.SetValue(false, "Rotate_Acceleration_Initial", new Vector3((float)this.c.ValueX, (float)this.c.DragBeginValueY, (float)this.c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Acceleration_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, true, false);
					this.c.ValueValidateY = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Z counterpart of the X and Y change handlers. The vector is rebuilt from the
			/// control's three current values on each call, so an edit never depends on a value
			/// held in this handler.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The trailing flags mark Z as the changed component.
					SolutionManager.Instance.SetValue(!this.c.InDragging, "Rotate_Acceleration_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Z drag end. Example: Z dragged from 0 to -3 with X at 1 and Y at 2 writes (1, 2, 0)
			/// uncommitted, then commits (1, 2, -3).
			/// </summary>
			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				// If Z moved away and came back during the drag, the last write from
				// OnValueZChanged already carried the start value, so skipping here still leaves
				// the project matching the control.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.c.DragBeginValueZ != (float)this.c.ValueZ)
				{
					// Restore the pre-drag Z uncommitted, then commit the final Z, giving one undo
					// step per drag.
					SolutionManager.Instance.SetValue(false, "Rotate_Acceleration_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Rotate_Acceleration_Initial", new Vector3((float)this.c.ValueX, (float)this.c.ValueY, (float)this.c.ValueZ), false, false, true);
					this.c.ValueValidateZ = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		/// <summary>
		/// Pushes edits of the single-number Rotate_Acceleration_InitialX field into the project.
		/// It follows the same undo rules as the vector handlers.
		/// </summary>
		private sealed class RotationAccelerationInitialXHandler
		{
			/// <summary>
			/// Every method reads InDragging, Value and DragBeginValue from this control, so it
			/// must be assigned before either event handler runs.
			/// </summary>
			public NumberEdit control_rotation_acceleration_initialx;

			/// <summary>
			/// Leaves the control field null; it has to be assigned before any event handler runs.
			/// </summary>
			public RotationAccelerationInitialXHandler()
			{
			}

			/// <summary>
			/// Writes the number under the key Rotate_Acceleration_InitialX. Unlike the vector
			/// handlers there are no component flags; the call passes only the commit flag, the key
			/// and the value.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Not committed while dragging; OnDragEnd turns the whole drag into one undo
					// step.
					SolutionManager.Instance.SetValue(!this.control_rotation_acceleration_initialx.InDragging, "Rotate_Acceleration_InitialX", this.control_rotation_acceleration_initialx.Value);
					// Single-number controls have one marker, ValueValidate, instead of one per
					// component.
					this.control_rotation_acceleration_initialx.ValueValidate = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Example: a drag from 0.2 to 0.8 writes 0.2 uncommitted and then 0.8 committed, after
			/// which the marker is reset and the scene repainted.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				// A drag that returns to its start value leaves the undo history untouched.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_rotation_acceleration_initialx.DragBeginValue != (float)this.control_rotation_acceleration_initialx.Value)
				{
					// The uncommitted write of the start value must come before the committed
					// write of the final value. The recorded step then spans start to end.
					SolutionManager.Instance.SetValue(false, "Rotate_Acceleration_InitialX", this.control_rotation_acceleration_initialx.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Rotate_Acceleration_InitialX", this.control_rotation_acceleration_initialx.Value);
					this.control_rotation_acceleration_initialx.ValueValidate = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		/// <summary>
		/// Pushes per-component edits of the Rotate_Acceleration_Range vector. Each handler sends
		/// the full vector and flags which component changed.
		/// </summary>
		private sealed class RotationAccelerationRangeHandler
		{
			/// <summary>
			/// Must be assigned before any of the six handlers runs; each reads the current
			/// components from it and, on drag end, one DragBegin component as well.
			/// </summary>
			public VectorEdit control_rotation_acceleration_range;

			/// <summary>
			/// Empty; the control field is filled in after construction.
			/// </summary>
			public RotationAccelerationRangeHandler()
			{
			}

			/// <summary>
			/// Fired for each X step, typed or dragged. The commit flag is the inverse of
			/// InDragging: a typed edit commits at once, a dragged one waits for OnValueXDragEnd to
			/// close the step.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The vector is built from all three current components. The X flag tells the
					// project which part changed.
					SolutionManager.Instance.SetValue(!this.control_rotation_acceleration_range.InDragging, "Rotate_Acceleration_Range", new Vector3((float)this.control_rotation_acceleration_range.ValueX, (float)this.control_rotation_acceleration_range.ValueY, (float)this.control_rotation_acceleration_range.ValueZ), true, false, false);
					this.control_rotation_acceleration_range.ValueValidateX = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Example: X dragged from 1 to 3 while Y is 5 and Z is 7 writes (1, 5, 7) uncommitted,
			/// then commits (3, 5, 7).
			/// </summary>
			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				// Skip the undo step when the X drag ends where it began.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_rotation_acceleration_range.DragBeginValueX != (float)this.control_rotation_acceleration_range.ValueX)
				{
					// Pre-drag X uncommitted, then final X committed: one undo step for the drag.
					SolutionManager.Instance.SetValue(false, "Rotate_Acceleration_Range", new Vector3((float)this.control_rotation_acceleration_range.DragBeginValueX, (float)this.control_rotation_acceleration_range.ValueY, (float)this.control_rotation_acceleration_range.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Acceleration_Range", new Vector3((float)this.control_rotation_acceleration_range.ValueX, (float)this.control_rotation_acceleration_range.ValueY, (float)this.control_rotation_acceleration_range.ValueZ), true, false, false);
					// Reset after the commit, as in OnValueXChanged; when the guard fails, the
					// marker is left alone.
					this.control_rotation_acceleration_range.ValueValidateX = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Y change handler; of the three trailing flags only the second is set, so the project
			/// is told Y moved while still receiving the whole vector.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Y changed; committed only when not in a drag.
					SolutionManager.Instance.SetValue(!this.control_rotation_acceleration_range.InDragging, "Rotate_Acceleration_Range", new Vector3((float)this.control_rotation_acceleration_range.ValueX, (float)this.control_rotation_acceleration_range.ValueY, (float)this.control_rotation_acceleration_range.ValueZ), false, true, false);
					this.control_rotation_acceleration_range.ValueValidateY = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Y drag end. Only DragBeginValueY is read from the drag state; X and Z are taken as
			/// they stand at the end of the drag.
			/// </summary>
			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_rotation_acceleration_range.DragBeginValueY != (float)this.control_rotation_acceleration_range.ValueY)
				{
					// Only Y is rolled back to its drag-begin value before the commit.
					SolutionManager.Instance.SetValue(false, "Rotate_Acceleration_Range", new Vector3((float)this.control_rotation_acceleration_range.ValueX, (float)this.control_rotation_acceleration_range.DragBeginValueY, (float)this.control_rotation_acceleration_range.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Acceleration_Range", new Vector3((float)this.control_rotation_acceleration_range.ValueX, (float)this.control_rotation_acceleration_range.ValueY, (float)this.control_rotation_acceleration_range.ValueZ), false, true, false);
					this.control_rotation_acceleration_range.ValueValidateY = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Z change handler, identical in shape to the X and Y ones; only the flag that is set
			/// and the marker that is reset differ.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Z changed; committed only when not in a drag.
					SolutionManager.Instance.SetValue(!this.control_rotation_acceleration_range.InDragging, "Rotate_Acceleration_Range", new Vector3((float)this.control_rotation_acceleration_range.ValueX, (float)this.control_rotation_acceleration_range.ValueY, (float)this.control_rotation_acceleration_range.ValueZ), false, false, true);
					this.control_rotation_acceleration_range.ValueValidateZ = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Z drag end. Example: Z from 4 to 4.5 writes (x, y, 4) uncommitted and commits (x, y,
			/// 4.5); a drag from 4 back to 4 writes nothing.
			/// </summary>
			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_rotation_acceleration_range.DragBeginValueZ != (float)this.control_rotation_acceleration_range.ValueZ)
				{
					// Pre-drag Z uncommitted, then final Z committed.
					SolutionManager.Instance.SetValue(false, "Rotate_Acceleration_Range", new Vector3((float)this.control_rotation_acceleration_range.ValueX, (float)this.control_rotation_acceleration_range.ValueY, (float)this.control_rotation_acceleration_range.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Rotate_Acceleration_Range", new Vector3((float)this.control_rotation_acceleration_range.ValueX, (float)this.control_rotation_acceleration_range.ValueY, (float)this.control_rotation_acceleration_range.ValueZ), false, false, true);
					this.control_rotation_acceleration_range.ValueValidateZ = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		/// <summary>
		/// Pushes edits of the single-number Rotate_Acceleration_RangeX field, committing once per
		/// drag.
		/// </summary>
		private sealed class RotationAccelerationRangeXHandler
		{
			/// <summary>
			/// Read by both handlers below, so it must be assigned before either runs.
			/// </summary>
			public NumberEdit control_rotation_acceleration_rangex;

			/// <summary>
			/// Empty constructor; the control field is assigned afterwards.
			/// </summary>
			public RotationAccelerationRangeXHandler()
			{
			}

			/// <summary>
			/// Writes the control's Value under Rotate_Acceleration_RangeX with no component flags,
			/// because the field holds a single number.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Not committed during a drag; see OnDragEnd.
					SolutionManager.Instance.SetValue(!this.control_rotation_acceleration_rangex.InDragging, "Rotate_Acceleration_RangeX", this.control_rotation_acceleration_rangex.Value);
					this.control_rotation_acceleration_rangex.ValueValidate = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Example: a drag from 10 to 15 writes 10 uncommitted and then 15 committed; a drag
			/// from 10 back to 10 writes nothing and leaves the marker and views as they were.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				// No undo step when the drag ends on its start value.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_rotation_acceleration_rangex.DragBeginValue != (float)this.control_rotation_acceleration_rangex.Value)
				{
					// Start value first without committing, then final value with commit, so the
					// drag undoes as one step.
					SolutionManager.Instance.SetValue(false, "Rotate_Acceleration_RangeX", this.control_rotation_acceleration_rangex.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Rotate_Acceleration_RangeX", this.control_rotation_acceleration_rangex.Value);
					this.control_rotation_acceleration_rangex.ValueValidate = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		/// <summary>
		/// Keeps the scale-type selection and the set of enabled scale fields in step. The filter
		/// is held as a delegate so callers can re-apply it to a panel.
		/// </summary>
		private sealed class ScaleTypeHandler
		{
			/// <summary>
			/// Its selection is read both when filtering the panel and when storing the type, and
			/// its Parent is the panel that OnScaleTypeChanged filters.
			/// </summary>
			public ComboBox control_scale_basic_scaletype;

			/// <summary>
			/// Filter run on a panel when the type changes or when a caller asks for it;
			/// ApplyTypeFilter has the matching signature. It is null until assigned, and every
			/// call through it needs it set.
			/// </summary>
			public Action<RollupControlGridPanel> type_filter;

			/// <summary>
			/// Empty; both fields are assigned after construction.
			/// </summary>
			public ScaleTypeHandler()
			{
			}

			/// <summary>
			/// Enables only the fields that the selected scale type uses. Each case sets all
			/// sixteen fields, so switching types never leaves a stale enabled state behind.
			/// </summary>
			public void ApplyTypeFilter(RollupControlGridPanel panel)
			{
				// The index is the type constant, not the raw list position. The list order can
				// then differ from the enum values.
				switch (this.control_scale_basic_scaletype.TypeConstIndexFromSelectedIndex())
				{
					// Value initial and range only; no curves, speed or acceleration.
					case 0:
						// Each field appears as a vector name and an X-suffixed name, and every
						// case sets both names of a pair to the same state. This case ends with
						// four fields on and twelve off.
						panel.SetControlEnabled("Scale_Value_Initial", true);
						panel.SetControlEnabled("Scale_Value_InitialX", true);
						panel.SetControlEnabled("Scale_Value_Range", true);
						panel.SetControlEnabled("Scale_Value_RangeX", true);
						panel.SetControlEnabled("Scale_Value_Curve", false);
						panel.SetControlEnabled("Scale_Value_CurveX", false);
						panel.SetControlEnabled("Scale_Speed_Initial", false);
						panel.SetControlEnabled("Scale_Speed_InitialX", false);
						panel.SetControlEnabled("Scale_Speed_Range", false);
						panel.SetControlEnabled("Scale_Speed_RangeX", false);
						panel.SetControlEnabled("Scale_Speed_Curve", false);
						panel.SetControlEnabled("Scale_Speed_CurveX", false);
						panel.SetControlEnabled("Scale_Acceleration_Initial", false);
						panel.SetControlEnabled("Scale_Acceleration_InitialX", false);
						panel.SetControlEnabled("Scale_Acceleration_Range", false);
						panel.SetControlEnabled("Scale_Acceleration_RangeX", false);
						break;
					// Value, speed and acceleration initial and range; curves stay off.
					case 1:
						// Twelve of the sixteen fields end up enabled here; only the four curve
						// names are off.
						panel.SetControlEnabled("Scale_Value_Initial", true);
						panel.SetControlEnabled("Scale_Value_InitialX", true);
						panel.SetControlEnabled("Scale_Value_Range", true);
						panel.SetControlEnabled("Scale_Value_RangeX", true);
						panel.SetControlEnabled("Scale_Value_Curve", false);
						panel.SetControlEnabled("Scale_Value_CurveX", false);
						panel.SetControlEnabled("Scale_Speed_Initial", true);
						panel.SetControlEnabled("Scale_Speed_InitialX", true);
						panel.SetControlEnabled("Scale_Speed_Range", true);
						panel.SetControlEnabled("Scale_Speed_RangeX", true);
						panel.SetControlEnabled("Scale_Speed_Curve", false);
						panel.SetControlEnabled("Scale_Speed_CurveX", false);
						panel.SetControlEnabled("Scale_Acceleration_Initial", true);
						panel.SetControlEnabled("Scale_Acceleration_InitialX", true);
						panel.SetControlEnabled("Scale_Acceleration_Range", true);
						panel.SetControlEnabled("Scale_Acceleration_RangeX", true);
						break;
					// Value range and curve; value initial and all speed and acceleration fields
					// off.
					case 2:
						// Four on and twelve off; Scale_Value_Initial is off even though the value
						// range and curve are on.
						panel.SetControlEnabled("Scale_Value_Initial", false);
						panel.SetControlEnabled("Scale_Value_InitialX", false);
						panel.SetControlEnabled("Scale_Value_Range", true);
						panel.SetControlEnabled("Scale_Value_RangeX", true);
						panel.SetControlEnabled("Scale_Value_Curve", true);
						panel.SetControlEnabled("Scale_Value_CurveX", true);
						panel.SetControlEnabled("Scale_Speed_Initial", false);
						panel.SetControlEnabled("Scale_Speed_InitialX", false);
						panel.SetControlEnabled("Scale_Speed_Range", false);
						panel.SetControlEnabled("Scale_Speed_RangeX", false);
						panel.SetControlEnabled("Scale_Speed_Curve", false);
						panel.SetControlEnabled("Scale_Speed_CurveX", false);
						panel.SetControlEnabled("Scale_Acceleration_Initial", false);
						panel.SetControlEnabled("Scale_Acceleration_InitialX", false);
						panel.SetControlEnabled("Scale_Acceleration_Range", false);
						panel.SetControlEnabled("Scale_Acceleration_RangeX", false);
						break;
					// Value initial and range plus speed range and curve; speed initial and
					// acceleration off.
					case 3:
						// Eight on and eight off: the value initial and range pairs, plus the
						// speed range and curve pairs.
						panel.SetControlEnabled("Scale_Value_Initial", true);
						panel.SetControlEnabled("Scale_Value_InitialX", true);
						panel.SetControlEnabled("Scale_Value_Range", true);
						panel.SetControlEnabled("Scale_Value_RangeX", true);
						panel.SetControlEnabled("Scale_Value_Curve", false);
						panel.SetControlEnabled("Scale_Value_CurveX", false);
						panel.SetControlEnabled("Scale_Speed_Initial", false);
						panel.SetControlEnabled("Scale_Speed_InitialX", false);
						panel.SetControlEnabled("Scale_Speed_Range", true);
						panel.SetControlEnabled("Scale_Speed_RangeX", true);
						panel.SetControlEnabled("Scale_Speed_Curve", true);
						panel.SetControlEnabled("Scale_Speed_CurveX", true);
						panel.SetControlEnabled("Scale_Acceleration_Initial", false);
						panel.SetControlEnabled("Scale_Acceleration_InitialX", false);
						panel.SetControlEnabled("Scale_Acceleration_Range", false);
						panel.SetControlEnabled("Scale_Acceleration_RangeX", false);
						break;
					// Any other index enables every field, so an unknown type hides nothing.
					default:
						// All sixteen on; this branch covers every constant other than 0 to 3,
						// negative ones included.
						panel.SetControlEnabled("Scale_Value_Initial", true);
						panel.SetControlEnabled("Scale_Value_InitialX", true);
						panel.SetControlEnabled("Scale_Value_Range", true);
						panel.SetControlEnabled("Scale_Value_RangeX", true);
						panel.SetControlEnabled("Scale_Value_Curve", true);
						panel.SetControlEnabled("Scale_Value_CurveX", true);
						panel.SetControlEnabled("Scale_Speed_Initial", true);
						panel.SetControlEnabled("Scale_Speed_InitialX", true);
						panel.SetControlEnabled("Scale_Speed_Range", true);
						panel.SetControlEnabled("Scale_Speed_RangeX", true);
						panel.SetControlEnabled("Scale_Speed_Curve", true);
						panel.SetControlEnabled("Scale_Speed_CurveX", true);
						panel.SetControlEnabled("Scale_Acceleration_Initial", true);
						panel.SetControlEnabled("Scale_Acceleration_InitialX", true);
						panel.SetControlEnabled("Scale_Acceleration_Range", true);
						panel.SetControlEnabled("Scale_Acceleration_RangeX", true);
						break;
				}
				// Invalidate after all enable changes so the panel repaints once with the final
				// state.
				panel.Invalidate();
			}

			/// <summary>
			/// A type change is always committed, since a combo box has no drag phase.
			/// </summary>
			public void OnScaleTypeChanged(object sender, EventArgs e)
			{
				// Runs when the selection changes. Three things happen in order: the type is
				// stored, the panel is filtered again, and the scene and timeline are repainted.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The stored value is the type constant cast to ScaleType, matching the index
					// used by ApplyTypeFilter.
					SolutionManager.Instance.SetValue(true, "Scale_Basic_ScaleType", (ScaleType)this.control_scale_basic_scaletype.TypeConstIndexFromSelectedIndex());
					// Reset after the store; one marker covers the whole combo box.
					this.control_scale_basic_scaletype.ValueValidate = 0;
					// The combo box's parent must be a RollupControlGridPanel, otherwise the cast
					// throws InvalidCastException. type_filter must be assigned before the first
					// change, or the call throws NullReferenceException.
					type_filter((RollupControlGridPanel)this.control_scale_basic_scaletype.Parent);
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					// The timeline is rebuilt as well as the scene redrawn, because the type
					// decides which scale tracks exist.
					repaintDetail.TimelineView = true;
					repaintDetail.TimelineViewForceRebuild = true;
					// A single repaint request carries the scene flag and both timeline flags.
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Lets the builder re-apply the filter to a panel, for example after the inspector has
			/// been refilled.
			/// </summary>
			public void InvokeTypeFilter(RollupControlGridPanel p)
			{
				// Makes the same filter call as OnScaleTypeChanged, but on any panel and without
				// storing a value or repainting; it fails when type_filter has not been assigned.
				type_filter(p);
			}

			/// <summary>
			/// Identical in effect to InvokeTypeFilter: one call to type_filter with the given
			/// panel.
			/// </summary>
			public void InvokeTypeFilterAgain(RollupControlGridPanel p)
			{
				type_filter(p);
			}
		}

		/// <summary>
		/// Pushes the Scale_Basic_Square check state into the project.
		/// </summary>
		private sealed class ScaleSquareHandler
		{
			/// <summary>
			/// The check box whose Checked state is stored; it must be assigned before the handler
			/// runs.
			/// </summary>
			public CheckBox control_scale_basic_square;

			/// <summary>
			/// Empty; the control field is assigned after construction.
			/// </summary>
			public ScaleSquareHandler()
			{
			}

			/// <summary>
			/// Stores a bool rather than a number. There is no drag path for a check box, so there
			/// is no matching drag-end handler.
			/// </summary>
			public void OnCheckedChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Always committed: a single toggle is one undo step.
					SolutionManager.Instance.SetValue(true, "Scale_Basic_Square", this.control_scale_basic_square.Checked);
					// Resets the check box's marker once the project has the new state.
					this.control_scale_basic_square.ValueValidate = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		/// <summary>
		/// Pushes per-component edits of the Scale_Value_Initial vector.
		/// </summary>
		private sealed class ScaleValueInitialHandler
		{
			/// <summary>
			/// Holds the unscaled values shown in the inspector; scaling by Range happens only in
			/// the handlers, on the way into the project.
			/// </summary>
			public VectorEdit control_scale_value_initial;

			/// <summary>
			/// Empty; the control field is assigned after construction.
			/// </summary>
			public ScaleValueInitialHandler()
			{
			}

			/// <summary>
			/// X change handler. Range is read from ApplicationManager.Instance on every call, so a
			/// changed Range applies from the next edit on.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Every component is multiplied by ApplicationManager.Instance.Range before
					// storing. For example, a field value of 0.5 with Range 100 is stored as 50.
					SolutionManager.Instance.SetValue(!this.control_scale_value_initial.InDragging, "Scale_Value_Initial", new Vector3((float)this.control_scale_value_initial.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					this.control_scale_value_initial.ValueValidateX = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// The drag test compares unscaled control values, so its result does not depend on
			/// Range. Example: with Range 100, a drag from 0.5 to 0.8 writes (50, y*100, z*100)
			/// uncommitted, then commits (80, y*100, z*100).
			/// </summary>
			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				// No undo step when the X drag ends on its start value.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_scale_value_initial.DragBeginValueX != (float)this.control_scale_value_initial.ValueX)
				{
					// Pre-drag X uncommitted, then final X committed, giving one undo step.
					SolutionManager.Instance.SetValue(false, "Scale_Value_Initial", new Vector3((float)this.control_scale_value_initial.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					SolutionManager.Instance.SetValue(true, "Scale_Value_Initial", new Vector3((float)this.control_scale_value_initial.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					this.control_scale_value_initial.ValueValidateX = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Y change handler; all three components are scaled, not only Y.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Same scaling by Range as for X; the Y flag marks the changed component.
					SolutionManager.Instance.SetValue(!this.control_scale_value_initial.InDragging, "Scale_Value_Initial", new Vector3((float)this.control_scale_value_initial.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					this.control_scale_value_initial.ValueValidateY = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Y drag end; DragBeginValueY is multiplied by Range the same way as the live values
			/// before it is written.
			/// </summary>
			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_scale_value_initial.DragBeginValueY != (float)this.control_scale_value_initial.ValueY)
				{
					// Only Y is rolled back to its drag-begin value before the commit.
					SolutionManager.Instance.SetValue(false, "Scale_Value_Initial", new Vector3((float)this.control_scale_value_initial.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					SolutionManager.Instance.SetValue(true, "Scale_Value_Initial", new Vector3((float)this.control_scale_value_initial.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					this.control_scale_value_initial.ValueValidateY = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Z change handler; the third flag marks Z, and each component is scaled before
			/// storing.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Same scaling by Range; the Z flag marks the changed component.
					SolutionManager.Instance.SetValue(!this.control_scale_value_initial.InDragging, "Scale_Value_Initial", new Vector3((float)this.control_scale_value_initial.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					this.control_scale_value_initial.ValueValidateZ = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Z drag end. Example: with Range 10, Z dragged from 1 to 2 writes z as 10 uncommitted
			/// and then commits 20; X and Y are sent as their current values times 10.
			/// </summary>
			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_scale_value_initial.DragBeginValueZ != (float)this.control_scale_value_initial.ValueZ)
				{
					// Pre-drag Z uncommitted, then final Z committed.
					SolutionManager.Instance.SetValue(false, "Scale_Value_Initial", new Vector3((float)this.control_scale_value_initial.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					SolutionManager.Instance.SetValue(true, "Scale_Value_Initial", new Vector3((float)this.control_scale_value_initial.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_initial.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					this.control_scale_value_initial.ValueValidateZ = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		/// <summary>
		/// Pushes edits of the single-number Scale_Value_InitialX field, committing once per drag.
		/// </summary>
		private sealed class ScaleValueInitialXHandler
		{
			/// <summary>
			/// Read by both handlers, so it must be assigned before either runs.
			/// </summary>
			public NumberEdit control_scale_value_initialx;

			/// <summary>
			/// Empty; the control field is assigned after construction.
			/// </summary>
			public ScaleValueInitialXHandler()
			{
			}

			/// <summary>
			/// Unlike the Scale_Value_Initial vector, this single number is written as the control
			/// holds it, with no Range factor.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Not committed during a drag; see OnDragEnd.
					SolutionManager.Instance.SetValue(!this.control_scale_value_initialx.InDragging, "Scale_Value_InitialX", this.control_scale_value_initialx.Value);
					this.control_scale_value_initialx.ValueValidate = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Example: a drag from 1 to 1.5 writes 1 uncommitted, then commits 1.5.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				// A drag back to the start value records nothing.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_scale_value_initialx.DragBeginValue != (float)this.control_scale_value_initialx.Value)
				{
					// Start value without commit, then final value with commit: one undo step.
					SolutionManager.Instance.SetValue(false, "Scale_Value_InitialX", this.control_scale_value_initialx.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Scale_Value_InitialX", this.control_scale_value_initialx.Value);
					this.control_scale_value_initialx.ValueValidate = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}

		/// <summary>
		/// Pushes per-component edits of the Scale_Value_Range vector.
		/// </summary>
		private sealed class ScaleValueRangeHandler
		{
			/// <summary>
			/// Holds unscaled values; every write multiplies each component by
			/// ApplicationManager.Instance.Range.
			/// </summary>
			public VectorEdit control_scale_value_range;

			public ScaleValueRangeHandler()
			{
			}

			/// <summary>
			/// X change handler with the same Range scaling as Scale_Value_Initial, stored under
			/// the key Scale_Value_Range.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Components are multiplied by Range before storing. For example, 2 with Range
					// 10 becomes 20.
					SolutionManager.Instance.SetValue(!this.control_scale_value_range.InDragging, "Scale_Value_Range", new Vector3((float)this.control_scale_value_range.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					this.control_scale_value_range.ValueValidateX = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// The start-equals-end test uses unscaled values. Example: with Range 10, X dragged
			/// from 2 to 3 writes 20 uncommitted, then commits 30 for X.
			/// </summary>
			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				// Skip the undo step when the X drag ends where it began.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_scale_value_range.DragBeginValueX != (float)this.control_scale_value_range.ValueX)
				{
					// Pre-drag X uncommitted, then final X committed.
					SolutionManager.Instance.SetValue(false, "Scale_Value_Range", new Vector3((float)this.control_scale_value_range.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					SolutionManager.Instance.SetValue(true, "Scale_Value_Range", new Vector3((float)this.control_scale_value_range.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					this.control_scale_value_range.ValueValidateX = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Y changed; scaled by Range and committed only outside a drag.
					SolutionManager.Instance.SetValue(!this.control_scale_value_range.InDragging, "Scale_Value_Range", new Vector3((float)this.control_scale_value_range.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					this.control_scale_value_range.ValueValidateY = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Example: with Range 2, Y dragged from 1 to 4 while X is 3 and Z is 5 writes (6, 2,
			/// 10) uncommitted, then commits (6, 8, 10).
			/// </summary>
			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_scale_value_range.DragBeginValueY != (float)this.control_scale_value_range.ValueY)
				{
					// Only Y is rolled back to its drag-begin value before the commit.
					SolutionManager.Instance.SetValue(false, "Scale_Value_Range", new Vector3((float)this.control_scale_value_range.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					SolutionManager.Instance.SetValue(true, "Scale_Value_Range", new Vector3((float)this.control_scale_value_range.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					this.control_scale_value_range.ValueValidateY = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Z changed; scaled by Range and committed only outside a drag.
					SolutionManager.Instance.SetValue(!this.control_scale_value_range.InDragging, "Scale_Value_Range", new Vector3((float)this.control_scale_value_range.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					this.control_scale_value_range.ValueValidateZ = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}

			/// <summary>
			/// Z drag end, compared and written like X and Y, with DragBeginValueZ scaled by Range
			/// in the uncommitted write.
			/// </summary>
			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)this.control_scale_value_range.DragBeginValueZ != (float)this.control_scale_value_range.ValueZ)
				{
					// Pre-drag Z uncommitted, then final Z committed, for one undo step per drag.
					SolutionManager.Instance.SetValue(false, "Scale_Value_Range", new Vector3((float)this.control_scale_value_range.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					SolutionManager.Instance.SetValue(true, "Scale_Value_Range", new Vector3((float)this.control_scale_value_range.ValueX * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueY * (float)ApplicationManager.Instance.Range, (float)this.control_scale_value_range.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					this.control_scale_value_range.ValueValidateZ = 0;
					RepaintDetail repaintDetail = new RepaintDetail();
					repaintDetail.SceneView = true;
					ApplicationManager.Instance.Repaint(repaintDetail);
				}
			}
		}
	

		/// <summary>
		/// Handlers for "Rotate_Basic_RotateType".
		/// </summary>
		private sealed class RotateBasicRotateTypeHandler
		{
			public Fenvarex.Control.ComboBox c;

			/// <summary>
			/// Stores the rotate type as soon as the selection changes; a combo box has no drag
			/// phase, so the write is always committed.
			/// </summary>
			public void OnSelectedIndexChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The stored value is the type constant from TypeConstIndexFromSelectedIndex,
					// not the list position, cast to RotateType.
					SolutionManager.Instance.SetValue(true, "Rotate_Basic_RotateType", (Fenvarex.BM.Enums.RotateType)c.TypeConstIndexFromSelectedIndex());
					// Marks the combo box as validated once the store has been issued.
					c.ValueValidate = ValueValidateType.Validate;
					// Asks for a scene repaint plus a forced timeline rebuild, as the scale type
					// change does; unlike ScaleTypeHandler, no panel filter runs here.
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Rotate_Value_Initial".
		/// </summary>
		private sealed class RotateValueInitialHandler
		{
			public VectorEdit c;

			/// <summary>
			/// X change handler for Rotate_Value_Initial. Components are stored as shown in the
			/// control, without the Range factor the Scale_Value handlers apply.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					// Only the X marker is set; Y and Z keep their state.
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Example: X dragged from 0 to 90 with Y at 10 and Z at 20 writes (0, 10, 20)
			/// uncommitted, then commits (90, 10, 20).
			/// </summary>
			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				// Both sides are narrowed to float before the test, so differences finer than
				// float precision count as no change.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// The uncommitted write of the start X must come first; the committed write
					// after it closes the step with the final X in the project.
					SolutionManager.Instance.SetValue(false, "Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y change handler; the commit flag is false while the control reports InDragging, so
			/// drag steps wait for OnValueYDragEnd.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y drag end; the drag-begin value is used for Y alone, with X and Z taken as they are
			/// now.
			/// </summary>
			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z change handler, the same shape as X and Y with the third flag set.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Example: Z dragged from 45 to 30 writes (x, y, 45) uncommitted, then commits (x, y,
			/// 30).
			/// </summary>
			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Rotate_Value_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Rotate_Value_InitialX".
		/// </summary>
		private sealed class RotateValueInitialXHandler
		{
			public NumberEdit c;

			/// <summary>
			/// Change handler for the single-number field; the value is narrowed to float before
			/// SetValue, so the project receives a float.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Value_InitialX", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Example: a drag from 5 to 7 writes 5 uncommitted, then 7 committed; a drag from 5
			/// back to 5 writes nothing.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					// The drag-begin value is narrowed to float the same way as the live value.
					SolutionManager.Instance.SetValue(false, "Rotate_Value_InitialX", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Rotate_Value_InitialX", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Rotate_Value_Range".
		/// </summary>
		private sealed class RotateValueRangeHandler
		{
			public VectorEdit c;

			/// <summary>
			/// X change handler for Rotate_Value_Range; the vector goes to the project without
			/// scaling.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Example: X dragged from 2 to 6 writes (2, y, z) uncommitted, then commits (6, y, z).
			/// </summary>
			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Value_Range", new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y change handler; typed input commits at once, while dragged input is committed by
			/// OnValueYDragEnd.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y drag end; skipped entirely, marker and repaint included, when the float start and
			/// end Y match.
			/// </summary>
			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z change handler; the third flag marks Z as the changed component.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z drag end; the two writes keep the same order as for X and Y, start value first and
			/// committed final value second.
			/// </summary>
			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Rotate_Value_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Rotate_Value_RangeX".
		/// </summary>
		private sealed class RotateValueRangeXHandler
		{
			public NumberEdit c;

			/// <summary>
			/// Single-number change handler for Rotate_Value_RangeX; writes the float value,
			/// committed unless a drag is running.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Value_RangeX", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Example: a drag from 3 to 8 writes 3 uncommitted, then commits 8.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Value_RangeX", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Rotate_Value_RangeX", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Rotate_Speed_Initial".
		/// </summary>
		private sealed class RotateSpeedInitialHandler
		{
			public VectorEdit c;

			/// <summary>
			/// X change handler for Rotate_Speed_Initial; no scaling is applied to the components.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Example: X dragged from 1 to -1 with Y and Z at 0 writes (1, 0, 0) uncommitted, then
			/// commits (-1, 0, 0).
			/// </summary>
			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y change handler; the commit flag follows the inverse of InDragging.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y drag end; writes nothing when Y ends where it began in float.
			/// </summary>
			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z change handler; the vector is rebuilt from the control's current values on every
			/// call.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z drag end; restores DragBeginValueZ uncommitted, then commits the current Z.
			/// </summary>
			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Rotate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Rotate_Speed_InitialX".
		/// </summary>
		private sealed class RotateSpeedInitialXHandler
		{
			public NumberEdit c;

			/// <summary>
			/// Single-number handler for Rotate_Speed_InitialX; the value is narrowed to float and
			/// committed unless a drag is running.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Speed_InitialX", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Example: a drag from 0.5 to 2 writes 0.5 uncommitted, then commits 2.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Speed_InitialX", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Rotate_Speed_InitialX", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Rotate_Speed_Range".
		/// </summary>
		private sealed class RotateSpeedRangeHandler
		{
			public VectorEdit c;

			/// <summary>
			/// X change handler for Rotate_Speed_Range; components pass through unscaled.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Example: X dragged from 3 to 1 with Y and Z at 2 writes (3, 2, 2) uncommitted, then
			/// commits (1, 2, 2).
			/// </summary>
			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Speed_Range", new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y change handler; the commit is deferred while the control is being dragged.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y drag end; only the Y component takes its drag-begin value in the uncommitted
			/// write.
			/// </summary>
			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
					SolutionManager.Instance.SetValue(true, "Rotate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z change handler with the third flag set; X and Y are sent as they currently stand.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z drag end; nothing happens, marker and repaint included, when Z is unchanged in
			/// float.
			/// </summary>
			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
					SolutionManager.Instance.SetValue(true, "Rotate_Speed_Range", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Rotate_Speed_RangeX".
		/// </summary>
		private sealed class RotateSpeedRangeXHandler
		{
			public NumberEdit c;

			/// <summary>
			/// Single-number handler for Rotate_Speed_RangeX; writes the float value, committed
			/// unless a drag is running.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Rotate_Speed_RangeX", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Example: a drag from 4 to 6 writes 4 uncommitted and then commits 6; the marker is
			/// reset and the scene repainted only when the two values differ.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					SolutionManager.Instance.SetValue(false, "Rotate_Speed_RangeX", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Rotate_Speed_RangeX", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}
}
}
