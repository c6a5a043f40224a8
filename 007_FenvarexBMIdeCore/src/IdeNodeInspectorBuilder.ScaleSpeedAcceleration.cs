/*
 * Connects inspector editor controls to scale settings held by the solution: a value range,
 * initial speed, speed range, initial acceleration and acceleration range. Each setting is edited
 * either as a three-component vector or as a single number. Each nested handler holds one
 * NumberEdit or VectorEdit in its public editor field, and its methods are meant to be attached to
 * that control's value-changed and mouse-up events. A value change writes the control's current
 * value under a fixed string key through SolutionManager.Instance.SetValue. During a drag that
 * first flag argument is false; on mouse-up, if the drag moved the value, the start value is
 * written with false and the end value with true. Vector components are multiplied by
 * ApplicationManager.Instance.Range before writing and single numbers are not, and every write is
 * followed by a validation mark and a scene-view repaint.
 */
namespace Fenvarex.BM.IdeCore
{
	using System;
	using Fenvarex.Control;
	using System.Windows.Forms;

	public partial class IdeNodeInspectorBuilder
	{
		/// <summary>
		/// Drives one NumberEdit bound to the key "Scale_Value_RangeX". The number is cast to
		/// float, boxed as object and written unscaled, unlike the vector handlers further down.
		/// The editor field must be assigned before either method runs, because both dereference it
		/// without a null check; an unassigned field makes the first event throw
		/// NullReferenceException.
		/// </summary>
		private sealed class ValueRangeXHandler
		{
			/// <summary>
			/// Assigned by whoever creates the handler. The same control supplies Value,
			/// DragBeginValue and InDragging, and receives the ValueValidate mark after each write.
			/// </summary>
			public Fenvarex.Control.NumberEdit editor;

			public ValueRangeXHandler()
			{
			}

			/// <summary>
			/// Runs on every change event. The first SetValue argument is !editor.InDragging, so
			/// each intermediate step of a drag goes out with false. A change made while not
			/// dragging goes out with true. At the end of a drag, the true write comes from
			/// OnMouseUp instead.
			/// </summary>
			public void OnValueChanged(object sender, System.EventArgs e)
			{
				// Events that fire while ApplicationManager reports InRefreshInspectorContainer
				// are dropped entirely: no write, no validation mark and no repaint.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Value is cast to float before boxing, so the stored object is a float
					// whatever numeric type the control exposes.
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Value_RangeX", (object)(float)editor.Value);
					// The mark is set only after SetValue returns; if SetValue throws, neither the
					// mark nor the repaint happens.
					editor.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
					// Only SceneView is set on the detail, so this handler asks for the scene view
					// to be redrawn and sets no other repaint flag.
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Closes a drag. Example: the user drags from 1.5 to 4.0. During the drag
			/// OnValueChanged sends each step with false. On release this method writes 1.5 with
			/// false, then 4.0 with true. If the mouse is released at 1.5, or the control was
			/// clicked without moving, the values are equal and nothing is written or repainted.
			/// </summary>
			public void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// Both sides are cast to float before the exact comparison, so a difference too
				// small to survive the cast counts as no change.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValue != (float)editor.Value)
				{
					// The start value is written first with false and the end value second with
					// true. The true-flagged write therefore follows directly on the drag's start
					// value rather than on the last intermediate step. Swapping the two calls
					// would leave the start value as the stored result.
					SolutionManager.Instance.SetValue(false, "Scale_Value_RangeX", (object)(float)editor.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Scale_Value_RangeX", (object)(float)editor.Value);
					editor.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Drives a VectorEdit bound to "Scale_Speed_Initial", with one value-changed and one
		/// mouse-up method per component. Every write sends a whole Vector3 with all three
		/// components multiplied by ApplicationManager.Instance.Range. Three trailing bools follow,
		/// and only the edited component's bool is true. Example: with X 2, Y 0, Z -1 and Range
		/// 0.5, the vector written is (1, 0, -0.5).
		/// </summary>
		private sealed class SpeedInitialHandler
		{
			/// <summary>
			/// Supplies per-component values, drag start values and validation states. InDragging
			/// is a single flag for the whole control, not per component.
			/// </summary>
			public Fenvarex.Control.VectorEdit editor;

			public SpeedInitialHandler()
			{
			}

			/// <summary>
			/// Handles the X component. The flags (true, false, false) single out X, yet Y and Z
			/// are still written from the control's current values.
			/// </summary>
			public void OnValueXChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Each component is cast to float and multiplied by Range, which is read once
					// per component. With Range 0, every finite component is written as 0 whatever
					// the control shows.
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					// Only X's validation state changes; the marks for Y and Z are left as they
					// were.
					editor.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Example with Range 1: X dragged from 3 to 5 while Y is 1 and Z is 2. This writes (3,
			/// 1, 2) with false, then (5, 1, 2) with true. A drag that returns X to its start
			/// writes nothing.
			/// </summary>
			public void OnMouseUpX(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// Only X's start and current values are compared, so a change in Y or Z alone does
				// not pass this test.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueX != (float)editor.ValueX)
				{
					// Only the X slot takes the drag start value; the other two come from the
					// control as it is now, so the two writes differ in X alone.
					SolutionManager.Instance.SetValue(false, "Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)editor.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					SolutionManager.Instance.SetValue(true, "Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					editor.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Y counterpart of OnValueXChanged, with flags (false, true, false); X and Z are
			/// written unchanged from the control.
			/// </summary>
			public void OnValueYChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					editor.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Ends a drag on Y. It is skipped when DragBeginValueY equals ValueY after the float
			/// cast.
			/// </summary>
			public void OnMouseUpY(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueY != (float)editor.ValueY)
				{
					// DragBeginValueY goes into the middle slot, scaled by Range like the current
					// values beside it.
					SolutionManager.Instance.SetValue(false, "Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					SolutionManager.Instance.SetValue(true, "Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					editor.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Z counterpart: flags (false, false, true), and the validation mark is set on Z only.
			/// </summary>
			public void OnValueZChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					editor.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Ends a drag on Z. It writes the vector with the Z start value, then the vector with
			/// the current Z, both flagged as a Z change.
			/// </summary>
			public void OnMouseUpZ(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueZ != (float)editor.ValueZ)
				{
					// Here the start value sits in the third slot; the first two slots carry the
					// current X and Y, multiplied by Range.
					SolutionManager.Instance.SetValue(false, "Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					SolutionManager.Instance.SetValue(true, "Scale_Speed_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					editor.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Single-number handler for "Scale_Speed_InitialX". It works exactly as the value-range
		/// handler above: an unscaled boxed float, a guard on the refresh state, and a two-step
		/// write on mouse-up.
		/// </summary>
		private sealed class SpeedInitialXHandler
		{
			public Fenvarex.Control.NumberEdit editor;

			public SpeedInitialXHandler()
			{
			}

			/// <summary>
			/// A change made while dragging writes false; a change outside a drag writes true.
			/// </summary>
			public void OnValueChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Speed_InitialX", (object)(float)editor.Value);
					editor.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Example: a drag from 0 to 10 writes 0 with false, then 10 with true. A release at
			/// the starting number writes nothing.
			/// </summary>
			public void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValue != (float)editor.Value)
				{
					// The start value is put back first, so the final true write starts from it.
					SolutionManager.Instance.SetValue(false, "Scale_Speed_InitialX", (object)(float)editor.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Scale_Speed_InitialX", (object)(float)editor.Value);
					editor.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Same structure as the initial-speed vector handler, but every write targets
		/// "Scale_Speed_Range". The vector is multiplied by Range the same way before it is stored.
		/// </summary>
		private sealed class SpeedRangeHandler
		{
			public Fenvarex.Control.VectorEdit editor;

			public SpeedRangeHandler()
			{
			}

			/// <summary>
			/// Writes all three scaled components for an X change, marking X with the first
			/// trailing flag.
			/// </summary>
			public void OnValueXChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Speed_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					editor.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Example with Range 2: X dragged from 1 to 4 while Y and Z are 0. This writes (2, 0,
			/// 0) with false, then (8, 0, 0) with true.
			/// </summary>
			public void OnMouseUpX(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueX != (float)editor.ValueX)
				{
					// The X start value replaces only the first component; Y and Z stay at their
					// current scaled values.
					SolutionManager.Instance.SetValue(false, "Scale_Speed_Range", new Fenvarex.Math.Vector3((float)editor.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					SolutionManager.Instance.SetValue(true, "Scale_Speed_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					editor.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Y change: whole vector written, middle flag true; the drag state decides the first
			/// argument.
			/// </summary>
			public void OnValueYChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Speed_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					editor.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Nothing is written unless Y's start and current values differ after the float cast.
			/// </summary>
			public void OnMouseUpY(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueY != (float)editor.ValueY)
				{
					// The scaled Y start value is written first so the following true write begins
					// from it.
					SolutionManager.Instance.SetValue(false, "Scale_Speed_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					SolutionManager.Instance.SetValue(true, "Scale_Speed_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					editor.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Z change: flags (false, false, true); only ValueValidateZ is updated afterwards.
			/// </summary>
			public void OnValueZChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Speed_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					editor.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Ends a Z drag on the speed range, using the same two-write order as the other
			/// components.
			/// </summary>
			public void OnMouseUpZ(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueZ != (float)editor.ValueZ)
				{
					// The Z start value, multiplied by Range, sits in the last slot; X and Y are
					// current.
					SolutionManager.Instance.SetValue(false, "Scale_Speed_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					SolutionManager.Instance.SetValue(true, "Scale_Speed_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					editor.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Single-number handler for "Scale_Speed_RangeX", unscaled, with the same event pair as
		/// the other NumberEdit handlers.
		/// </summary>
		private sealed class SpeedRangeXHandler
		{
			public Fenvarex.Control.NumberEdit editor;

			public SpeedRangeXHandler()
			{
			}

			/// <summary>
			/// Sends the float with false during a drag and with true otherwise, then marks the
			/// value and repaints the scene view.
			/// </summary>
			public void OnValueChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Speed_RangeX", (object)(float)editor.Value);
					editor.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Writes start then end only when they differ; a click without movement leaves the
			/// solution and the view untouched.
			/// </summary>
			public void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValue != (float)editor.Value)
				{
					SolutionManager.Instance.SetValue(false, "Scale_Speed_RangeX", (object)(float)editor.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Scale_Speed_RangeX", (object)(float)editor.Value);
					editor.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Vector handler for "Scale_Acceleration_Initial". It follows the speed handlers' pattern:
		/// each component change writes the whole Range-scaled Vector3 with a one-hot component
		/// flag, and each drag ends with a start-then-end write pair.
		/// </summary>
		private sealed class AccelerationInitialHandler
		{
			public Fenvarex.Control.VectorEdit editor;

			public AccelerationInitialHandler()
			{
			}

			/// <summary>
			/// X change. Example with Range 0.5: the control shows (4, 2, 0), so (2, 1, 0) is
			/// written with flags (true, false, false).
			/// </summary>
			public void OnValueXChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					editor.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Skipped when X ends where it began, even if the mouse moved in between.
			/// </summary>
			public void OnMouseUpX(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueX != (float)editor.ValueX)
				{
					// The first write carries the X start value; the second, with true, carries
					// the current X.
					SolutionManager.Instance.SetValue(false, "Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)editor.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					SolutionManager.Instance.SetValue(true, "Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					editor.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Y change with the middle flag set; X and Z are scaled and written as they stand.
			/// </summary>
			public void OnValueYChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					editor.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Compares only the Y start and current values before writing the pair.
			/// </summary>
			public void OnMouseUpY(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueY != (float)editor.ValueY)
				{
					SolutionManager.Instance.SetValue(false, "Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					SolutionManager.Instance.SetValue(true, "Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					editor.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Z change, last flag true; only Z's validation state is set afterwards.
			/// </summary>
			public void OnValueZChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					editor.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// The Z drag pair is written in the same order as for X and Y: start value with false,
			/// then current value with true.
			/// </summary>
			public void OnMouseUpZ(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueZ != (float)editor.ValueZ)
				{
					SolutionManager.Instance.SetValue(false, "Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					SolutionManager.Instance.SetValue(true, "Scale_Acceleration_Initial", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					editor.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Single-number handler for "Scale_Acceleration_InitialX", with no multiplication by
		/// Range.
		/// </summary>
		private sealed class AccelerationInitialXHandler
		{
			public Fenvarex.Control.NumberEdit editor;

			public AccelerationInitialXHandler()
			{
			}

			/// <summary>
			/// Writes on every change outside an inspector refresh; the drag state of the control
			/// picks the flag.
			/// </summary>
			public void OnValueChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Acceleration_InitialX", (object)(float)editor.Value);
					editor.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Example: a drag from -1 to 2 writes -1 with false, then 2 with true; if the end
			/// equals -1, nothing happens.
			/// </summary>
			public void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValue != (float)editor.Value)
				{
					SolutionManager.Instance.SetValue(false, "Scale_Acceleration_InitialX", (object)(float)editor.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Scale_Acceleration_InitialX", (object)(float)editor.Value);
					editor.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Vector handler for "Scale_Acceleration_Range", with the same per-component wiring as the
		/// other vector handlers here. The trailing bools tell SetValue which component was edited.
		/// </summary>
		private sealed class AccelerationRangeHandler
		{
			public Fenvarex.Control.VectorEdit editor;

			public AccelerationRangeHandler()
			{
			}

			/// <summary>
			/// X change: all three components are read and scaled, and X is flagged.
			/// </summary>
			public void OnValueXChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					editor.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// The X drag pair runs only when the X start and current values differ.
			/// </summary>
			public void OnMouseUpX(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueX != (float)editor.ValueX)
				{
					// Start value in the X slot with false; the next call writes the current X
					// with true.
					SolutionManager.Instance.SetValue(false, "Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)editor.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					SolutionManager.Instance.SetValue(true, "Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					editor.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Y change, written with flags (false, true, false).
			/// </summary>
			public void OnValueYChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					editor.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Y drag end. Example with Range 1: Y goes from 0 to 3 while X and Z are 1, writing
			/// (1, 0, 1) with false, then (1, 3, 1) with true.
			/// </summary>
			public void OnMouseUpY(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueY != (float)editor.ValueY)
				{
					SolutionManager.Instance.SetValue(false, "Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					SolutionManager.Instance.SetValue(true, "Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					editor.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Z change, written with flags (false, false, true); the repaint covers the scene view
			/// only.
			/// </summary>
			public void OnValueZChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					editor.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Z drag end, following the same start-then-end order and validation mark as the other
			/// components.
			/// </summary>
			public void OnMouseUpZ(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValueZ != (float)editor.ValueZ)
				{
					SolutionManager.Instance.SetValue(false, "Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					SolutionManager.Instance.SetValue(true, "Scale_Acceleration_Range", new Fenvarex.Math.Vector3((float)editor.ValueX * (float)ApplicationManager.Instance.Range, (float)editor.ValueY * (float)ApplicationManager.Instance.Range, (float)editor.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					editor.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Single-number handler for "Scale_Acceleration_RangeX": an unscaled boxed float, written
		/// on change and settled as a start-then-end pair on mouse-up.
		/// </summary>
		private sealed class AccelerationRangeXHandler
		{
			public Fenvarex.Control.NumberEdit editor;

			public AccelerationRangeXHandler()
			{
			}

			/// <summary>
			/// Writes under "Scale_Acceleration_RangeX" unless the inspector container is
			/// refreshing.
			/// </summary>
			public void OnValueChanged(object sender, System.EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!editor.InDragging, "Scale_Acceleration_RangeX", (object)(float)editor.Value);
					editor.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Writes the start and end values only if they differ after the float cast, then
			/// validates and repaints.
			/// </summary>
			public void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)editor.DragBeginValue != (float)editor.Value)
				{
					SolutionManager.Instance.SetValue(false, "Scale_Acceleration_RangeX", (object)(float)editor.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Scale_Acceleration_RangeX", (object)(float)editor.Value);
					editor.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		private sealed partial class ComboFilterState
		{
			public Fenvarex.Control.ComboBox c;

			/// <summary>
			/// Holds a delegate that takes a RollupControlGridPanel, kept beside the combo box
			/// field; nothing in this class invokes it.
			/// </summary>
			public System.Action<Fenvarex.Control.RollupControlGridPanel> type_filter;

			public ComboFilterState()
			{
			}
		}

	}
}
