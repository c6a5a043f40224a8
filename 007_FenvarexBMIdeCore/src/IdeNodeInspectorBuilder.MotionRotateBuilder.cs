/*
 * Builds one rotate-motion inspector control per call. The control name picks a combo box, a
 * three-component vector edit or a single number edit on the grid panel, and the handlers attached
 * to it write the edited value into SolutionManager under a key equal to that same name. The
 * rotate-type combo also drives a filter that enables or disables sixteen named value, speed and
 * acceleration controls, and the filter is rerun whenever the panel rebuilds its layout or reports
 * a bound value change. The number and vector handlers share one pattern: a change during a drag
 * is written with the first SetValue argument false, a change outside a drag with true, and at
 * drag end the pre-drag value is written with false, then the final value with true. Every
 * attached handler does nothing while ApplicationManager reports an inspector refresh, and after a
 * write it requests a scene repaint, plus a timeline repaint for the rotate type.
 */
using System;
using System.Windows.Forms;
using Fenvarex.BM;
using Fenvarex.BM.IdeCore.UndoSystem;
using Fenvarex.BM.Helper;
using Fenvarex.Param;
using Fenvarex.Param.Type;
using Fenvarex.Control;
using Fenvarex.BM.Enums;
using Fenvarex.Math;
using Fenvarex.Param.IO;


namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Static inspector-building helpers; the method here maps each rotate control name to a
    /// control created on a RollupControlGridPanel and wired to SolutionManager.
    /// </summary>
    public class IdeNodeInspectorBuilder
    {
        /// <summary>
        /// Creates the control named by controL_name on applicator and attaches its handlers;
        /// panel_name and the adjusted column go to each Create call unchanged. A name that matches
        /// no case creates nothing and returns without error, because the switch has no default
        /// branch.
        /// </summary>
        public static void Internal_InspectorBuilder_Motion_Rotate(string panel_name, string param_key, string controL_name, int start_column, RollupControlGridPanel applicator)
        {

            // Every control below therefore lands one column to the right of what the caller
            // passed; for example, start_column 2 places the control in column 3.
            start_column++; //skip multiplier column for rotate

            // Case labels are the exact control names, and the same literal is repeated as the
            // SolutionManager key inside each handler, so renaming a control means changing the
            // label and every key string in its case.
            switch (controL_name)
            {
                case "Rotate_Basic_RotateType":
                    {
                        #region Rotate_Basic_RotateType
                        // The combo is filled from the ___LiteralRotateType data. Both closures
                        // below capture c, so the filter always reads this combo's current
                        // selection, whichever panel it is handed.
                        Fenvarex.Control.ComboBox c = applicator.CreateComboBoxWithAutoData(panel_name, start_column, controL_name, "___LiteralRotateType");

                        // Maps the selected rotate type to the enabled state of sixteen controls,
                        // looked up by name on the given panel. Rotate_Acceleration_Curve,
                        // Rotate_Acceleration_CurveX and Rotate_Event_Mask are not in the list, so
                        // the rotate type never changes their enabled state.
                        Action<RollupControlGridPanel> type_filter = delegate(RollupControlGridPanel panel)
                            {
                                // The selected row goes through TypeConstIndexFromSelectedIndex
                                // and is then cast to RotateType. A value that matches none of the
                                // four named members falls to the default branch.
                                switch ((RotateType)c.TypeConstIndexFromSelectedIndex())
                                {
                                    // Instant: only the initial value and its range, each in
                                    // vector and X form, stay editable; both value curves and
                                    // every speed and acceleration control are disabled.
                                    case RotateType.Instant:
                                        panel.SetControlEnabled("Rotate_Value_Initial", true);
                                        panel.SetControlEnabled("Rotate_Value_InitialX", true);
                                        panel.SetControlEnabled("Rotate_Value_Range", true);
                                        panel.SetControlEnabled("Rotate_Value_RangeX", true);
                                        panel.SetControlEnabled("Rotate_Value_Curve", false);
                                        panel.SetControlEnabled("Rotate_Value_CurveX", false);
                                        panel.SetControlEnabled("Rotate_Speed_Initial", false);
                                        panel.SetControlEnabled("Rotate_Speed_InitialX", false);
                                        panel.SetControlEnabled("Rotate_Speed_Range", false);
                                        panel.SetControlEnabled("Rotate_Speed_RangeX", false);
                                        panel.SetControlEnabled("Rotate_Speed_Curve", false);
                                        panel.SetControlEnabled("Rotate_Speed_CurveX", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_Initial", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_InitialX", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_Range", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_RangeX", false);
                                        break;
                                    // Constant: the initial and range controls for value, speed
                                    // and acceleration are all enabled, while the value and speed
                                    // curve pairs are disabled.
                                    case RotateType.Constant:
                                        panel.SetControlEnabled("Rotate_Value_Initial", true);
                                        panel.SetControlEnabled("Rotate_Value_InitialX", true);
                                        panel.SetControlEnabled("Rotate_Value_Range", true);
                                        panel.SetControlEnabled("Rotate_Value_RangeX", true);
                                        panel.SetControlEnabled("Rotate_Value_Curve", false);
                                        panel.SetControlEnabled("Rotate_Value_CurveX", false);
                                        panel.SetControlEnabled("Rotate_Speed_Initial", true);
                                        panel.SetControlEnabled("Rotate_Speed_InitialX", true);
                                        panel.SetControlEnabled("Rotate_Speed_Range", true);
                                        panel.SetControlEnabled("Rotate_Speed_RangeX", true);
                                        panel.SetControlEnabled("Rotate_Speed_Curve", false);
                                        panel.SetControlEnabled("Rotate_Speed_CurveX", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_Initial", true);
                                        panel.SetControlEnabled("Rotate_Acceleration_InitialX", true);
                                        panel.SetControlEnabled("Rotate_Acceleration_Range", true);
                                        panel.SetControlEnabled("Rotate_Acceleration_RangeX", true);
                                        break;
                                    // Regular: the initial value pair is disabled, the value range
                                    // and value curve pairs are enabled, and every speed and
                                    // acceleration control is disabled.
                                    case RotateType.Regular:
                                        panel.SetControlEnabled("Rotate_Value_Initial", false);
                                        panel.SetControlEnabled("Rotate_Value_InitialX", false);
                                        panel.SetControlEnabled("Rotate_Value_Range", true);
                                        panel.SetControlEnabled("Rotate_Value_RangeX", true);
                                        panel.SetControlEnabled("Rotate_Value_Curve", true);
                                        panel.SetControlEnabled("Rotate_Value_CurveX", true);
                                        panel.SetControlEnabled("Rotate_Speed_Initial", false);
                                        panel.SetControlEnabled("Rotate_Speed_InitialX", false);
                                        panel.SetControlEnabled("Rotate_Speed_Range", false);
                                        panel.SetControlEnabled("Rotate_Speed_RangeX", false);
                                        panel.SetControlEnabled("Rotate_Speed_Curve", false);
                                        panel.SetControlEnabled("Rotate_Speed_CurveX", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_Initial", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_InitialX", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_Range", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_RangeX", false);
                                        break;
                                    // RandomSpeed: value initial and range are on and the value
                                    // curve is off; for speed the range and curve are on and the
                                    // initial is off; acceleration is entirely off.
                                    case RotateType.RandomSpeed:
                                        panel.SetControlEnabled("Rotate_Value_Initial", true);
                                        panel.SetControlEnabled("Rotate_Value_InitialX", true);
                                        panel.SetControlEnabled("Rotate_Value_Range", true);
                                        panel.SetControlEnabled("Rotate_Value_RangeX", true);
                                        panel.SetControlEnabled("Rotate_Value_Curve", false);
                                        panel.SetControlEnabled("Rotate_Value_CurveX", false);
                                        panel.SetControlEnabled("Rotate_Speed_Initial", false);
                                        panel.SetControlEnabled("Rotate_Speed_InitialX", false);
                                        panel.SetControlEnabled("Rotate_Speed_Range", true);
                                        panel.SetControlEnabled("Rotate_Speed_RangeX", true);
                                        panel.SetControlEnabled("Rotate_Speed_Curve", true);
                                        panel.SetControlEnabled("Rotate_Speed_CurveX", true);
                                        panel.SetControlEnabled("Rotate_Acceleration_Initial", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_InitialX", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_Range", false);
                                        panel.SetControlEnabled("Rotate_Acceleration_RangeX", false);
                                        break;
                                    // Any value without its own case enables all sixteen listed
                                    // controls. Together with the cases above, this means
                                    // Rotate_Value_Range and Rotate_Value_RangeX are enabled in
                                    // every branch.
                                    default:
                                        panel.SetControlEnabled("Rotate_Value_Initial", true);
                                        panel.SetControlEnabled("Rotate_Value_InitialX", true);
                                        panel.SetControlEnabled("Rotate_Value_Range", true);
                                        panel.SetControlEnabled("Rotate_Value_RangeX", true);
                                        panel.SetControlEnabled("Rotate_Value_Curve", true);
                                        panel.SetControlEnabled("Rotate_Value_CurveX", true);
                                        panel.SetControlEnabled("Rotate_Speed_Initial", true);
                                        panel.SetControlEnabled("Rotate_Speed_InitialX", true);
                                        panel.SetControlEnabled("Rotate_Speed_Range", true);
                                        panel.SetControlEnabled("Rotate_Speed_RangeX", true);
                                        panel.SetControlEnabled("Rotate_Speed_Curve", true);
                                        panel.SetControlEnabled("Rotate_Speed_CurveX", true);
                                        panel.SetControlEnabled("Rotate_Acceleration_Initial", true);
                                        panel.SetControlEnabled("Rotate_Acceleration_InitialX", true);
                                        panel.SetControlEnabled("Rotate_Acceleration_Range", true);
                                        panel.SetControlEnabled("Rotate_Acceleration_RangeX", true);
                                        break;
                                }

                                // The panel is invalidated once, after all sixteen updates, so it
                                // redraws with the new enabled states.
                                panel.Invalidate();
                            };

                        // User-selection path: stores the new type, reapplies the filter to the
                        // combo's parent panel and repaints. One subscription is added each time
                        // this case runs.
                        c.SelectedIndexChanged += delegate(object param0, EventArgs param1)
                            {
                                // While ApplicationManager marks an inspector refresh, a selection
                                // change is neither written back nor repainted, and the filter
                                // does not run from here. The two panel subscriptions below are
                                // the other route that runs the filter.
                                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                                {
                                    // The value is stored as the RotateType enum rather than the
                                    // row index. The first argument true matches what the number
                                    // edits pass for a change made outside a drag.
                                    SolutionManager.Instance.SetValue(true, "Rotate_Basic_RotateType", (RotateType)c.TypeConstIndexFromSelectedIndex());
                                    // The combo's validation marker is reset to None after the
                                    // write, the same step each numeric handler takes for the
                                    // component it wrote.
                                    c.ValueValidate = ValueValidateType.None;

                                    // The cast requires the combo's Parent to be a
                                    // RollupControlGridPanel; any other parent type throws
                                    // InvalidCastException, and a null Parent would reach the
                                    // filter as null and fail at its first SetControlEnabled call.
                                    type_filter((RollupControlGridPanel)c.Parent);

                                    // The numeric handlers repaint only the scene view; a type
                                    // change repaints the timeline view as well.
                                    RepaintDetail repaint_detail = new RepaintDetail();
                                    repaint_detail.SceneView = true;
                                    repaint_detail.TimelineView = true;
                                    // TimelineViewForceRebuild is set only by this handler among
                                    // all the controls built in this method.
                                    repaint_detail.TimelineViewForceRebuild = true;
                                    ApplicationManager.Instance.Repaint(repaint_detail);
                                }
                            };

                        // Each time applicator raises OnLayoutRebuild, the filter runs against the
                        // panel the event supplies, using this combo's current selection.
                        applicator.OnLayoutRebuild += new Action<RollupControlGridPanel>(delegate(RollupControlGridPanel p) { type_filter(p); });
                        // The same applies to OnControlBindValueChanged. Neither of these two
                        // subscriptions checks InRefreshInspectorContainer, so the filter also
                        // runs during a refresh, and both are added again every time this case
                        // runs.
                        applicator.OnControlBindValueChanged += new Action<RollupControlGridPanel>(delegate(RollupControlGridPanel p) { type_filter(p); });

                        break;
                        #endregion
                    }
                // Rotate_Value_Initial is a three-component vector edit. Each component has its
                // own change handler and drag-end handler, and all of them write under the same
                // key, with flags that mark which component moved.
                case "Rotate_Value_Initial":
                    {
                        // onValueChanged holds the created vector edit. Every handler reads all
                        // three of its values, so each write carries the full vector, not only the
                        // component that changed.
                        var onValueChanged = applicator.CreateVectorEdit(panel_name, start_column, controL_name, "");

                        // The vector's own ValueChanged is treated as the X component: it passes
                        // the flags true, false, false and resets ValueValidateX. Y and Z use the
                        // BindVariableB and BindVariableC events instead.
                        onValueChanged.ValueChanged += delegate(object param0, EventArgs param1)
                            {
                                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                                {
                                    // The first argument is false while InDragging is set and true
                                    // otherwise. For example, dragging X through 5, 6 and 7 writes
                                    // three vectors, each with false, while a change outside a
                                    // drag is written once with true.
                                    SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Value_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                    // Only the X validation marker is reset, because the flags
                                    // passed above name X as the changed component.
                                    onValueChanged.ValueValidateX = ValueValidateType.None;

                                    // A scene repaint follows every accepted write, including each
                                    // intermediate step of a drag, so the view tracks the value
                                    // while it moves.
                                    RepaintDetail repaint_detail = new RepaintDetail();
                                    repaint_detail.SceneView = true;
                                    ApplicationManager.Instance.Repaint(repaint_detail);
                                }
                            };

                        // At the end of an X drag, the pre-drag X is written with false and then
                        // the final X with true. The single true-flagged write of the drag
                        // therefore comes directly after the vector as it was before the drag.
                        onValueChanged.BindVariableA.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                            {
                                // Skipped when the drag ended where it began, so a press without
                                // movement writes nothing. Example: with DragBeginValueX 10, an
                                // end at ValueX 10 writes nothing, and an end at 25 writes X 10
                                // and then X 25.
                                if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueX != onValueChanged.ValueX)
                                {
                                    // Only X is taken from its drag-begin value; Y and Z use their
                                    // current values in both writes.
                                    SolutionManager.Instance.SetValue(false, "Rotate_Value_Initial", new Vector3((float)onValueChanged.DragBeginValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                    SolutionManager.Instance.SetValue(true, "Rotate_Value_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                    onValueChanged.ValueValidateX = ValueValidateType.None;

                                    RepaintDetail repaint_detail = new RepaintDetail();
                                    repaint_detail.SceneView = true;
                                    ApplicationManager.Instance.Repaint(repaint_detail);
                                }
                            };

                        // The Y component's change handler performs the same write as the X
                        // handler, but passes the flags false, true, false and resets only
                        // ValueValidateY.
                        onValueChanged.BindVariableB.ValueChanged += delegate(object param0, EventArgs param1)
                            {
                                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                                {
                                    // Example: with X 1, Y 2 and Z 3, setting Y to 4 writes the
                                    // vector (1, 4, 3) flagged as a Y change, with false during a
                                    // drag and true otherwise.
                                    SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Value_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, true, false);
                                    onValueChanged.ValueValidateY = ValueValidateType.None;

                                    RepaintDetail repaint_detail = new RepaintDetail();
                                    repaint_detail.SceneView = true;
                                    ApplicationManager.Instance.Repaint(repaint_detail);
                                }
                            };

                        // The Y drag end mirrors the X case using DragBeginValueY: for a drag from
                        // Y 2 to Y 8 it writes (X, 2, Z) with false, then (X, 8, Z) with true.
                        onValueChanged.BindVariableB.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueY != onValueChanged.ValueY)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Value_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.DragBeginValueY, (float)onValueChanged.ValueZ), false, true, false);
                                SolutionManager.Instance.SetValue(true, "Rotate_Value_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, true, false);
                                onValueChanged.ValueValidateY = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Z component's change handler passes the flags false, false, true and
                        // resets only ValueValidateZ; apart from that it matches the X and Y
                        // handlers.
                        onValueChanged.BindVariableC.ValueChanged += delegate(object param0, EventArgs param1)
                            {
                                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                                {
                                    SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Value_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, false, true);
                                    onValueChanged.ValueValidateZ = ValueValidateType.None;

                                    RepaintDetail repaint_detail = new RepaintDetail();
                                    repaint_detail.SceneView = true;
                                    ApplicationManager.Instance.Repaint(repaint_detail);
                                }
                            };

                        // The Z drag end uses the same two-write sequence, with DragBeginValueZ in
                        // the first vector.
                        onValueChanged.BindVariableC.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                            {
                                // Only Z is compared here, so this handler writes nothing when Z
                                // is unchanged, even if X or Y differ from their own drag-begin
                                // values.
                                if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueZ != onValueChanged.ValueZ)
                                {
                                    SolutionManager.Instance.SetValue(false, "Rotate_Value_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.DragBeginValueZ), false, false, true);
                                    SolutionManager.Instance.SetValue(true, "Rotate_Value_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, false, true);
                                    onValueChanged.ValueValidateZ = ValueValidateType.None;

                                    RepaintDetail repaint_detail = new RepaintDetail();
                                    repaint_detail.SceneView = true;
                                    ApplicationManager.Instance.Repaint(repaint_detail);
                                }
                            };

                        break;
                    }
                // Rotate_Value_InitialX is a single number edit stored under its own key as a
                // float, not a Vector3, with one change handler and one drag-end handler.
                case "Rotate_Value_InitialX":
                    {
                        var onValueChanged = applicator.CreateNumberEdit(panel_name, start_column, controL_name, "");

                        // The single number follows the same drag rule as the vector components:
                        // false while dragging, true otherwise, and no component flags are passed.
                        onValueChanged.ValueChanged += delegate(object param0, EventArgs param1)
                            {
                                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                                {
                                    // The edit's Value is cast to float before it is handed to
                                    // SolutionManager, so every write under this key is a float.
                                    SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Value_InitialX", (float)onValueChanged.Value);
                                    onValueChanged.ValueValidate = ValueValidateType.None;

                                    RepaintDetail repaint_detail = new RepaintDetail();
                                    repaint_detail.SceneView = true;
                                    ApplicationManager.Instance.Repaint(repaint_detail);
                                }
                            };

                        // Drag end for the single number: with DragBeginValue 0 and Value 90 it
                        // writes 0 with false and then 90 with true; when the two are equal,
                        // nothing is written.
                        onValueChanged.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValue != onValueChanged.Value)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Value_InitialX", (float)onValueChanged.DragBeginValue);
                                SolutionManager.Instance.SetValue(true, "Rotate_Value_InitialX", (float)onValueChanged.Value);
                                onValueChanged.ValueValidate = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        break;
                    }
                // Rotate_Value_Range repeats the Rotate_Value_Initial wiring under the key
                // Rotate_Value_Range: X on the vector's own ValueChanged, and Y and Z on
                // BindVariableB and BindVariableC.
                case "Rotate_Value_Range":
                    {
                        var onValueChanged = applicator.CreateVectorEdit(panel_name, start_column, controL_name, "");

                        // Each handler spells out the key string, and it must equal the case
                        // label; the X flags and the ValueValidateX reset follow the same rule as
                        // in the initial-value vector.
                        onValueChanged.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Value_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                onValueChanged.ValueValidateX = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // Each component's drag end acts on its own: dragging X and then Y
                        // produces two separate false/true pairs, one for each drag.
                        onValueChanged.BindVariableA.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueX != onValueChanged.ValueX)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Value_Range", new Vector3((float)onValueChanged.DragBeginValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                SolutionManager.Instance.SetValue(true, "Rotate_Value_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                onValueChanged.ValueValidateX = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Y change handler for the range writes the full vector with the flags
                        // false, true, false.
                        onValueChanged.BindVariableB.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Value_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, true, false);
                                onValueChanged.ValueValidateY = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Y drag end for the range restores DragBeginValueY in the first
                        // write; a drag from 3 to 7 writes (X, 3, Z) with false, then (X, 7, Z)
                        // with true.
                        onValueChanged.BindVariableB.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueY != onValueChanged.ValueY)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Value_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.DragBeginValueY, (float)onValueChanged.ValueZ), false, true, false);
                                SolutionManager.Instance.SetValue(true, "Rotate_Value_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, true, false);
                                onValueChanged.ValueValidateY = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Z change handler for the range writes with the flags false, false,
                        // true and resets ValueValidateZ.
                        onValueChanged.BindVariableC.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Value_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, false, true);
                                onValueChanged.ValueValidateZ = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Z drag end for the range is skipped unless Z moved; otherwise it
                        // pairs the pre-drag and final Z the same way as the other components.
                        onValueChanged.BindVariableC.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueZ != onValueChanged.ValueZ)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Value_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.DragBeginValueZ), false, false, true);
                                SolutionManager.Instance.SetValue(true, "Rotate_Value_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, false, true);
                                onValueChanged.ValueValidateZ = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        break;
                    }
                // Rotate_Value_RangeX is the single-number counterpart of the range and is stored
                // as a float under its own key.
                case "Rotate_Value_RangeX":
                    {
                        var onValueChanged = applicator.CreateNumberEdit(panel_name, start_column, controL_name, "");

                        // The write rule is the same as for Rotate_Value_InitialX: false during a
                        // drag and true otherwise, with a scene repaint after each write.
                        onValueChanged.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Value_RangeX", (float)onValueChanged.Value);
                                onValueChanged.ValueValidate = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // Range drag end: with a drag from 1.5 to 4 it writes 1.5 with false and
                        // then 4 with true; a drag that returns to 1.5 writes nothing.
                        onValueChanged.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValue != onValueChanged.Value)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Value_RangeX", (float)onValueChanged.DragBeginValue);
                                SolutionManager.Instance.SetValue(true, "Rotate_Value_RangeX", (float)onValueChanged.Value);
                                onValueChanged.ValueValidate = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        break;
                    }
                // Curve combos are filled from ___LiteralCurveInterpolation and get no handler in
                // this method, so whatever they do on change comes from the applicator's creation
                // call. The filter enables the value curve pair only under Regular and in the
                // default branch.
                case "Rotate_Value_Curve":
                    {
                        applicator.CreateComboBoxWithAutoData(panel_name, start_column, controL_name, "___LiteralCurveInterpolation");
                        break;
                    }
                // CurveX uses the same data source as Curve, and the filter always switches the
                // two together.
                case "Rotate_Value_CurveX":
                    {
                        applicator.CreateComboBoxWithAutoData(panel_name, start_column, controL_name, "___LiteralCurveInterpolation");
                        break;
                    }
                // Rotate_Speed_Initial uses the vector wiring again; the filter enables it only
                // under Constant and in the default branch.
                case "Rotate_Speed_Initial":
                    {
                        // The created vector edit is captured by all six handlers below, which
                        // read its current and drag-begin values at the moment each event fires.
                        var onValueChanged = applicator.CreateVectorEdit(panel_name, start_column, controL_name, "");

                        // The X change path for speed: the flags are true, false, false, and the
                        // first argument follows InDragging.
                        onValueChanged.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Speed_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                onValueChanged.ValueValidateX = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The X drag end for speed: a drag from 0 to 30 writes (0, Y, Z) with
                        // false, then (30, Y, Z) with true.
                        onValueChanged.BindVariableA.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueX != onValueChanged.ValueX)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Speed_Initial", new Vector3((float)onValueChanged.DragBeginValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                SolutionManager.Instance.SetValue(true, "Rotate_Speed_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                onValueChanged.ValueValidateX = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Y change for speed passes the flags false, true, false and resets
                        // only the Y validation marker.
                        onValueChanged.BindVariableB.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Speed_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, true, false);
                                onValueChanged.ValueValidateY = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Y drag end for speed is skipped when DragBeginValueY equals ValueY;
                        // otherwise the pre-drag Y is written first, with false.
                        onValueChanged.BindVariableB.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueY != onValueChanged.ValueY)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Speed_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.DragBeginValueY, (float)onValueChanged.ValueZ), false, true, false);
                                SolutionManager.Instance.SetValue(true, "Rotate_Speed_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, true, false);
                                onValueChanged.ValueValidateY = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Z change for speed passes the flags false, false, true.
                        onValueChanged.BindVariableC.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Speed_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, false, true);
                                onValueChanged.ValueValidateZ = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Z drag end for speed writes the pre-drag Z with false and then the
                        // current Z with true, keeping X and Y at their current values.
                        onValueChanged.BindVariableC.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueZ != onValueChanged.ValueZ)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Speed_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.DragBeginValueZ), false, false, true);
                                SolutionManager.Instance.SetValue(true, "Rotate_Speed_Initial", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, false, true);
                                onValueChanged.ValueValidateZ = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        break;
                    }
                // Rotate_Speed_InitialX is a single float edit under its own key; the filter ties
                // its enabled state to Rotate_Speed_Initial.
                case "Rotate_Speed_InitialX":
                    {
                        var onValueChanged = applicator.CreateNumberEdit(panel_name, start_column, controL_name, "");

                        // The change handler writes false during a drag and true otherwise, then
                        // repaints only the scene view.
                        onValueChanged.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Speed_InitialX", (float)onValueChanged.Value);
                                onValueChanged.ValueValidate = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // Drag end: with a drag from 45 to 60 it writes 45 with false and then 60
                        // with true.
                        onValueChanged.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValue != onValueChanged.Value)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Speed_InitialX", (float)onValueChanged.DragBeginValue);
                                SolutionManager.Instance.SetValue(true, "Rotate_Speed_InitialX", (float)onValueChanged.Value);
                                onValueChanged.ValueValidate = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        break;
                    }
                // Rotate_Speed_Range: a vector edit that the filter enables under Constant, under
                // RandomSpeed and in the default branch.
                case "Rotate_Speed_Range":
                    {
                        var onValueChanged = applicator.CreateVectorEdit(panel_name, start_column, controL_name, "");

                        // The X change for the speed range passes the flags true, false, false and
                        // resets ValueValidateX.
                        onValueChanged.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Speed_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                onValueChanged.ValueValidateX = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The X drag end for the speed range replays DragBeginValueX with false
                        // before writing the final X with true.
                        onValueChanged.BindVariableA.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueX != onValueChanged.ValueX)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Speed_Range", new Vector3((float)onValueChanged.DragBeginValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                SolutionManager.Instance.SetValue(true, "Rotate_Speed_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), true, false, false);
                                onValueChanged.ValueValidateX = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Y change for the speed range passes the flags false, true, false.
                        onValueChanged.BindVariableB.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Speed_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, true, false);
                                onValueChanged.ValueValidateY = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Y drag end for the speed range is skipped when Y returned to its
                        // drag-begin value.
                        onValueChanged.BindVariableB.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueY != onValueChanged.ValueY)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Speed_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.DragBeginValueY, (float)onValueChanged.ValueZ), false, true, false);
                                SolutionManager.Instance.SetValue(true, "Rotate_Speed_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, true, false);
                                onValueChanged.ValueValidateY = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Z change for the speed range passes the flags false, false, true and
                        // resets ValueValidateZ.
                        onValueChanged.BindVariableC.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Speed_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, false, true);
                                onValueChanged.ValueValidateZ = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // The Z drag end for the speed range pairs DragBeginValueZ, written with
                        // false, with the current Z, written with true.
                        onValueChanged.BindVariableC.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValueZ != onValueChanged.ValueZ)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Speed_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.DragBeginValueZ), false, false, true);
                                SolutionManager.Instance.SetValue(true, "Rotate_Speed_Range", new Vector3((float)onValueChanged.ValueX, (float)onValueChanged.ValueY, (float)onValueChanged.ValueZ), false, false, true);
                                onValueChanged.ValueValidateZ = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        break;
                    }
                // Rotate_Speed_RangeX is the single float form of the speed range, enabled in the
                // same branches as the vector form.
                case "Rotate_Speed_RangeX":
                    {
                        var onValueChanged = applicator.CreateNumberEdit(panel_name, start_column, controL_name, "");

                        // The change handler uses the same write rule as the other single number
                        // edits: false during a drag, true otherwise, followed by a scene repaint.
                        onValueChanged.ValueChanged += delegate(object param0, EventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                            {
                                SolutionManager.Instance.SetValue(!onValueChanged.InDragging, "Rotate_Speed_RangeX", (float)onValueChanged.Value);
                                onValueChanged.ValueValidate = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        // Drag end: a drag from 2 to 5 writes 2 with false and then 5 with true;
                        // an unchanged value writes nothing.
                        onValueChanged.ValueEditDragEnd += delegate(object param0, MouseEventArgs param1)
                        {
                            if (!ApplicationManager.Instance.InRefreshInspectorContainer && onValueChanged.DragBeginValue != onValueChanged.Value)
                            {
                                SolutionManager.Instance.SetValue(false, "Rotate_Speed_RangeX", (float)onValueChanged.DragBeginValue);
                                SolutionManager.Instance.SetValue(true, "Rotate_Speed_RangeX", (float)onValueChanged.Value);
                                onValueChanged.ValueValidate = ValueValidateType.None;

                                RepaintDetail repaint_detail = new RepaintDetail();
                                repaint_detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(repaint_detail);
                            }
                        };

                        break;
                    }
                // The speed curve combo has no handler in this method; the filter enables it only
                // under RandomSpeed and in the default branch.
                case "Rotate_Speed_Curve":
                    {
                        applicator.CreateComboBoxWithAutoData(panel_name, start_column, controL_name, "___LiteralCurveInterpolation");
                        break;
                    }
                // Speed CurveX shares the data source and the filter state of Speed Curve.
                case "Rotate_Speed_CurveX":
                    {
                        applicator.CreateComboBoxWithAutoData(panel_name, start_column, controL_name, "___LiteralCurveInterpolation");
                        break;
                    }
                // The acceleration vector edit is created with no handler attached, so editing it
                // causes no SolutionManager write and no repaint from this method. The filter
                // enables it under Constant and in the default branch.
                case "Rotate_Acceleration_Initial":
                    {
                        var onValueChanged = applicator.CreateVectorEdit(panel_name, start_column, controL_name, "");

                        break;
                    }
                // The acceleration number edit likewise gets no handler here; its enabled state
                // follows Rotate_Acceleration_Initial in every branch.
                case "Rotate_Acceleration_InitialX":
                    {
                        var onValueChanged = applicator.CreateNumberEdit(panel_name, start_column, controL_name, "");

                        break;
                    }
                // The acceleration range vector gets no handler here; the filter enables it under
                // Constant and in the default branch.
                case "Rotate_Acceleration_Range":
                    {
                        var onValueChanged = applicator.CreateVectorEdit(panel_name, start_column, controL_name, "");

                        break;
                    }
                // The acceleration range number edit gets no handler here and is enabled in the
                // same branches as the range vector.
                case "Rotate_Acceleration_RangeX":
                    {
                        var onValueChanged = applicator.CreateNumberEdit(panel_name, start_column, controL_name, "");

                        break;
                    }
                // The acceleration curve combo is filled from ___LiteralCurveInterpolation, has no
                // handler here and is not in the filter's list, so no rotate type disables it.
                case "Rotate_Acceleration_Curve":
                    {
                        applicator.CreateComboBoxWithAutoData(panel_name, start_column, controL_name, "___LiteralCurveInterpolation");
                        break;
                    }
                // Acceleration CurveX also sits outside the filter, so it keeps its enabled state
                // whatever the rotate type is.
                case "Rotate_Acceleration_CurveX":
                    {
                        applicator.CreateComboBoxWithAutoData(panel_name, start_column, controL_name, "___LiteralCurveInterpolation");
                        break;
                    }
                // The last case; any control name not listed above falls through the switch and
                // creates nothing.
                case "Rotate_Event_Mask":
                    {
                        // Builds a flag panel through
                        // CreateBoolFlagPanelAutoDataForEventLengthFlag; the empty string and
                        // "Name" are passed as given, no handler is attached here, and the
                        // rotate-type filter leaves this control alone.
                        applicator.CreateBoolFlagPanelAutoDataForEventLengthFlag(panel_name, start_column, controL_name, "", "Name");
                        break;
                    }
            }
        }
    }
}
