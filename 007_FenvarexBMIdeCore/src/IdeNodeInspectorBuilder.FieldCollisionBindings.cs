/*
 * Wires the inspector controls of a field collision object so that edits flow into the solution
 * and the views redraw. Each combo-box binder does three things: it stores the chosen enum value
 * under a fixed key, runs a local filter that enables or disables dependent controls in the same
 * panel, and returns that filter through two out delegates so the caller can apply it to a panel
 * again. Each vector binder stores the whole vector whenever one component changes, and on mouse
 * release writes it again, from the drag-start value to the final one. Every handler does nothing
 * while the application reports an inspector refresh in progress. Size and position vectors are
 * scaled by the application Range, while axis and slope vectors are stored as entered.
 */
using System;


using Fenvarex.Math;
using Fenvarex.Control;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IdeCore
{
    public partial class IdeNodeInspectorBuilder
    {
		#region Collision Object
		#region Basic
		#region ShapeType
		/// <summary>
		/// Binds the shape-type combo box. Plane enables the plane-type control, Cube and Sphere
		/// disable it, and any other value enables it. The executeHandler and refreshHandler
		/// returned here both just run that filter on the panel they are given. This lets the
		/// enabled states be rebuilt from the current selection without the selection having to
		/// change.
		/// </summary>
		private void BindFieldCollisionShapeType(ComboBox c
			, out Action<RollupControlGridPanel> executeHandler
			, out Action<RollupControlGridPanel> refreshHandler)
		{
			Action<RollupControlGridPanel> type_filter = (panel) => {
				// The switch runs on the same TypeConstIndexFromSelectedIndex result, cast to the
				// enum, that the change handler below stores, so the enabled states and the stored
				// setting follow the same value.
				switch ((FieldCollisionShapeType)c.TypeConstIndexFromSelectedIndex())
				{
				case FieldCollisionShapeType.Plane:
					panel.SetControlEnabled("Field_Basic_FieldPlaneType", true);
					break;

				case FieldCollisionShapeType.Cube:
					panel.SetControlEnabled("Field_Basic_FieldPlaneType", false);
					break;

				case FieldCollisionShapeType.Sphere:
					panel.SetControlEnabled("Field_Basic_FieldPlaneType", false);
					break;
				
				default:
					panel.SetControlEnabled("Field_Basic_FieldPlaneType", true);
					break;
				}

				// Invalidate comes after all SetControlEnabled calls, so the panel redraws once
				// with the final states.
				panel.Invalidate();
			};

			c.SelectedIndexChanged += delegate {
				// While the inspector is being refreshed, the change is skipped. Values pushed
				// into the controls during that rebuild are therefore not written back into the
				// solution as if the user had edited them.
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// A combo selection is a single discrete change, so the first argument is
					// always true here, unlike the vector handlers, which pass false while a drag
					// is under way.
					SolutionManager.Instance.SetValue(true
						, "Field_Basic_FieldCollisionShapeType"
						, (FieldCollisionShapeType)c.TypeConstIndexFromSelectedIndex()
						);

					c.ValueValidate = ValueValidateType.Validate;

					// The combo box's direct parent must be a RollupControlGridPanel, or this cast
					// throws InvalidCastException. The filter runs after SetValue, so the panel
					// reflects the value just stored.
					type_filter((RollupControlGridPanel)c.Parent);
						
					// A shape change only asks for the scene view; the size, position, axis and
					// slope type handlers also request a forced timeline rebuild.
					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// Both delegates capture c and type_filter, so whenever the caller invokes them they
			// read the combo box's selection at that moment, not the one at bind time.
			executeHandler = (p) => type_filter(p);
			refreshHandler = (p) => type_filter(p);
		}
		#endregion

		#region PlaneType
		/// <summary>
		/// Binds the plane-type combo box. It has no filter of its own because it enables no other
		/// control; whether it is editable at all is decided by the shape-type filter above.
		/// </summary>
		private void BindFieldPlaneType(ComboBox c)
		{
			c.SelectedIndexChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(true
						, "Field_Basic_FieldPlaneType"
						, (FieldPlaneType)c.TypeConstIndexFromSelectedIndex()
						);

					c.ValueValidate = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};
		}
		#endregion
		#endregion

		#region Size
		#region SizeType
		/// <summary>
		/// Binds the size-type combo box. Constant enables Field_Size_Initial and disables
		/// Field_Size_Curve, Curve does the reverse, and any other value enables both. The out
		/// delegates re-apply this filter in the same way as the shape-type binder.
		/// </summary>
		private void BindFieldCollisionSizeType(ComboBox v
			, out Action<RollupControlGridPanel> executeHandler
			, out Action<RollupControlGridPanel> refreshHandler)
		{
			Action<RollupControlGridPanel> type_filter = (panel) => {
				switch ((FieldCollisionSizeType)v.TypeConstIndexFromSelectedIndex())
				{
				case FieldCollisionSizeType.Constant:
					panel.SetControlEnabled("Field_Size_Initial", true);
					panel.SetControlEnabled("Field_Size_Curve", false);
					break;

				case FieldCollisionSizeType.Curve:
					panel.SetControlEnabled("Field_Size_Initial", false);
					panel.SetControlEnabled("Field_Size_Curve", true);
					break;

				default:
					panel.SetControlEnabled("Field_Size_Initial", true);
					panel.SetControlEnabled("Field_Size_Curve", true);
					break;
				}

				panel.Invalidate();
			};

			v.SelectedIndexChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(true
						, "Field_Size_FieldCollisionSizeType"
						, (FieldCollisionSizeType)v.TypeConstIndexFromSelectedIndex()
						);

					v.ValueValidate = ValueValidateType.Validate;

					// As with the shape type, the cast requires the combo box to sit directly in a
					// RollupControlGridPanel.
					type_filter((RollupControlGridPanel)v.Parent);

					// Besides the scene view, a size-type change sets TimelineView and
					// TimelineViewForceRebuild, so the timeline view is rebuilt and not just
					// redrawn.
					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					rd.TimelineView = true;
					rd.TimelineViewForceRebuild = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			executeHandler = (p) => type_filter(p);
			refreshHandler = (p) => type_filter(p);
		}
		#endregion
		#region Initial
		/// <summary>
		/// Binds the initial-size vector editor. Each component handler stores the full vector
		/// multiplied by ApplicationManager.Instance.Range, and the trailing bool triple marks
		/// which component changed (X is true,false,false). For example, with Range 10 and the
		/// control showing (0.5, 1, 2), the stored value is (5, 10, 20).
		/// </summary>
		private void BindFieldSizeInitial(VectorEdit v)
		{
			v.ValueXChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The first argument is !v.InDragging: false for each intermediate value
					// reported during a drag, and true for a change made without dragging.
					SolutionManager.Instance.SetValue(!v.InDragging
						, "Field_Size_Initial"
						, new Vector3(
							(float)v.ValueX * (float)ApplicationManager.Instance.Range
							, (float)v.ValueY * (float)ApplicationManager.Instance.Range
							, (float)v.ValueZ * (float)ApplicationManager.Instance.Range
							)
						, true, false, false
						);

					// Only the X validation state is set, matching the component this handler
					// reacts to.
					v.ValueValidateX = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// Runs on every mouse release, but the inequality limits it to releases where X
			// differs from its drag-start value. The comparison is exact after the float casts, so
			// a drag that ends on its starting value writes nothing. The value is first written
			// back to the drag-start X with flag false, then to the current X with flag true. The
			// true-flagged write therefore starts from the pre-drag value and not from the last
			// intermediate drag value.
			v.MouseUp += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					if ((float)v.DragBeginValueX != (float)v.ValueX)
					{
						// Only X is set back to its start value; Y and Z are taken as the control
						// holds them now, scaled by Range in the same way as the live handler.
						SolutionManager.Instance.SetValue(false
							, "Field_Size_Initial"
							, new Vector3((float)v.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)v.ValueY * (float)ApplicationManager.Instance.Range, (float)v.ValueZ * (float)ApplicationManager.Instance.Range)
							, true, false, false
							);

						SolutionManager.Instance.SetValue(true
							, "Field_Size_Initial"
							, new Vector3((float)v.ValueX * (float)ApplicationManager.Instance.Range, (float)v.ValueY * (float)ApplicationManager.Instance.Range, (float)v.ValueZ * (float)ApplicationManager.Instance.Range)
							, true, false, false
							);

						v.ValueValidateX = ValueValidateType.Validate;

						RepaintDetail rd = new RepaintDetail();
						rd.SceneView = true;
						ApplicationManager.Instance.Repaint(rd);
					}
				}
			};

			// Same pattern for Y, with the component triple false,true,false and the Y validation
			// state.
			v.ValueYChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!v.InDragging
						, "Field_Size_Initial"
						, new Vector3(
							(float)v.ValueX * (float)ApplicationManager.Instance.Range
							, (float)v.ValueY * (float)ApplicationManager.Instance.Range
							, (float)v.ValueZ * (float)ApplicationManager.Instance.Range
							)
						, false, true, false
						);

					v.ValueValidateY = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// Each component has its own MouseUp handler. One release can therefore run more than
			// one pair of writes if several components differ from their drag-start values.
			v.MouseUp += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					if ((float)v.DragBeginValueY != (float)v.ValueY)
					{
						SolutionManager.Instance.SetValue(false
							, "Field_Size_Initial"
							, new Vector3((float)v.ValueX * (float)ApplicationManager.Instance.Range, (float)v.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)v.ValueZ * (float)ApplicationManager.Instance.Range)
							, false, true, false
							);

						SolutionManager.Instance.SetValue(true
							, "Field_Size_Initial"
							, new Vector3((float)v.ValueX * (float)ApplicationManager.Instance.Range, (float)v.ValueY * (float)ApplicationManager.Instance.Range, (float)v.ValueZ * (float)ApplicationManager.Instance.Range)
							, false, true, false
							);

						v.ValueValidateY = ValueValidateType.Validate;

						RepaintDetail rd = new RepaintDetail();
						rd.SceneView = true;
						ApplicationManager.Instance.Repaint(rd);
					}
				}
			};

			// Same pattern for Z, with the triple false,false,true.
			v.ValueZChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!v.InDragging
						, "Field_Size_Initial"
						, new Vector3(
							(float)v.ValueX * (float)ApplicationManager.Instance.Range
							, (float)v.ValueY * (float)ApplicationManager.Instance.Range
							, (float)v.ValueZ * (float)ApplicationManager.Instance.Range
							)
						, false, false, true
						);

					v.ValueValidateZ = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// The Z release handler rebuilds the vector with the drag-start Z and the current X
			// and Y before the flag-true write, as the X and Y handlers do for their own
			// components.
			v.MouseUp += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					if ((float)v.DragBeginValueZ != (float)v.ValueZ)
					{
						SolutionManager.Instance.SetValue(false
							, "Field_Size_Initial"
							, new Vector3((float)v.ValueX * (float)ApplicationManager.Instance.Range, (float)v.ValueY * (float)ApplicationManager.Instance.Range, (float)v.DragBeginValueZ * (float)ApplicationManager.Instance.Range)
							, false, false, true
							);

						SolutionManager.Instance.SetValue(true
							, "Field_Size_Initial"
							, new Vector3((float)v.ValueX * (float)ApplicationManager.Instance.Range, (float)v.ValueY * (float)ApplicationManager.Instance.Range, (float)v.ValueZ * (float)ApplicationManager.Instance.Range)
							, false, false, true
							);

						v.ValueValidateZ = ValueValidateType.Validate;

						RepaintDetail rd = new RepaintDetail();
						rd.SceneView = true;
						ApplicationManager.Instance.Repaint(rd);
					}
				}
			};
		}
		#endregion
		#endregion
		#region Position
		#region PositionType
		/// <summary>
		/// Binds the goal-position type combo box and stores it under
		/// Field_Position_FieldGoalPositionType. Constant enables only Field_Position_Initial and
		/// Curve enables only Field_Position_Curve. User disables both, and any other value enables
		/// both. A change also forces a timeline rebuild.
		/// </summary>
		private void BindFieldGoalPositionType(ComboBox c
			, out Action<RollupControlGridPanel> executeHandler
			, out Action<RollupControlGridPanel> refreshHandler)
		{
			Action<RollupControlGridPanel> type_filter = (panel) => {
				switch ((FieldPosType)c.TypeConstIndexFromSelectedIndex())
				{
				case FieldPosType.Constant:
					panel.SetControlEnabled("Field_Position_Initial", true);
					panel.SetControlEnabled("Field_Position_Curve", false);
					break;

				case FieldPosType.Curve:
					panel.SetControlEnabled("Field_Position_Initial", false);
					panel.SetControlEnabled("Field_Position_Curve", true);
					break;

				case FieldPosType.User:
					panel.SetControlEnabled("Field_Position_Initial", false);
					panel.SetControlEnabled("Field_Position_Curve", false);
					break;

				default:
					panel.SetControlEnabled("Field_Position_Initial", true);
					panel.SetControlEnabled("Field_Position_Curve", true);
					break;
				}

				panel.Invalidate();
			};

			c.SelectedIndexChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(true
						, "Field_Position_FieldGoalPositionType"
						, (FieldPosType)c.TypeConstIndexFromSelectedIndex()
						);

					c.ValueValidate = ValueValidateType.Validate;

					type_filter((RollupControlGridPanel)c.Parent);

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					rd.TimelineView = true;
					rd.TimelineViewForceRebuild = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			executeHandler = (p) => type_filter(p);
			refreshHandler = (p) => type_filter(p);
		}

		/// <summary>
		/// Has the same filter, the same two dependent controls and the same FieldPosType cast as
		/// the goal-position binder above. It differs only in storing the value under
		/// Field_Position_FieldPosType.
		/// </summary>
		private void BindFieldPosType(ComboBox c
			, out Action<RollupControlGridPanel> executeHandler
			, out Action<RollupControlGridPanel> refreshHandler)
		{
			Action<RollupControlGridPanel> type_filter = (panel) => {
				switch ((FieldPosType)c.TypeConstIndexFromSelectedIndex())
				{
				case FieldPosType.Constant:
					panel.SetControlEnabled("Field_Position_Initial", true);
					panel.SetControlEnabled("Field_Position_Curve", false);
					break;

				case FieldPosType.Curve:
					panel.SetControlEnabled("Field_Position_Initial", false);
					panel.SetControlEnabled("Field_Position_Curve", true);
					break;

				case FieldPosType.User:
					panel.SetControlEnabled("Field_Position_Initial", false);
					panel.SetControlEnabled("Field_Position_Curve", false);
					break;

				default:
					panel.SetControlEnabled("Field_Position_Initial", true);
					panel.SetControlEnabled("Field_Position_Curve", true);
					break;
				}

				panel.Invalidate();
			};

			c.SelectedIndexChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(true
						, "Field_Position_FieldPosType"
						, (FieldPosType)c.TypeConstIndexFromSelectedIndex()
						);

					c.ValueValidate = ValueValidateType.Validate;

					type_filter((RollupControlGridPanel)c.Parent);

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					rd.TimelineView = true;
					rd.TimelineViewForceRebuild = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			executeHandler = (p) => type_filter(p);
			refreshHandler = (p) => type_filter(p);
		}
		#endregion
		#region Initial
		/// <summary>
		/// Binds the initial-position vector editor with the same structure as the initial size.
		/// Values are scaled by Range before being stored under Field_Position_Initial, so Range 4
		/// and a control showing (1, 0, -2) store (4, 0, -8).
		/// </summary>
		private void BindFieldPositionInitial(VectorEdit v)
		{
			// The live handler passes !v.InDragging as its first argument, and the matching
			// MouseUp handler below settles the value once the drag ends.
			v.ValueXChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!v.InDragging
						, "Field_Position_Initial"
						, new Vector3(
							(float)v.ValueX * (float)ApplicationManager.Instance.Range
							, (float)v.ValueY * (float)ApplicationManager.Instance.Range
							, (float)v.ValueZ * (float)ApplicationManager.Instance.Range
							)
						, true, false, false
						);

					v.ValueValidateX = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// undo 登録
			v.MouseUp += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The release handler acts only if X moved during the drag. It then writes the
					// drag-start X with false, followed by the final X with true.
					if ((float)v.DragBeginValueX != (float)v.ValueX)
					{
						SolutionManager.Instance.SetValue(false
							, "Field_Position_Initial"
							, new Vector3((float)v.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)v.ValueY * (float)ApplicationManager.Instance.Range, (float)v.ValueZ * (float)ApplicationManager.Instance.Range)
							, true, false, false
							);

						SolutionManager.Instance.SetValue(true
							, "Field_Position_Initial"
							, new Vector3((float)v.ValueX * (float)ApplicationManager.Instance.Range, (float)v.ValueY * (float)ApplicationManager.Instance.Range, (float)v.ValueZ * (float)ApplicationManager.Instance.Range)
							, true, false, false
							);

						v.ValueValidateX = ValueValidateType.Validate;

						RepaintDetail rd = new RepaintDetail();
						rd.SceneView = true;
						ApplicationManager.Instance.Repaint(rd);
					}
				}
			};

			// Y counterpart, with the component triple false,true,false.
			v.ValueYChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!v.InDragging
						, "Field_Position_Initial"
						, new Vector3(
							(float)v.ValueX * (float)ApplicationManager.Instance.Range
							, (float)v.ValueY * (float)ApplicationManager.Instance.Range
							, (float)v.ValueZ * (float)ApplicationManager.Instance.Range
							)
						, false, true, false
						);

					v.ValueValidateY = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// undo 登録
			v.MouseUp += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					if ((float)v.DragBeginValueY != (float)v.ValueY)
					{
						SolutionManager.Instance.SetValue(false
							, "Field_Position_Initial"
							, new Vector3((float)v.ValueX * (float)ApplicationManager.Instance.Range, (float)v.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)v.ValueZ * (float)ApplicationManager.Instance.Range)
							, false, true, false
							);

						SolutionManager.Instance.SetValue(true
							, "Field_Position_Initial"
							, new Vector3((float)v.ValueX * (float)ApplicationManager.Instance.Range, (float)v.ValueY * (float)ApplicationManager.Instance.Range, (float)v.ValueZ * (float)ApplicationManager.Instance.Range)
							, false, true, false
							);

						v.ValueValidateY = ValueValidateType.Validate;

						RepaintDetail rd = new RepaintDetail();
						rd.SceneView = true;
						ApplicationManager.Instance.Repaint(rd);
					}
				}
			};

			// Z counterpart, with the component triple false,false,true.
			v.ValueZChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!v.InDragging
						, "Field_Position_Initial"
						, new Vector3(
							(float)v.ValueX * (float)ApplicationManager.Instance.Range
							, (float)v.ValueY * (float)ApplicationManager.Instance.Range
							, (float)v.ValueZ * (float)ApplicationManager.Instance.Range
							)
						, false, false, true
						);

					v.ValueValidateZ = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// undo 登録
			v.MouseUp += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					if ((float)v.DragBeginValueZ != (float)v.ValueZ)
					{
						SolutionManager.Instance.SetValue(false
							, "Field_Position_Initial"
							, new Vector3((float)v.ValueX * (float)ApplicationManager.Instance.Range, (float)v.ValueY * (float)ApplicationManager.Instance.Range, (float)v.DragBeginValueZ * (float)ApplicationManager.Instance.Range)
							, false, false, true
							);

						SolutionManager.Instance.SetValue(true
							, "Field_Position_Initial"
							, new Vector3((float)v.ValueX * (float)ApplicationManager.Instance.Range, (float)v.ValueY * (float)ApplicationManager.Instance.Range, (float)v.ValueZ * (float)ApplicationManager.Instance.Range)
							, false, false, true
							);

						v.ValueValidateZ = ValueValidateType.Validate;

						RepaintDetail rd = new RepaintDetail();
						rd.SceneView = true;
						ApplicationManager.Instance.Repaint(rd);
					}
				}
			};
		}
		#endregion
		#endregion
		#region Axis
		#region AxisType
		/// <summary>
		/// Binds the axis-type combo box. Constant enables Field_Axis_Initial and disables
		/// Field_Axis_Curve, Curve does the reverse, and any other value enables both. Like the
		/// other type combos except shape, a change forces a timeline rebuild.
		/// </summary>
		private void BindFieldAxisType(ComboBox c
			, out Action<RollupControlGridPanel> executeHandler
			, out Action<RollupControlGridPanel> refreshHandler)
		{
			Action<RollupControlGridPanel> type_filter = (panel) => {
				switch ((FieldAxisType)c.TypeConstIndexFromSelectedIndex())
				{
				case FieldAxisType.Constant:
					panel.SetControlEnabled("Field_Axis_Initial", true);
					panel.SetControlEnabled("Field_Axis_Curve", false);
					break;

				case FieldAxisType.Curve:
					panel.SetControlEnabled("Field_Axis_Initial", false);
					panel.SetControlEnabled("Field_Axis_Curve", true);
					break;

				default:
					panel.SetControlEnabled("Field_Axis_Initial", true);
					panel.SetControlEnabled("Field_Axis_Curve", true);
					break;
				}

				panel.Invalidate();
			};

			c.SelectedIndexChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(true
						, "Field_Axis_FieldAxisType"
						, (FieldAxisType)c.TypeConstIndexFromSelectedIndex()
						);

					c.ValueValidate = ValueValidateType.Validate;

					type_filter((RollupControlGridPanel)c.Parent);

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					rd.TimelineView = true;
					rd.TimelineViewForceRebuild = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			executeHandler = (p) => type_filter(p);
			refreshHandler = (p) => type_filter(p);
		}
		#endregion
		#region Initial
		/// <summary>
		/// Binds the initial-axis vector editor with the same handler structure as size and
		/// position, but the components are stored without Range scaling. A control showing (0, 1,
		/// 0) stores (0, 1, 0) whatever Range is.
		/// </summary>
		private void BindFieldAxisInitial(VectorEdit v)
		{
			v.ValueXChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					// The first argument follows drag state as in the scaled editors; the triple
					// true,false,false marks X as the changed component.
					SolutionManager.Instance.SetValue(!v.InDragging
						, "Field_Axis_Initial"
						, new Vector3(
							(float)v.ValueX
							, (float)v.ValueY
							, (float)v.ValueZ
							)
						, true, false, false
						);

					v.ValueValidateX = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// Skipped unless X differs exactly from its drag-start value. The unscaled drag-start
			// vector is written with false, then the current one with true.
			v.MouseUp += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					if ((float)v.DragBeginValueX != (float)v.ValueX)
					{
						SolutionManager.Instance.SetValue(false
							, "Field_Axis_Initial"
							, new Vector3((float)v.DragBeginValueX, (float)v.ValueY, (float)v.ValueZ)
							, true, false, false
							);

						SolutionManager.Instance.SetValue(true
							, "Field_Axis_Initial"
							, new Vector3((float)v.ValueX, (float)v.ValueY, (float)v.ValueZ)
							, true, false, false
							);

						v.ValueValidateX = ValueValidateType.Validate;

						RepaintDetail rd = new RepaintDetail();
						rd.SceneView = true;
						ApplicationManager.Instance.Repaint(rd);
					}
				}
			};

			// Y counterpart, unscaled, with the triple false,true,false.
			v.ValueYChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!v.InDragging
						, "Field_Axis_Initial"
						, new Vector3(
							(float)v.ValueX
							, (float)v.ValueY
							, (float)v.ValueZ
							)
						, false, true, false
						);

					v.ValueValidateY = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// Y release handler, with the drag-start Y and the current X and Z.
			v.MouseUp += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					if ((float)v.DragBeginValueY != (float)v.ValueY)
					{
						SolutionManager.Instance.SetValue(false
							, "Field_Axis_Initial"
							, new Vector3((float)v.ValueX, (float)v.DragBeginValueY, (float)v.ValueZ)
							, false, true, false
							);

						SolutionManager.Instance.SetValue(true
							, "Field_Axis_Initial"
							, new Vector3((float)v.ValueX, (float)v.ValueY, (float)v.ValueZ)
							, false, true, false
							);

						v.ValueValidateY = ValueValidateType.Validate;

						RepaintDetail rd = new RepaintDetail();
						rd.SceneView = true;
						ApplicationManager.Instance.Repaint(rd);
					}
				}
			};

			// Z counterpart, unscaled, with the triple false,false,true.
			v.ValueZChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!v.InDragging
						, "Field_Axis_Initial"
						, new Vector3(
							(float)v.ValueX
							, (float)v.ValueY
							, (float)v.ValueZ
							)
						, false, false, true
						);

					v.ValueValidateZ = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// Z release handler, with the drag-start Z and the current X and Y.
			v.MouseUp += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					if ((float)v.DragBeginValueZ != (float)v.ValueZ)
					{
						SolutionManager.Instance.SetValue(false
							, "Field_Axis_Initial"
							, new Vector3((float)v.ValueX, (float)v.ValueY, (float)v.DragBeginValueZ)
							, false, false, true
							);

						SolutionManager.Instance.SetValue(true
							, "Field_Axis_Initial"
							, new Vector3((float)v.ValueX, (float)v.ValueY, (float)v.ValueZ)
							, false, false, true
							);

						v.ValueValidateZ = ValueValidateType.Validate;

						RepaintDetail rd = new RepaintDetail();
						rd.SceneView = true;
						ApplicationManager.Instance.Repaint(rd);
					}
				}
			};
		}
		#endregion
		#endregion
		#region Slope
		#region SizeType
		/// <summary>
		/// Binds the slope-type combo box. Constant enables Field_Slope_Initial and disables
		/// Field_Slope_Curve, Curve does the reverse, and any other value enables both. A change
		/// stores the value under Field_Slope_FieldCollisionSlopeType and forces a timeline
		/// rebuild.
		/// </summary>
		private void BindFieldCollisionSlopeType(ComboBox v
			, out Action<RollupControlGridPanel> executeHandler
			, out Action<RollupControlGridPanel> refreshHandler)
		{
			Action<RollupControlGridPanel> type_filter = (panel) => {
				switch ((FieldCollisionSlopeType)v.TypeConstIndexFromSelectedIndex())
				{
				case FieldCollisionSlopeType.Constant:
					panel.SetControlEnabled("Field_Slope_Initial", true);
					panel.SetControlEnabled("Field_Slope_Curve", false);
					break;

				case FieldCollisionSlopeType.Curve:
					panel.SetControlEnabled("Field_Slope_Initial", false);
					panel.SetControlEnabled("Field_Slope_Curve", true);
					break;

				default:
					panel.SetControlEnabled("Field_Slope_Initial", true);
					panel.SetControlEnabled("Field_Slope_Curve", true);
					break;
				}

				panel.Invalidate();
			};

			v.SelectedIndexChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(true
						, "Field_Slope_FieldCollisionSlopeType"
						, (FieldCollisionSlopeType)v.TypeConstIndexFromSelectedIndex()
						);

					v.ValueValidate = ValueValidateType.Validate;

					type_filter((RollupControlGridPanel)v.Parent);

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					rd.TimelineView = true;
					rd.TimelineViewForceRebuild = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			executeHandler = (p) => type_filter(p);
			refreshHandler = (p) => type_filter(p);
		}
		#endregion
		#region Initial
		/// <summary>
		/// Binds the initial-slope vector editor, unscaled, with change and release handlers
		/// attached for the X and Y components. Each write still carries the control's current
		/// ValueZ as the third component of the stored vector.
		/// </summary>
		private void BindFieldSlopeInitial(VectorEdit v)
		{
			// X change handler: stores (ValueX, ValueY, ValueZ) as entered, with the first
			// argument false during a drag.
			v.ValueXChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!v.InDragging
						, "Field_Slope_Initial"
						, new Vector3(
							(float)v.ValueX
							, (float)v.ValueY
							, (float)v.ValueZ
							)
						, true, false, false
						);

					v.ValueValidateX = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// X release handler: acts only if X differs from its drag-start value. It writes the
			// drag-start X with false, then the current X with true.
			v.MouseUp += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					if ((float)v.DragBeginValueX != (float)v.ValueX)
					{
						SolutionManager.Instance.SetValue(false
							, "Field_Slope_Initial"
							, new Vector3((float)v.DragBeginValueX, (float)v.ValueY, (float)v.ValueZ)
							, true, false, false
							);

						SolutionManager.Instance.SetValue(true
							, "Field_Slope_Initial"
							, new Vector3((float)v.ValueX, (float)v.ValueY, (float)v.ValueZ)
							, true, false, false
							);

						v.ValueValidateX = ValueValidateType.Validate;

						RepaintDetail rd = new RepaintDetail();
						rd.SceneView = true;
						ApplicationManager.Instance.Repaint(rd);
					}
				}
			};

			// Y change handler, with the triple false,true,false.
			v.ValueYChanged += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					SolutionManager.Instance.SetValue(!v.InDragging
						, "Field_Slope_Initial"
						, new Vector3(
							(float)v.ValueX
							, (float)v.ValueY
							, (float)v.ValueZ
							)
						, false, true, false
						);

					v.ValueValidateY = ValueValidateType.Validate;

					RepaintDetail rd = new RepaintDetail();
					rd.SceneView = true;
					ApplicationManager.Instance.Repaint(rd);
				}
			};

			// Y release handler: the same two-step write as for X, using the drag-start Y with the
			// current X and Z.
			v.MouseUp += delegate {
				if (!ApplicationManager.Instance.InRefreshInspectorContainer)
				{
					if ((float)v.DragBeginValueY != (float)v.ValueY)
					{
						SolutionManager.Instance.SetValue(false
							, "Field_Slope_Initial"
							, new Vector3((float)v.ValueX, (float)v.DragBeginValueY, (float)v.ValueZ)
							, false, true, false
							);

						SolutionManager.Instance.SetValue(true
							, "Field_Slope_Initial"
							, new Vector3((float)v.ValueX, (float)v.ValueY, (float)v.ValueZ)
							, false, true, false
							);

						v.ValueValidateY = ValueValidateType.Validate;

						RepaintDetail rd = new RepaintDetail();
						rd.SceneView = true;
						ApplicationManager.Instance.Repaint(rd);
					}
				}
			};
		}
		#endregion
		#endregion
		#endregion
	}
}
