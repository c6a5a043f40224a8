/*
 * Inspector event handlers write each edited detail, goal and falloff field into the solution
 * through SolutionManager.Instance.SetValue, keyed by a string, and then ask
 * ApplicationManager.Instance for a scene repaint. Each nested class holds one control in its
 * field c and exposes methods to be attached to that control's events. Every method first checks
 * InRefreshInspectorContainer, so values loaded into the controls are not written back. The first
 * SetValue argument says whether the write becomes an undo step. Numbers and colors are written
 * unrecorded while they change, then a release or commit restores the start value unrecorded and
 * records the final one. Type combos also run a filter delegate that enables or disables dependent
 * controls on the parent RollupControlGridPanel.
 */
using System;
using System.Windows.Forms;
using Fenvarex.BM;
using Fenvarex.BM.Enums;
using Fenvarex.Control;
using Fenvarex.Math;
using ComboBox = Fenvarex.Control.ComboBox;
using CheckBox = Fenvarex.Control.CheckBox;
using Vector3 = Fenvarex.Math.Vector3;

namespace Fenvarex.BM.IdeCore
{
	public partial class IdeNodeInspectorBuilder
	{
		private sealed partial class QuadTypeHandler
		{
			/// <summary>
			/// Every method below reads the selection from c, so it must be set before the handlers
			/// are attached; a null c throws on the first event.
			/// </summary>
			public ComboBox c;
			/// <summary>
			/// Delegate run by the change handler and by FilterPanel and RefilterPanel, with the
			/// panel whose controls are toggled. It is assigned from outside, and invoking it while
			/// null throws.
			/// </summary>
			public Action<RollupControlGridPanel> type_filter;

			/// <summary>
			/// Maps the selected QuadType to the enabled state of the control keyed
			/// "Detail_Basic_FacingType". The cast is applied to the value returned by
			/// TypeConstIndexFromSelectedIndex, not to the raw selected index.
			/// </summary>
			public void ApplyTypeFilter(RollupControlGridPanel panel)
			{
				// Facing type is only editable for Polygon and for values not listed here. Every
				// billboard-style quad orients itself, so the field is disabled for them.
				switch ((QuadType)c.TypeConstIndexFromSelectedIndex())
				{
					// Each case sets the flag explicitly instead of falling through. A QuadType
					// member added later lands in default and leaves the field enabled.
					case QuadType.Billboard:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					case QuadType.Facing:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					// Polygon is the only named QuadType that keeps the field editable.
					case QuadType.Polygon:
						panel.SetControlEnabled("Detail_Basic_FacingType", true);
						break;
					case QuadType.Directional:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					case QuadType.Polyline:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					case QuadType.DirectionalPolyline:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					// Also reached by any integer outside the named QuadType members, because
					// casting an int to an enum does not check its range.
					default:
						panel.SetControlEnabled("Detail_Basic_FacingType", true);
						break;
				}
				// Redraw so the enabled and disabled states show at once.
				panel.Invalidate();
			}

			/// <summary>
			/// Attached to the combo's selection change. Inside the guard the order is: store the
			/// value, mark c validated, refresh the enabled states, then request a scene redraw.
			/// </summary>
			public void OnSelectedIndexChanged(object sender, EventArgs e)
			{
				// While the inspector is being refilled from the project, setting control values
				// raises this event too. The guard stops those loads from being written back as
				// user edits and undo steps.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The true first argument records this change as an undo step. A combo
					// selection is a single discrete edit.
					SolutionManager.Instance.SetValue(true, "Detail_Basic_QuadType", (QuadType)c.TypeConstIndexFromSelectedIndex());
					// Reached only after SetValue returns, so if the store throws, the control is
					// never marked validated.
					c.ValueValidate = ValueValidateType.Validate;
					// The control must sit directly in a RollupControlGridPanel, or this cast
					// throws. The filter runs after the value is stored so the panel matches the
					// new type.
					type_filter((RollupControlGridPanel)c.Parent);
					// Only the scene view is flagged. A quad type change does not rebuild the
					// timeline, unlike the goal shape change.
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Called when the panel is first built, so dependent fields start in the right state
			/// without a value change.
			/// </summary>
			public void FilterPanel(RollupControlGridPanel p)
			{
				// Invokes the same delegate as the change handler, but writes nothing to the
				// solution and requests no repaint.
				type_filter(p);
			}

			/// <summary>
			/// Called when the panel is shown again. The enabled states must follow the selection,
			/// which may have changed through undo.
			/// </summary>
			public void RefilterPanel(RollupControlGridPanel p)
			{
				// Does exactly what FilterPanel does. No state is kept between calls, so running
				// it any number of times gives the same enabled states for the same selection.
				type_filter(p);
			}
		}

		/// <summary>
		/// Inspector handler for the model type combo. It stores the choice and enables facing type
		/// only for types that do not orient themselves.
		/// </summary>
		private sealed class ModelTypeHandler
		{
			/// <summary>
			/// Read by every method in this class, so it must be assigned before the events are
			/// attached.
			/// </summary>
			public ComboBox c;
			/// <summary>
			/// Assigned from outside and invoked on change, build and re-show; a null value throws
			/// at any of those calls.
			/// </summary>
			public Action<RollupControlGridPanel> type_filter;

			/// <summary>
			/// Reads the selection as ModelType. Standard is the named value that enables the
			/// control keyed "Detail_Basic_FacingType"; Billboard, Facing, Directional, Polyline
			/// and DirectionalPolyline disable it.
			/// </summary>
			public void ApplyTypeFilter(RollupControlGridPanel panel)
			{
				// Same rule as for quads: only Polygon and unlisted values keep facing type
				// editable.
				switch ((ModelType)c.TypeConstIndexFromSelectedIndex())
				{
					case ModelType.Billboard:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					case ModelType.Facing:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					case ModelType.Standard:
						panel.SetControlEnabled("Detail_Basic_FacingType", true);
						break;
					case ModelType.Directional:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					case ModelType.Polyline:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					case ModelType.DirectionalPolyline:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					// Any value not named above, including an out-of-range integer, leaves the
					// field enabled.
					default:
						panel.SetControlEnabled("Detail_Basic_FacingType", true);
						break;
				}
				// Runs after every case, so the redraw happens whichever branch was taken.
				panel.Invalidate();
			}

			/// <summary>
			/// Same flow as the quad handler, but the value is stored under
			/// "Detail_Basic_ModelType" as a ModelType.
			/// </summary>
			public void OnSelectedIndexChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(true, "Detail_Basic_ModelType", (ModelType)c.TypeConstIndexFromSelectedIndex());
					c.ValueValidate = ValueValidateType.Validate;
					// The value is already stored when this runs. If c.Parent is not a
					// RollupControlGridPanel, the cast throws, the solution keeps the new type and
					// the panel is not refiltered.
					type_filter((RollupControlGridPanel)c.Parent);
					// Scene view only; no timeline rebuild.
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Applies the current selection to the panel without writing to the solution.
			/// </summary>
			public void FilterPanel(RollupControlGridPanel p)
			{
				type_filter(p);
			}

			/// <summary>
			/// Same call as FilterPanel.
			/// </summary>
			public void RefilterPanel(RollupControlGridPanel p)
			{
				type_filter(p);
			}
		}

		/// <summary>
		/// Inspector handler for the stripe type combo. Only the two billboard kinds disable the
		/// facing type.
		/// </summary>
		private sealed class StripeTypeHandler
		{
			/// <summary>
			/// Source of the StripeType selection for every method here.
			/// </summary>
			public ComboBox c;
			/// <summary>
			/// Same contract as in the other type handlers: assigned from outside, and it must be
			/// non-null before any method calls it.
			/// </summary>
			public Action<RollupControlGridPanel> type_filter;

			/// <summary>
			/// Only Billboard and Facing are handled apart from the rest. There are no Directional
			/// or Polyline cases, so every other stripe value ends up enabled.
			/// </summary>
			public void ApplyTypeFilter(RollupControlGridPanel panel)
			{
				switch ((StripeType)c.TypeConstIndexFromSelectedIndex())
				{
					case StripeType.Billboard:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					case StripeType.Facing:
						panel.SetControlEnabled("Detail_Basic_FacingType", false);
						break;
					// Polygon and default give the same result, so removing this case would not
					// change the behavior.
					case StripeType.Polygon:
						panel.SetControlEnabled("Detail_Basic_FacingType", true);
						break;
					default:
						panel.SetControlEnabled("Detail_Basic_FacingType", true);
						break;
				}
				panel.Invalidate();
			}

			/// <summary>
			/// Stores under "Detail_Basic_StripeType" with an undo step, then refilters the parent
			/// panel and redraws the scene.
			/// </summary>
			public void OnSelectedIndexChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(true, "Detail_Basic_StripeType", (StripeType)c.TypeConstIndexFromSelectedIndex());
					c.ValueValidate = ValueValidateType.Validate;
					type_filter((RollupControlGridPanel)c.Parent);
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Runs the filter for the current selection without storing anything.
			/// </summary>
			public void FilterPanel(RollupControlGridPanel p)
			{
				type_filter(p);
			}

			/// <summary>
			/// Same as FilterPanel.
			/// </summary>
			public void RefilterPanel(RollupControlGridPanel p)
			{
				type_filter(p);
			}
		}

		/// <summary>
		/// Facing type has no dependent fields, so no filter runs after it is stored.
		/// </summary>
		private sealed class FacingTypeHandler
		{
			/// <summary>
			/// Source of the FacingType selection.
			/// </summary>
			public ComboBox c;

			/// <summary>
			/// Stores under "Detail_Basic_FacingType", the same key the quad, model and stripe
			/// handlers use to enable or disable this control.
			/// </summary>
			public void OnSelectedIndexChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(true, "Detail_Basic_FacingType", (FacingType)c.TypeConstIndexFromSelectedIndex());
					// Marks the combo validated after the store.
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Stores the soft toggle as one undo step and redraws the scene.
		/// </summary>
		private sealed class EnableSoftHandler
		{
			/// <summary>
			/// Checkbox whose Checked state is stored.
			/// </summary>
			public CheckBox c;

			/// <summary>
			/// A toggle has no drag, so each change is recorded directly with true as the first
			/// argument.
			/// </summary>
			public void OnCheckedChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Checked is stored as a bool under "Detail_Soft_EnableSoft".
					SolutionManager.Instance.SetValue(true, "Detail_Soft_EnableSoft", c.Checked);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Number field with drag support. Intermediate drag values are written without undo, and
		/// the release folds the whole drag into one step.
		/// </summary>
		private sealed class SoftThresholdHandler
		{
			/// <summary>
			/// Supplies Value, InDragging and DragBeginValue, which both methods read.
			/// </summary>
			public NumberEdit c;

			/// <summary>
			/// Runs on every value change, including each step of a drag.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// During a drag, InDragging is true, so each intermediate value is stored
					// without an undo entry. Typed edits are recorded directly.
					SolutionManager.Instance.SetValue(!c.InDragging, "Detail_Soft_Threshold", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Runs when a drag is released and relies on DragBeginValue still holding the value
			/// from before the drag.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				// If the release value equals the start value, nothing is recorded, so a click
				// without movement leaves no empty undo step.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					// Order matters. The start value is first restored without recording, then the
					// final value is set with recording. The undo step then spans the whole drag,
					// e.g. 0.2 to 0.8, rather than the last small move.
					SolutionManager.Instance.SetValue(false, "Detail_Soft_Threshold", (float)c.DragBeginValue);
					// Without this second call, the solution would stay at the start value while
					// the control shows the final one.
					SolutionManager.Instance.SetValue(true, "Detail_Soft_Threshold", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Enables only the goal fields that the chosen shape uses. The shape also changes the
		/// timeline, so that view is rebuilt.
		/// </summary>
		private sealed class FieldGoalShapeTypeHandler
		{
			/// <summary>
			/// Combo read as FieldGoalShapeType by every method here.
			/// </summary>
			public ComboBox c;
			/// <summary>
			/// Filter delegate, assigned from outside. The change handler invokes it with the
			/// parent panel; build and re-show pass their own panel.
			/// </summary>
			public Action<RollupControlGridPanel> type_filter;

			/// <summary>
			/// Sets eleven goal controls for each shape, and every case writes all eleven, so the
			/// result never depends on the previous shape. Switching from Model to Point, for
			/// example, turns "Goal_Basic_ModelName" and "Goal_Area_Scale" off and keeps the term
			/// and position keys on.
			/// </summary>
			public void ApplyTypeFilter(RollupControlGridPanel panel)
			{
				switch ((FieldGoalShapeType)c.TypeConstIndexFromSelectedIndex())
				{
					// A point has no extent: no model, radii, scale or angle ranges. Term and
					// initial position always stay editable.
					case FieldGoalShapeType.Point:
						panel.SetControlEnabled("Goal_Basic_ModelName", false);
						panel.SetControlEnabled("Goal_Area_Inside", false);
						panel.SetControlEnabled("Goal_Area_Outside", false);
						panel.SetControlEnabled("Goal_Area_Scale", false);
						panel.SetControlEnabled("Goal_HorizontalArea_StartAngle", false);
						panel.SetControlEnabled("Goal_HorizontalArea_EndAngle", false);
						panel.SetControlEnabled("Goal_VerticalArea_StartAngle", false);
						panel.SetControlEnabled("Goal_VerticalArea_EndAngle", false);
						panel.SetControlEnabled("Goal_Term_Start", true);
						panel.SetControlEnabled("Goal_Term_End", true);
						panel.SetControlEnabled("Goal_Position_Initial", true);
						break;
					// A full sphere uses inner and outer radius but no angle limits.
					case FieldGoalShapeType.Sphere:
						// Sphere differs from Point only in enabling "Goal_Area_Inside" and
						// "Goal_Area_Outside".
						panel.SetControlEnabled("Goal_Basic_ModelName", false);
						panel.SetControlEnabled("Goal_Area_Inside", true);
						panel.SetControlEnabled("Goal_Area_Outside", true);
						panel.SetControlEnabled("Goal_Area_Scale", false);
						panel.SetControlEnabled("Goal_HorizontalArea_StartAngle", false);
						panel.SetControlEnabled("Goal_HorizontalArea_EndAngle", false);
						panel.SetControlEnabled("Goal_VerticalArea_StartAngle", false);
						panel.SetControlEnabled("Goal_VerticalArea_EndAngle", false);
						panel.SetControlEnabled("Goal_Term_Start", true);
						panel.SetControlEnabled("Goal_Term_End", true);
						panel.SetControlEnabled("Goal_Position_Initial", true);
						break;
					// A cube is limited both horizontally and vertically, so all four
					// angles apply.
					case FieldGoalShapeType.Cube:
						// Cube enables every control except the model name and the scale.
						panel.SetControlEnabled("Goal_Basic_ModelName", false);
						panel.SetControlEnabled("Goal_Area_Inside", true);
						panel.SetControlEnabled("Goal_Area_Outside", true);
						panel.SetControlEnabled("Goal_Area_Scale", false);
						panel.SetControlEnabled("Goal_HorizontalArea_StartAngle", true);
						panel.SetControlEnabled("Goal_HorizontalArea_EndAngle", true);
						panel.SetControlEnabled("Goal_VerticalArea_StartAngle", true);
						panel.SetControlEnabled("Goal_VerticalArea_EndAngle", true);
						panel.SetControlEnabled("Goal_Term_Start", true);
						panel.SetControlEnabled("Goal_Term_End", true);
						panel.SetControlEnabled("Goal_Position_Initial", true);
						break;
					// A cylinder is limited only around the horizontal plane. The vertical
					// angles stay off.
					case FieldGoalShapeType.Cylinder:
						// Cylinder is Cube without the two vertical angle controls.
						panel.SetControlEnabled("Goal_Basic_ModelName", false);
						panel.SetControlEnabled("Goal_Area_Inside", true);
						panel.SetControlEnabled("Goal_Area_Outside", true);
						panel.SetControlEnabled("Goal_Area_Scale", false);
						panel.SetControlEnabled("Goal_HorizontalArea_StartAngle", true);
						panel.SetControlEnabled("Goal_HorizontalArea_EndAngle", true);
						panel.SetControlEnabled("Goal_VerticalArea_StartAngle", false);
						panel.SetControlEnabled("Goal_VerticalArea_EndAngle", false);
						panel.SetControlEnabled("Goal_Term_Start", true);
						panel.SetControlEnabled("Goal_Term_End", true);
						panel.SetControlEnabled("Goal_Position_Initial", true);
						break;
					// A model shape takes its extent from the named model and its scale, not from
					// radii or angles.
					case FieldGoalShapeType.Model:
						// Model is the only named shape that enables "Goal_Basic_ModelName" and
						// "Goal_Area_Scale". For those four area controls it is the exact inverse
						// of Sphere.
						panel.SetControlEnabled("Goal_Basic_ModelName", true);
						panel.SetControlEnabled("Goal_Area_Inside", false);
						panel.SetControlEnabled("Goal_Area_Outside", false);
						panel.SetControlEnabled("Goal_Area_Scale", true);
						panel.SetControlEnabled("Goal_HorizontalArea_StartAngle", false);
						panel.SetControlEnabled("Goal_HorizontalArea_EndAngle", false);
						panel.SetControlEnabled("Goal_VerticalArea_StartAngle", false);
						panel.SetControlEnabled("Goal_VerticalArea_EndAngle", false);
						panel.SetControlEnabled("Goal_Term_Start", true);
						panel.SetControlEnabled("Goal_Term_End", true);
						panel.SetControlEnabled("Goal_Position_Initial", true);
						break;
					// Unknown shape values enable everything, so no field is left locked.
					default:
						panel.SetControlEnabled("Goal_Basic_ModelName", true);
						panel.SetControlEnabled("Goal_Area_Inside", true);
						panel.SetControlEnabled("Goal_Area_Outside", true);
						panel.SetControlEnabled("Goal_Area_Scale", true);
						panel.SetControlEnabled("Goal_HorizontalArea_StartAngle", true);
						panel.SetControlEnabled("Goal_HorizontalArea_EndAngle", true);
						panel.SetControlEnabled("Goal_VerticalArea_StartAngle", true);
						panel.SetControlEnabled("Goal_VerticalArea_EndAngle", true);
						panel.SetControlEnabled("Goal_Term_Start", true);
						panel.SetControlEnabled("Goal_Term_End", true);
						panel.SetControlEnabled("Goal_Position_Initial", true);
						break;
				}
				panel.Invalidate();
			}

			/// <summary>
			/// Stores under "Goal_Basic_FieldGoalShapeType" with an undo step. This is the only
			/// handler here that also requests a timeline rebuild.
			/// </summary>
			public void OnSelectedIndexChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(true, "Goal_Basic_FieldGoalShapeType", (FieldGoalShapeType)c.TypeConstIndexFromSelectedIndex());
					c.ValueValidate = ValueValidateType.Validate;
					type_filter((RollupControlGridPanel)c.Parent);
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					// The shape change alters what the timeline shows. A force rebuild is needed
					// because a plain redraw would keep the old layout.
					detail.TimelineView = true;
					detail.TimelineViewForceRebuild = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Filters without storing or repainting, so building the panel does not rebuild the
			/// timeline.
			/// </summary>
			public void FilterPanel(RollupControlGridPanel p)
			{
				type_filter(p);
			}

			/// <summary>
			/// Same as FilterPanel.
			/// </summary>
			public void RefilterPanel(RollupControlGridPanel p)
			{
				type_filter(p);
			}
		}

		/// <summary>
		/// Each text change is stored as its own undo step, unlike dragged numbers.
		/// </summary>
		private sealed class GoalModelNameHandler
		{
			/// <summary>
			/// Resource select box whose Text is stored as the goal model name.
			/// </summary>
			public InspectorViewResourceSelectBox c;

			/// <summary>
			/// Every raised change stores the full current Text as a new recorded step. There is no
			/// begin value and no merge step like the number fields have.
			/// </summary>
			public void OnTextChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(true, "Goal_Basic_ModelName", c.Text);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Handlers for the inner radius field, stored as a float under "Goal_Area_Inside". It uses
		/// the same drag scheme as the soft threshold and, unlike the vector fields, is not
		/// multiplied by Range.
		/// </summary>
		private sealed class GoalAreaInsideHandler
		{
			public NumberEdit c;

			/// <summary>
			/// Recorded only when no drag is in progress.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Area_Inside", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Collapses a drag into one recorded change from the pre-drag value to the final
			/// value.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				// Both sides are cast to float before comparing, so the check works at the
				// precision SetValue receives.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					SolutionManager.Instance.SetValue(false, "Goal_Area_Inside", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Goal_Area_Inside", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Vector field for the outer area. Each axis has its own change and drag-end handler. The
		/// three flags passed to SetValue mark which component was edited: X, Y or Z.
		/// </summary>
		private sealed class GoalAreaOutsideHandler
		{
			/// <summary>
			/// Per-axis values, drag state and validation marks all come from c.
			/// </summary>
			public VectorEdit c;

			/// <summary>
			/// Runs on each change of the X component, including during drags.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The shown values are multiplied by the application range before storing.
					// With Range 10, a shown X of 0.5 stores 5.
					float range = (float)ApplicationManager.Instance.Range;
					// All three components are sent, but only the flagged one is marked as
					// changed.
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Area_Outside", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), true, false, false);
					// Only the X validation mark is set; the Y and Z marks are left as they were.
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Collapses an X drag into one recorded step.
			/// </summary>
			public void OnDragEndX(object sender, MouseEventArgs e)
			{
				// Only the edited axis is compared, because each axis drags on its own.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// The start value is restored on the dragged axis only. The other two keep
					// their current values, so the undo step covers just that axis.
					float range = (float)ApplicationManager.Instance.Range;
					// With Range 10, an X drag from 0.2 to 0.6 while Y shows 1 and Z shows 3
					// writes (2, 10, 30) unrecorded, then (6, 10, 30) recorded.
					SolutionManager.Instance.SetValue(false, "Goal_Area_Outside", new Vector3((float)c.DragBeginValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), true, false, false);
					SolutionManager.Instance.SetValue(true, "Goal_Area_Outside", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Y counterpart of the X change handler; the flags are false, true, false.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					float range = (float)ApplicationManager.Instance.Range;
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Area_Outside", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Y drag end: only the Y slot of the unrecorded write takes DragBeginValueY.
			/// </summary>
			public void OnDragEndY(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					// Range is read once and used for both writes, so the restore and the final
					// value use the same scale.
					float range = (float)ApplicationManager.Instance.Range;
					SolutionManager.Instance.SetValue(false, "Goal_Area_Outside", new Vector3((float)c.ValueX * range, (float)c.DragBeginValueY * range, (float)c.ValueZ * range), false, true, false);
					SolutionManager.Instance.SetValue(true, "Goal_Area_Outside", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Z counterpart; the flags are false, false, true.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					float range = (float)ApplicationManager.Instance.Range;
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Area_Outside", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Z drag end, with DragBeginValueZ in the Z slot of the first write.
			/// </summary>
			public void OnDragEndZ(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					float range = (float)ApplicationManager.Instance.Range;
					SolutionManager.Instance.SetValue(false, "Goal_Area_Outside", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.DragBeginValueZ * range), false, false, true);
					SolutionManager.Instance.SetValue(true, "Goal_Area_Outside", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Same per-axis scheme as the outer area, applied to the model scale used by the Model
		/// shape.
		/// </summary>
		private sealed class GoalAreaScaleHandler
		{
			/// <summary>
			/// Vector control for the scale, with the same members as the outer area control.
			/// </summary>
			public VectorEdit c;

			/// <summary>
			/// X change for the scale, flagged true, false, false.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Range scaling as for the outer area: with Range 2, a shown 1.5 stores 3.
					float range = (float)ApplicationManager.Instance.Range;
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Area_Scale", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Restores X to its pre-drag value without recording, then records the final vector.
			/// </summary>
			public void OnDragEndX(object sender, MouseEventArgs e)
			{
				// A drag that ends where it began leaves no undo entry.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					float range = (float)ApplicationManager.Instance.Range;
					// With Range 2, an X drag from 1 to 1.5 while Y and Z show 1 writes (2, 2, 2)
					// unrecorded, then (3, 2, 2) recorded.
					SolutionManager.Instance.SetValue(false, "Goal_Area_Scale", new Vector3((float)c.DragBeginValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), true, false, false);
					SolutionManager.Instance.SetValue(true, "Goal_Area_Scale", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Y change, flagged false, true, false.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					float range = (float)ApplicationManager.Instance.Range;
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Area_Scale", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Y drag end; the unrecorded write puts DragBeginValueY in the Y slot.
			/// </summary>
			public void OnDragEndY(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					float range = (float)ApplicationManager.Instance.Range;
					SolutionManager.Instance.SetValue(false, "Goal_Area_Scale", new Vector3((float)c.ValueX * range, (float)c.DragBeginValueY * range, (float)c.ValueZ * range), false, true, false);
					SolutionManager.Instance.SetValue(true, "Goal_Area_Scale", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Z change, flagged false, false, true.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					float range = (float)ApplicationManager.Instance.Range;
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Area_Scale", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Z drag end, with the same two-write sequence using DragBeginValueZ.
			/// </summary>
			public void OnDragEndZ(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					float range = (float)ApplicationManager.Instance.Range;
					SolutionManager.Instance.SetValue(false, "Goal_Area_Scale", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.DragBeginValueZ * range), false, false, true);
					SolutionManager.Instance.SetValue(true, "Goal_Area_Scale", new Vector3((float)c.ValueX * range, (float)c.ValueY * range, (float)c.ValueZ * range), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Horizontal start angle, used by both sector shapes. Drag handling follows the
		/// single-step undo pattern.
		/// </summary>
		private sealed class GoalHorizontalAreaStartAngleHandler
		{
			/// <summary>
			/// Angle field read by both methods.
			/// </summary>
			public NumberEdit c;

			/// <summary>
			/// Stores the angle as a float under "Goal_HorizontalArea_StartAngle"; the value is not
			/// scaled by Range.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_HorizontalArea_StartAngle", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				// The start value is written unrecorded, then the final value recorded, so one
				// undo returns to the pre-drag angle.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					// A drag from 30 to 90 writes 30 unrecorded, then 90 recorded.
					SolutionManager.Instance.SetValue(false, "Goal_HorizontalArea_StartAngle", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Goal_HorizontalArea_StartAngle", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Horizontal end angle, with the same drag and undo handling as the start angle.
		/// </summary>
		private sealed class GoalHorizontalAreaEndAngleHandler
		{
			/// <summary>
			/// Angle field read by both methods.
			/// </summary>
			public NumberEdit c;

			/// <summary>
			/// Stored under "Goal_HorizontalArea_EndAngle", unscaled, and recorded only when not
			/// dragging.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_HorizontalArea_EndAngle", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Does nothing when the drag ends at its start value.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					SolutionManager.Instance.SetValue(false, "Goal_HorizontalArea_EndAngle", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Goal_HorizontalArea_EndAngle", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}

		/// <summary>
		/// Handlers for the vertical start angle, which the shape filter enables only for Cube and
		/// for unlisted shape values.
		/// </summary>
		private sealed class GoalVerticalAreaStartAngleHandler
		{
			public NumberEdit c;

			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Unrecorded while dragging. The drag-end handler records the whole drag as
					// one step.
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_VerticalArea_StartAngle", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}

			/// <summary>
			/// Same restore-then-record sequence over the whole drag.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					SolutionManager.Instance.SetValue(false, "Goal_VerticalArea_StartAngle", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Goal_VerticalArea_StartAngle", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					RepaintDetail detail = new RepaintDetail();
					detail.SceneView = true;
					ApplicationManager.Instance.Repaint(detail);
				}
			}
		}
	

		/// <summary>
		/// Handlers for "Goal_VerticalArea_EndAngle".
		/// </summary>
		private sealed class GoalVerticalAreaEndAngleHandler
		{
			/// <summary>
			/// Vertical end angle field; like the start angle, it is enabled only for Cube and
			/// unlisted shapes.
			/// </summary>
			public NumberEdit c;

			/// <summary>
			/// The object initializer builds the same scene-only RepaintDetail as the separate
			/// assignments in the handlers above.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_VerticalArea_EndAngle", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// No step is recorded when the value did not move.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					SolutionManager.Instance.SetValue(false, "Goal_VerticalArea_EndAngle", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Goal_VerticalArea_EndAngle", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Goal_Term_Start".
		/// </summary>
		private sealed class GoalTermStartHandler
		{
			/// <summary>
			/// Term start field; the shape filter enables it for every shape.
			/// </summary>
			public NumberEdit c;

			/// <summary>
			/// Stored unscaled under "Goal_Term_Start". Only the scene view is redrawn; the
			/// timeline rebuild that the shape handler requests is not asked for here.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Term_Start", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Same restore-then-record sequence as the angle fields.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					SolutionManager.Instance.SetValue(false, "Goal_Term_Start", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Goal_Term_Start", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Goal_Term_End".
		/// </summary>
		private sealed class GoalTermEndHandler
		{
			/// <summary>
			/// Term end field, enabled for every shape.
			/// </summary>
			public NumberEdit c;

			/// <summary>
			/// Nothing here relates the end to the start; each term value is stored on its own.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Term_End", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Restores and records around a drag, skipped when the value is unchanged.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					SolutionManager.Instance.SetValue(false, "Goal_Term_End", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Goal_Term_End", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Goal_Position_Initial".
		/// </summary>
		private sealed class GoalPositionInitialHandler
		{
			/// <summary>
			/// Vector field for the initial position, enabled for every shape.
			/// </summary>
			public VectorEdit c;

			/// <summary>
			/// Uses the same shown-times-Range rule as the outer area, but reads Range from
			/// ApplicationManager.Instance for each component instead of once into a local.
			/// </summary>
			public void OnValueXChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// With Range 10 and shown values (0.1, 0.2, 0.3), the stored vector is (1, 2,
					// 3), flagged as an X change.
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Position_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Here the method names put DragEnd after the axis, unlike the outer area and scale
			/// handlers, so event wiring must use these names.
			/// </summary>
			public void OnValueXDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
				{
					// Restores X from DragBeginValueX without recording; Y and Z carry their
					// current values.
					SolutionManager.Instance.SetValue(false, "Goal_Position_Initial", new Fenvarex.Math.Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					SolutionManager.Instance.SetValue(true, "Goal_Position_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
					c.ValueValidateX = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y change, flags false, true, false.
			/// </summary>
			public void OnValueYChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Position_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Y drag end, restoring DragBeginValueY in the Y slot first.
			/// </summary>
			public void OnValueYDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
				{
					SolutionManager.Instance.SetValue(false, "Goal_Position_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					SolutionManager.Instance.SetValue(true, "Goal_Position_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
					c.ValueValidateY = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z change, flags false, false, true.
			/// </summary>
			public void OnValueZChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Goal_Position_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Z drag end, with DragBeginValueZ in the Z slot of the first write.
			/// </summary>
			public void OnValueZDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
				{
					SolutionManager.Instance.SetValue(false, "Goal_Position_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					SolutionManager.Instance.SetValue(true, "Goal_Position_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
					c.ValueValidateZ = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Falloff_EnableFalloff".
		/// </summary>
		private sealed class FalloffEnableFalloffHandler
		{
			public Fenvarex.Control.CheckBox c;

			/// <summary>
			/// Recorded directly on each toggle, as with the soft toggle.
			/// </summary>
			public void OnCheckedChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Checked is read after casting c to the System.Windows.Forms.CheckBox type,
					// while EnableSoftHandler reads c.Checked directly.
					SolutionManager.Instance.SetValue(true, "Falloff_EnableFalloff", ((System.Windows.Forms.CheckBox)c).Checked);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Falloff_Rate_Value_Initial".
		/// </summary>
		private sealed class FalloffRateValueInitialHandler
		{
			public NumberEdit c;

			/// <summary>
			/// Stored unscaled under "Falloff_Rate_Value_Initial" and left unrecorded while
			/// dragging.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Falloff_Rate_Value_Initial", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Produces one recorded step for each completed drag.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					SolutionManager.Instance.SetValue(false, "Falloff_Rate_Value_Initial", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Falloff_Rate_Value_Initial", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Falloff_Begin_Rgb_Value_Initial".
		/// </summary>
		private sealed class FalloffBeginRgbValueInitialHandler
		{
			/// <summary>
			/// Color button that supplies Color and PopupBeginColor.
			/// </summary>
			public CustomColorSelectButton c;

			/// <summary>
			/// Every live color change is written unrecorded, so none of them adds an undo step on
			/// its own.
			/// </summary>
			public void OnColorChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Each channel of c.Color is cast to float and packed as R, G, B, A into a
					// ColorRGBA, passed as read with no scaling.
					SolutionManager.Instance.SetValue(false, "Falloff_Begin_Rgb_Value_Initial", new Fenvarex.Util.ColorRGBA((float)c.Color.R, (float)c.Color.G, (float)c.Color.B, (float)c.Color.A));
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Unlike the drag handlers, no check is made that the value moved, so a commit where
			/// PopupBeginColor equals Color still records a step.
			/// </summary>
			public void OnColorCommitted(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// Restores the color held in PopupBeginColor without recording, then records
					// the current color, so one undo returns to PopupBeginColor.
					SolutionManager.Instance.SetValue(false, "Falloff_Begin_Rgb_Value_Initial", new Fenvarex.Util.ColorRGBA((float)c.PopupBeginColor.R, (float)c.PopupBeginColor.G, (float)c.PopupBeginColor.B, (float)c.PopupBeginColor.A));
					SolutionManager.Instance.SetValue(true, "Falloff_Begin_Rgb_Value_Initial", new Fenvarex.Util.ColorRGBA((float)c.Color.R, (float)c.Color.G, (float)c.Color.B, (float)c.Color.A));
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Falloff_Begin_Alpha_Value_Initial".
		/// </summary>
		private sealed class FalloffBeginAlphaValueInitialHandler
		{
			public NumberEdit c;

			/// <summary>
			/// Alpha is stored apart from the RGB button, under
			/// "Falloff_Begin_Alpha_Value_Initial", and follows the number-field drag scheme.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Falloff_Begin_Alpha_Value_Initial", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Produces one recorded step for each completed drag.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					// A drag from 1 to 0.25 writes 1 unrecorded, then 0.25 recorded.
					SolutionManager.Instance.SetValue(false, "Falloff_Begin_Alpha_Value_Initial", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Falloff_Begin_Alpha_Value_Initial", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Falloff_End_Rgb_Value_Initial".
		/// </summary>
		private sealed class FalloffEndRgbValueInitialHandler
		{
			/// <summary>
			/// Color button for the end color, with the same members as the begin color button.
			/// </summary>
			public CustomColorSelectButton c;

			/// <summary>
			/// Live changes are written unrecorded under "Falloff_End_Rgb_Value_Initial".
			/// </summary>
			public void OnColorChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(false, "Falloff_End_Rgb_Value_Initial", new Fenvarex.Util.ColorRGBA((float)c.Color.R, (float)c.Color.G, (float)c.Color.B, (float)c.Color.A));
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// On commit, PopupBeginColor is restored unrecorded and then c.Color is recorded, with
			/// no equality check first.
			/// </summary>
			public void OnColorCommitted(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(false, "Falloff_End_Rgb_Value_Initial", new Fenvarex.Util.ColorRGBA((float)c.PopupBeginColor.R, (float)c.PopupBeginColor.G, (float)c.PopupBeginColor.B, (float)c.PopupBeginColor.A));
					SolutionManager.Instance.SetValue(true, "Falloff_End_Rgb_Value_Initial", new Fenvarex.Util.ColorRGBA((float)c.Color.R, (float)c.Color.G, (float)c.Color.B, (float)c.Color.A));
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}

		/// <summary>
		/// Handlers for "Falloff_End_Alpha_Value_Initial".
		/// </summary>
		private sealed class FalloffEndAlphaValueInitialHandler
		{
			public NumberEdit c;

			/// <summary>
			/// Stored under "Falloff_End_Alpha_Value_Initial" and left unrecorded during drags.
			/// </summary>
			public void OnValueChanged(object sender, EventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!c.InDragging, "Falloff_End_Alpha_Value_Initial", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}

			/// <summary>
			/// Restores DragBeginValue without recording, then records Value, but only when the two
			/// differ as floats.
			/// </summary>
			public void OnDragEnd(object sender, MouseEventArgs e)
			{
				if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
				{
					SolutionManager.Instance.SetValue(false, "Falloff_End_Alpha_Value_Initial", (float)c.DragBeginValue);
					SolutionManager.Instance.SetValue(true, "Falloff_End_Alpha_Value_Initial", (float)c.Value);
					c.ValueValidate = ValueValidateType.Validate;
					ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
				}
			}
		}
}
}
