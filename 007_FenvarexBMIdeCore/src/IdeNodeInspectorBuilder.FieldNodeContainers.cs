/*
 * Builds the inspector rows for five field node kinds (magnitude, area, direction, reflection and
 * centre position) on a RollupControlGridPanel, each method reading
 * SolutionManager.Instance.SelectedNode at build time and casting it to the kind it expects. Every
 * method opens a row batch, creates combo boxes, number editors, vector editors, check boxes and
 * curve binders, and registers each under a string key before closing the batch. Each control's
 * handlers share one shape: return while ApplicationManager is refreshing the inspector, write the
 * new value to SolutionManager under the same key, mark the control's validation as successful,
 * then request a repaint. Numeric editors write during a drag with the first argument false and
 * close the drag on mouse-up with a start-value write followed by an end-value write. Type
 * selectors toggle other rows by key, so the strings passed to SetValue, AddControl, the binders
 * and SetControlEnabled have to stay identical.
 */
namespace Fenvarex.BM.IdeCore
{
    using System;
    using System.Windows.Forms;

    using Fenvarex.BM.Entity;
    using Fenvarex.BM.IdeCore.Localize;
    using Fenvarex.BM.Unit;
    using Fenvarex.Control;
    using Fenvarex.Math;
    using Fenvarex.Util;
    using Fenvarex.BM.IdeCore.Handler;
    using Fenvarex.BM.Enums;

    using Fenvarex.Custom.CustomTexgen;
    using Fenvarex.Binding;
    using Fenvarex.Resource;

    /// <summary>
    /// インスペクタ構築機能
    /// </summary>
    public partial class IdeNodeInspectorBuilder
    {
        #region インスペクタ(ML_Field_Magnitude)
        /// <summary>
        /// Builds the magnitude inspector: a type selector, a fixed value, a curve, two flags and a
        /// damp value. The selected node must be a Field_Magnitude, because the casts below throw
        /// otherwise. All rows are added between BeginInitializeRow and EndInitializeRow.
        /// </summary>
        private void BuildNodeInspectorContainer_ML_FM (RollupControlGridPanel panel)
        {
            // This call pairs with the EndInitializeRow call at the end of the method. Every
            // AddControl call and the curve binder call below run between the two, and nothing in
            // this method returns in between.
            panel.BeginInitializeRow ();

            // The item order here defines the selected index that TypeConstIndexFromSelectedIndex
            // turns into the enum value. Reordering items changes which type gets stored.
            ComboBoxItem[] i2 = new ComboBoxItem[2];
            // Index 0 is the Initial label. The text comes from StringLoader, so changing the
            // wording of a label never changes what gets stored; only the position in this array
            // does.
            i2 [0] = new ComboBoxItem (StringLoader.GetSeq (StringLoader.Sequence.InspectorType_Values_FieldMagnitudeType_Initial));
            i2 [1] = new ComboBoxItem (StringLoader.GetSeq (StringLoader.Sequence.InspectorType_Values_FieldMagnitudeType_Curve));
            // The constructor gets the helper's string for FieldMagnitudeType.Initial. That is a
            // fixed argument and does not depend on the type of the selected node.
            ComboBox _Type = new ComboBox (Fenvarex.BM.Helper.StringHelper.FromFieldMagnitudeType (FieldMagnitudeType.Initial));
            // The items are added in array order, so i2[0] becomes selected index 0 and i2[1]
            // becomes index 1.
            foreach (ComboBoxItem i in i2)
                _Type.Items.Add (i);
            // Runs on every selection change and does three things in this order: store the new
            // type, re-enable the matching editor rows, then repaint. The enabling step reads the
            // combo and not the model, so it would still work if the write order changed, but the
            // repaint has to come last so the views see the stored type.
            _Type.ValueChanged += delegate (object sender, EventArgs e) {
                // Handlers bail out while the inspector is being refreshed from the model. Without
                // this check, populating the controls would write the same values back and add
                // spurious changes.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // The first argument is true here because a type switch is a single discrete
                // change, not a drag, so it is always written as a recorded change.
                SolutionManager.Instance.SetValue (true, "Field_Magnitude_FieldMagnitudeType", (Fenvarex.BM.Enums.FieldMagnitudeType)_Type.TypeConstIndexFromSelectedIndex ());
                // This marks only the combo itself. The same marking follows every SetValue call
                // in this file and always targets the control that just changed.
                _Type.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                // This enables only the editor that matches the selected type: Initial leaves the
                // fixed value editable and Curve leaves the curve editable. Any other value
                // enables both. The switch reads the combo again rather than the model, so it
                // matches what the user just picked.
                Action<RollupControlGridPanel> type_filter = (p) => {
                    // The lambda captures _Type, so every call reads the current selection and not
                    // the value at the moment the handler was attached.
                    switch ((Fenvarex.BM.Enums.FieldMagnitudeType)_Type.TypeConstIndexFromSelectedIndex ()) {
                    case FieldMagnitudeType.Initial:
                        p.SetControlEnabled ("Field_Magnitude_Initial", true);
                        p.SetControlEnabled ("Field_Magnitude_Curve", false);
                        break;
                    case FieldMagnitudeType.Curve:
                        p.SetControlEnabled ("Field_Magnitude_Initial", false);
                        p.SetControlEnabled ("Field_Magnitude_Curve", true);
                        break;
                    // This branch is reached only when TypeConstIndexFromSelectedIndex returns
                    // something other than the two named members. Enabling both rows then leaves
                    // neither editor locked.
                    default:
                        p.SetControlEnabled ("Field_Magnitude_Initial", true);
                        p.SetControlEnabled ("Field_Magnitude_Curve", true);
                        break;
                    }
                    // Invalidate comes after both SetControlEnabled calls, so the panel redraws
                    // once with the final enabled states.
                    p.Invalidate ();
                };
                // The parent cast assumes the combo was added to a RollupControlGridPanel, which
                // AddControl below provides. If the combo were used elsewhere, this cast would
                // throw.
                type_filter.Invoke ((RollupControlGridPanel)_Type.Parent);
                // A type change also repaints the timeline and forces a rebuild. Plain value edits
                // below repaint only the scene view.
                RepaintDetail detail = new RepaintDetail ();
                // Each handler builds a fresh RepaintDetail and sets only the flags it needs, so
                // no repaint request is shared between events.
                detail.SceneView = true;
                detail.TimelineView = true;
                detail.TimelineViewForceRebuild = true;
                // The repaint runs after the type has been stored and the rows toggled, so the
                // views draw using the new type.
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // This key appears in both the SetValue call above and here. For a data row,
            // AddControl's key is also the name that SetControlEnabled uses to find the row.
            panel.AddControl ("Field_Magnitude_FieldMagnitudeType", _Type, null, null, null);

            // The editor starts enabled only when the node's current type is Initial, matching
            // what type_filter would set.
            NumberEdit initial = new NumberEdit (4, 10, -100000, 100000, (Fenvarex.BM.Enums.FieldMagnitudeType)((Field_Magnitude)SolutionManager.Instance.SelectedNode).FieldMagnitudeType == FieldMagnitudeType.Initial);
            // Fires for each step of a drag as well as for typed input. For example, dragging from
            // 2 to 5 through 3 and 4 calls SetValue with 3, 4 and 5, each with the first argument
            // false.
            initial.ValueChanged += delegate (object sender, EventArgs e) {
                // Without this early return, filling the editor from the model during a refresh
                // would send the model's own value straight back through SetValue.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // The first argument is false while the value is being dragged and true otherwise.
                // Intermediate drag steps are therefore written without being recorded, and the
                // mouse-up handler below records the drag as one change.
                SolutionManager.Instance.SetValue (!initial.InDragging, "Field_Magnitude_Initial", Convert.ToSingle (initial.Value));
                // The editor is marked successful after the write and before the repaint, the same
                // order used in every handler here.
                initial.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                // A plain value edit requests only the scene view and leaves the timeline alone.
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // This closes a drag. It first writes the start value with the flag off, then the
            // final value with the flag on. The model thus sees one recorded change from the start
            // value to the end value, instead of one per intermediate step.
            initial.MouseUp += delegate (object sender, MouseEventArgs e) {
                // Continuing the drag from 2 to 5: this handler writes 2 with the first argument
                // false, then 5 with it true. The change handler has already written 5 unrecorded.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Both sides are compared as float. A click that did not move the value records
                // nothing and triggers no repaint.
                if ((float)initial.DragBeginValue != (float)initial.Value) {
                    // The order matters. If these two writes were swapped, the recorded change
                    // would end on the start value and leave the field at the pre-drag value.
                    SolutionManager.Instance.SetValue (false, "Field_Magnitude_Initial", Convert.ToSingle (initial.DragBeginValue));
                    // This is the only write in the drag sequence made with the first argument
                    // true. It always carries the current value, not the start value.
                    SolutionManager.Instance.SetValue (true, "Field_Magnitude_Initial", Convert.ToSingle (initial.Value));
                    // Marking and repaint happen only inside the branch, so a click that did not
                    // move the value leaves the validation state untouched.
                    initial.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // This key is the same one that type_filter enables or disables, so it must match
            // "Field_Magnitude_Initial" exactly.
            panel.AddControl ("Field_Magnitude_Initial", initial, null, null, null);

            // The curve row is enabled only when the node's current type is Curve. The four
            // numeric bounds are passed through to the binder as given.
            FieldCurveInspectorBinder curve = new FieldCurveInspectorBinder ();
            // The binder and its bind object are locals. This method does not touch either of them
            // after the call below.
            FieldCurveInspectorBind bind = new FieldCurveInspectorBind ();
            // The binder adds its own row under "Field_Magnitude_Curve", the key that type_filter
            // toggles. The cast of SelectedNode to Field_Magnitude throws if a different node kind
            // is selected, and a null selection fails when FieldMagnitudeType is read.
            curve.BuildNodeInspectorContainerFieldCurve (
                panel,
                "Field_Magnitude_Curve",
                ((Fenvarex.BM.Enums.FieldMagnitudeType)((Field_Magnitude)SolutionManager.Instance.SelectedNode).FieldMagnitudeType) == Fenvarex.BM.Enums.FieldMagnitudeType.Curve,
                -100.0F, +100.0F, -0F, +10.0F,
                bind);


            // Each flag is a discrete toggle and is always written with the flag on.
            CheckBox scaleInfluence = new CheckBox ();
            // The check box gets no checked state here. This handler stores Checked, a bool, under
            // the ScaleInfluence key each time the state changes.
            scaleInfluence.CheckStateChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // A toggle has no drag phase, so there is no mouse-up handler and no start-value
                // write for this row.
                SolutionManager.Instance.SetValue (true, "Field_Magnitude_ScaleInfluence", scaleInfluence.Checked);
                scaleInfluence.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                // Like the numeric edits, a flag change repaints only the scene view.
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // The check box is registered without any enabled-state argument, and type_filter
            // never touches this key, so the magnitude type does not affect it.
            panel.AddControl ("Field_Magnitude_ScaleInfluence", scaleInfluence, null, null, null);



            // Second flag row. It follows the same shape as ScaleInfluence but stores under
            // "Field_Magnitude_CentripetalForce".
            CheckBox centripetal = new CheckBox ();
            // CheckStateChanged is the event used here as well, so every change in state, in
            // either direction, causes one write.
            centripetal.CheckStateChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // The stored value is the bool Checked, not the CheckState, so any state other
                // than checked is stored as false.
                SolutionManager.Instance.SetValue (true, "Field_Magnitude_CentripetalForce", centripetal.Checked);
                centripetal.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // Like the other flag, this row is independent of the type selector.
            panel.AddControl ("Field_Magnitude_CentripetalForce", centripetal, null, null, null);



            // Damp uses the same drag pattern as the fixed value: unrecorded writes while
            // dragging, then one recorded change on mouse-up.
            NumberEdit damp = new NumberEdit (4, 10, -10000, 10000);
            // The last two numeric arguments are a tenth of those given to the magnitude initial
            // editor, and no fifth argument is passed, so this editor's state does not depend on
            // the magnitude type.
            damp.ValueChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Convert.ToSingle turns the editor value into a float before it is stored,
                // matching the other scalar fields in this file.
                SolutionManager.Instance.SetValue (!damp.InDragging, "Field_Magnitude_Damp", Convert.ToSingle (damp.Value));
                damp.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // Same two-write close as the initial value. For example, a drag from 0.5 to 1.5
            // writes 0.5 with the first argument false, then 1.5 with it true.
            damp.MouseUp += delegate (object sender, MouseEventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Both sides are cast to float, so differences below float precision count as no
                // movement and nothing is written.
                if ((float)damp.DragBeginValue != (float)damp.Value) {
                    SolutionManager.Instance.SetValue (false, "Field_Magnitude_Damp", Convert.ToSingle (damp.DragBeginValue));
                    // The final write runs after the start-value write, so the model is left
                    // holding the end value.
                    SolutionManager.Instance.SetValue (true, "Field_Magnitude_Damp", Convert.ToSingle (damp.Value));
                    damp.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Damp is added last, so it appears after both flag rows in the panel.
            panel.AddControl ("Field_Magnitude_Damp", damp, null, null, null);


            // This closes the batch opened at the top of the method. It runs after the curve
            // binder call, so the binder's row is part of the same batch.
            panel.EndInitializeRow ();
        }
        #endregion

        #region インスペクタ(ML_Field_Area)
        /// <summary>
        /// Builds the area inspector. It offers three type choices, and each type drives two
        /// editors, a scalar one and a 3D one. The selected node must be a Field_Area.
        /// </summary>
        private void BuildNodeInspectorContainer_ML_FA (RollupControlGridPanel panel)
        {
            // Opens the area row batch, which is closed by the EndInitializeRow call at the end of
            // this method.
            panel.BeginInitializeRow ();

            // Three items here, so None, Initial and Curve map to selected indices 0, 1 and 2.
            ComboBoxItem[] i2 = new ComboBoxItem[3];
            // None has to stay at index 0. The cast in the handler depends on this position, not
            // on the label text.
            i2 [0] = new ComboBoxItem (StringLoader.GetSeq (StringLoader.Sequence.InspectorType_Values_FieldAreaType_None));
            i2 [1] = new ComboBoxItem (StringLoader.GetSeq (StringLoader.Sequence.InspectorType_Values_FieldAreaType_Initial));
            i2 [2] = new ComboBoxItem (StringLoader.GetSeq (StringLoader.Sequence.InspectorType_Values_FieldAreaType_Curve));
            // This combo is constructed with the helper's string for FieldAreaType.Curve, while
            // the other selectors in this file use their Initial member.
            ComboBox _Type = new ComboBox (Fenvarex.BM.Helper.StringHelper.FromFieldAreaType (FieldAreaType.Curve));
            // Items are added in array order, which fixes the mapping to selected indices 0, 1 and
            // 2.
            foreach (ComboBoxItem i in i2)
                _Type.Items.Add (i);
            // Same sequence as the magnitude selector: store, re-enable rows, repaint. It differs
            // only in that four rows depend on the type here.
            _Type.ValueChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // The selected index goes through TypeConstIndexFromSelectedIndex and is then cast
                // to FieldAreaType before being stored under the area type key.
                SolutionManager.Instance.SetValue (true, "Field_Area_FieldAreaType", (Fenvarex.BM.Enums.FieldAreaType)_Type.TypeConstIndexFromSelectedIndex ());
                _Type.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                // Unlike the magnitude filter, this one can disable every dependent row at once,
                // which happens when None is selected.
                Action<RollupControlGridPanel> type_filter = (p) => {
                    switch ((Fenvarex.BM.Enums.FieldAreaType)_Type.TypeConstIndexFromSelectedIndex ()) {
                    // None disables every area editor. Initial enables the scalar and 3D fixed
                    // values, and Curve enables both curve rows.
                    case FieldAreaType.None:
                        p.SetControlEnabled ("Field_Area_Initial", false);
                        p.SetControlEnabled ("Field_Area_Curve", false);
                        p.SetControlEnabled ("Field_Area_Initial3d", false);
                        p.SetControlEnabled ("Field_Area_Curve3d", false);
                        break;
                    case FieldAreaType.Initial:
                        p.SetControlEnabled ("Field_Area_Initial", true);
                        p.SetControlEnabled ("Field_Area_Curve", false);
                        p.SetControlEnabled ("Field_Area_Initial3d", true);
                        p.SetControlEnabled ("Field_Area_Curve3d", false);
                        break;
                    case FieldAreaType.Curve:
                        p.SetControlEnabled ("Field_Area_Initial", false);
                        p.SetControlEnabled ("Field_Area_Curve", true);
                        p.SetControlEnabled ("Field_Area_Initial3d", false);
                        p.SetControlEnabled ("Field_Area_Curve3d", true);
                        break;
                    // Reached only for a value outside None, Initial and Curve. All four rows are
                    // then enabled.
                    default:
                        p.SetControlEnabled ("Field_Area_Initial", true);
                        p.SetControlEnabled ("Field_Area_Curve", true);
                        p.SetControlEnabled ("Field_Area_Initial3d", true);
                        p.SetControlEnabled ("Field_Area_Curve3d", true);
                        break;
                    }
                    // A single Invalidate after all four toggles redraws the panel once.
                    p.Invalidate ();
                };
                // The cast relies on the combo having been added to this panel by the AddControl
                // call below. The handler only runs after that has happened.
                type_filter.Invoke ((RollupControlGridPanel)_Type.Parent);
                // A type change also asks for a forced timeline rebuild, while the value handlers
                // further down ask only for the scene view.
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                detail.TimelineView = true;
                detail.TimelineViewForceRebuild = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // The combo's key is used only for storage and registration. type_filter never
            // disables the selector itself.
            panel.AddControl ("Field_Area_FieldAreaType", _Type, null, null, null);



            // Unlike the magnitude editor, this one is not given an initial enabled state.
            NumberEdit initial = new NumberEdit (4, 10, -10000, 10000);
            // The last two numeric arguments match the damp editor's. Because there is no fifth
            // argument, the type does not set this editor's state at build time; only type_filter
            // toggles it later.
            initial.ValueChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Intermediate drag steps are written with the first argument false, as in the
                // magnitude editors.
                SolutionManager.Instance.SetValue (!initial.InDragging, "Field_Area_Initial", Convert.ToSingle (initial.Value));
                initial.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // Same close as the other scalar editors. For example, a drag from 10 to 40 writes 10
            // with the first argument false, then 40 with it true.
            initial.MouseUp += delegate (object sender, MouseEventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // A mouse-up with the value unchanged writes nothing and requests no repaint.
                if ((float)initial.DragBeginValue != (float)initial.Value) {
                    SolutionManager.Instance.SetValue (false, "Field_Area_Initial", Convert.ToSingle (initial.DragBeginValue));
                    SolutionManager.Instance.SetValue (true, "Field_Area_Initial", Convert.ToSingle (initial.Value));
                    initial.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Registered under the key that type_filter enables for Initial and disables for None
            // and Curve.
            panel.AddControl ("Field_Area_Initial", initial, null, null, null);

            // The vector editor is built from the node's per-axis variables and scaled by
            // ApplicationManager.Instance.Range.
            VectorEdit initial3d = new VectorEdit (
                SolutionManager.Instance.SelectedNode["Field_Area_Initial3d_X"] as Variable,
                SolutionManager.Instance.SelectedNode["Field_Area_Initial3d_Y"] as Variable,
                SolutionManager.Instance.SelectedNode["Field_Area_Initial3d_Z"] as Variable,
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                3);
            // The three per-axis Variables were obtained with `as`, so any key whose value is not
            // a Variable reaches the constructor as null. This handler then writes the whole
            // scaled vector, not just X.
            initial3d.ValueXChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Edited values are multiplied by Range before storing. For example, with Range
                // 10, shown values (0.5, 1, 2) are stored as (5, 10, 20). The trailing flags mark
                // which axis changed, here X.
                SolutionManager.Instance.SetValue (!initial3d.InDragging, "Field_Area_Initial3d", new Vector3 (
                    (float)initial3d.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial3d.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial3d.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                // Only the X part is marked successful. Y and Z keep whatever validation state
                // they had.
                initial3d.ValueValidateX = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // This mouse-up writes the component values with the Range factor, like the
            // change handler above.
            initial3d.ValueXMouseUp += delegate (object sender, MouseEventArgs e) {
                // Each axis has its own mouse-up event, and each handler compares only its own
                // axis.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Example with Range 10, Y at 1 and Z at 2, dragging X from 0.5 to 0.8: the first
                // write stores (5, 10, 20) and the second stores (8, 10, 20).
                if ((float)initial3d.DragBeginValueX != (float)initial3d.ValueX) {
                    // The start vector keeps Y and Z at their current values and restores only X
                    // from the drag start.
                    SolutionManager.Instance.SetValue (false, "Field_Area_Initial3d", new Vector3 (
                        (float)initial3d.DragBeginValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    // The final write uses the current values of all three parts with the same X
                    // flag, so the recorded change spans only the X movement.
                    SolutionManager.Instance.SetValue (true, "Field_Area_Initial3d", new Vector3 (
                        (float)initial3d.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    // Marked only after both writes, and only when X actually moved.
                    initial3d.ValueValidateX = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Same as the X handler, with the axis flags set for Y.
            initial3d.ValueYChanged += delegate (object sender, EventArgs e) {
                // Same as X, but this handler sets the middle flag and marks ValueValidateY after
                // the write.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                SolutionManager.Instance.SetValue (!initial3d.InDragging, "Field_Area_Initial3d", new Vector3 (
                    (float)initial3d.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial3d.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial3d.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                // Only the Y part is marked. The X and Z validation states stay as they are.
                initial3d.ValueValidateY = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // Mouse-up for Y restores only the Y component from the drag start before recording
            // the final vector.
            initial3d.ValueYMouseUp += delegate (object sender, MouseEventArgs e) {
                // The Y mouse-up handler compares only Y, so a Y drag does not depend on whether X
                // or Z moved.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Example with Range 10, X at 0.5 and Z at 2, dragging Y from 1 to 3: the first
                // write stores (5, 10, 20) and the second stores (5, 30, 20).
                if ((float)initial3d.DragBeginValueY != (float)initial3d.ValueY) {
                    SolutionManager.Instance.SetValue (false, "Field_Area_Initial3d", new Vector3 (
                        (float)initial3d.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.DragBeginValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    // The final Y write is made with the first argument true, after the
                    // start-value write, in the same order as the X handler.
                    SolutionManager.Instance.SetValue (true, "Field_Area_Initial3d", new Vector3 (
                        (float)initial3d.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    initial3d.ValueValidateY = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Same as the X handler, with the axis flags set for Z.
            initial3d.ValueZChanged += delegate (object sender, EventArgs e) {
                // Same as X, with the last flag set for Z and ValueValidateZ marked afterwards.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                SolutionManager.Instance.SetValue (!initial3d.InDragging, "Field_Area_Initial3d", new Vector3 (
                    (float)initial3d.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial3d.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial3d.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                initial3d.ValueValidateZ = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // Mouse-up for Z restores only the Z component from the drag start before recording
            // the final vector.
            initial3d.ValueZMouseUp += delegate (object sender, MouseEventArgs e) {
                // The Z mouse-up compares only the Z part, on the same float basis as the other
                // axes.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Example with Range 10, X at 0.5 and Y at 1, dragging Z from 2 to 4: the first
                // write stores (5, 10, 20) and the second stores (5, 10, 40).
                if ((float)initial3d.DragBeginValueZ != (float)initial3d.ValueZ) {
                    SolutionManager.Instance.SetValue (false, "Field_Area_Initial3d", new Vector3 (
                        (float)initial3d.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.DragBeginValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    // The final Z write comes after the start-value write, so the model ends on
                    // the dragged-to vector.
                    SolutionManager.Instance.SetValue (true, "Field_Area_Initial3d", new Vector3 (
                        (float)initial3d.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial3d.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    initial3d.ValueValidateZ = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Registered under "Field_Area_Initial3d", the key type_filter enables together with
            // the scalar initial editor.
            panel.AddControl ("Field_Area_Initial3d", initial3d, null, null, null);

            // The bounds passed here are wider than the magnitude curve's and start the second
            // pair at zero. They are passed through as given.
            FieldCurveInspectorBinder curve = new FieldCurveInspectorBinder ();
            FieldCurveInspectorBind bind = new FieldCurveInspectorBind ();
            // The enabled argument is computed from the node's current area type at build time, so
            // None and Initial both start with this row disabled.
            curve.BuildNodeInspectorContainerFieldCurve (
                panel,
                "Field_Area_Curve",
                ((Fenvarex.BM.Enums.FieldAreaType)((Field_Area)SolutionManager.Instance.SelectedNode).FieldAreaType) == Fenvarex.BM.Enums.FieldAreaType.Curve,
                -10000.0F, +10000.0F, +0.0F, +10000.0F,
                bind);


            // The 3D curve row is enabled under the same condition as the scalar curve row, so
            // both follow the Curve type.
            FieldSpaceInspectorBinder space = new FieldSpaceInspectorBinder ();
            // The space binder gets its own bind object, separate from the curve binder's, and
            // neither is used after its call.
            FieldSpaceInspectorBind bind2 = new FieldSpaceInspectorBind ();
            // The key must match "Field_Area_Curve3d" in type_filter for the Curve case to enable
            // this row.
            space.BuildNodeInspectorContainerFieldSpace (
                panel,
                "Field_Area_Curve3d",
                ((Fenvarex.BM.Enums.FieldAreaType)((Field_Area)SolutionManager.Instance.SelectedNode).FieldAreaType) == Fenvarex.BM.Enums.FieldAreaType.Curve,
                bind2);


            // Closes the area batch after the space binder has added its row.
            panel.EndInitializeRow ();
        }
        #endregion

        #region インスペクタ(ML_Field_Direction)
        /// <summary>
        /// Builds the direction inspector: a type selector, a fixed 3D vector and a curve. The
        /// selected node must be a Field_Direction.
        /// </summary>
        private void BuildNodeInspectorContainer_ML_FD (RollupControlGridPanel panel)
        {
            // Opens the direction row batch, which is closed at the end of this method.
            panel.BeginInitializeRow ();

            // Two items, so Initial is index 0 and Curve is index 1. Their order decides what the
            // handler stores.
            ComboBoxItem[] i2 = new ComboBoxItem[2];
            i2 [0] = new ComboBoxItem (StringLoader.GetSeq (StringLoader.Sequence.InspectorType_Values_FieldDirectionType_Initial));
            i2 [1] = new ComboBoxItem (StringLoader.GetSeq (StringLoader.Sequence.InspectorType_Values_FieldDirectionType_Curve));
            // Constructed with the helper's string for FieldDirectionType.Initial, whatever type
            // the node currently holds.
            ComboBox _Type = new ComboBox (Fenvarex.BM.Helper.StringHelper.FromFieldDirectionType (FieldDirectionType.Initial));
            foreach (ComboBoxItem i in i2)
                _Type.Items.Add (i);
            // Same store, toggle and repaint sequence as the magnitude selector, applied to the
            // direction keys.
            _Type.ValueChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // The selected index is converted and cast to FieldDirectionType and stored with
                // the first argument true.
                SolutionManager.Instance.SetValue (true, "Field_Direction_FieldDirectionType", (Fenvarex.BM.Enums.FieldDirectionType)_Type.TypeConstIndexFromSelectedIndex ());
                _Type.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                // Only two rows depend on the direction type, "Field_Direction_Initial" and
                // "Field_Direction_Curve".
                Action<RollupControlGridPanel> type_filter = (p) => {
                    switch ((Fenvarex.BM.Enums.FieldDirectionType)_Type.TypeConstIndexFromSelectedIndex ()) {
                    case FieldDirectionType.Initial:
                        p.SetControlEnabled ("Field_Direction_Initial", true);
                        p.SetControlEnabled ("Field_Direction_Curve", false);
                        break;
                    case FieldDirectionType.Curve:
                        p.SetControlEnabled ("Field_Direction_Initial", false);
                        p.SetControlEnabled ("Field_Direction_Curve", true);
                        break;
                    // A value outside Initial and Curve enables both rows.
                    default:
                        p.SetControlEnabled ("Field_Direction_Initial", true);
                        p.SetControlEnabled ("Field_Direction_Curve", true);
                        break;
                    }
                    p.Invalidate ();
                };
                // The parent cast expects the panel passed to this method, as in the other
                // selectors.
                type_filter.Invoke ((RollupControlGridPanel)_Type.Parent);
                // A type change repaints the scene and the timeline and forces a timeline rebuild.
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                detail.TimelineView = true;
                detail.TimelineViewForceRebuild = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // The selector's key is used only for the SetValue call and this registration.
            panel.AddControl ("Field_Direction_FieldDirectionType", _Type, null, null, null);

            // The scale here is 1.0, and the change handlers store the values as shown, with no
            // Range multiplication.
            VectorEdit initial = new VectorEdit (
                SolutionManager.Instance.SelectedNode["Field_Direction_Initial_X"] as Variable,
                SolutionManager.Instance.SelectedNode["Field_Direction_Initial_Y"] as Variable,
                SolutionManager.Instance.SelectedNode["Field_Direction_Initial_Z"] as Variable,
                1.0,
                3);
            // With no scaling, a shown vector of (0, 1, 0) is stored as (0, 1, 0).
            initial.ValueXChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // The whole vector is written on each axis change. The trailing flags name the
                // axis that changed.
                SolutionManager.Instance.SetValue (
                    !initial.InDragging,
                    "Field_Direction_Initial",
                    new Vector3 (
                        (float)initial.ValueX,
                        (float)initial.ValueY,
                        (float)initial.ValueZ),
                    true, false, false);
                // Only X is marked successful, matching the X flag passed in the write.
                initial.ValueValidateX = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // The drag start value replaces only X. The other two components use their current
            // values in both writes.
            initial.ValueXMouseUp += delegate (object sender, MouseEventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Example dragging X from 0.2 to 0.7 with Y at 1 and Z at 0: the first write
                // stores (0.2, 1, 0) and the second stores (0.7, 1, 0).
                if ((float)initial.DragBeginValueX != (float)initial.ValueX) {
                    // The start-value write is made with the first argument false, so on its own
                    // it is not the recorded step.
                    SolutionManager.Instance.SetValue (false, "Field_Direction_Initial", new Vector3 ((float)initial.DragBeginValueX, (float)initial.ValueY, (float)initial.ValueZ), true, false, false);
                    // The final write restores the current X with the first argument true, after
                    // the start value, so the field ends on 0.7 in the example.
                    SolutionManager.Instance.SetValue (true, "Field_Direction_Initial", new Vector3 ((float)initial.ValueX, (float)initial.ValueY, (float)initial.ValueZ), true, false, false);
                    initial.ValueValidateX = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Same as X, with the middle flag set. The whole vector is still written.
            initial.ValueYChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                SolutionManager.Instance.SetValue (
                    !initial.InDragging,
                    "Field_Direction_Initial",
                    new Vector3 (
                        (float)initial.ValueX,
                        (float)initial.ValueY,
                        (float)initial.ValueZ),
                    false, true, false);
                // Marks only Y, leaving the X and Z states unchanged.
                initial.ValueValidateY = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // Mouse-up for Y follows the same two-write pattern, restoring only the Y component
            // from the drag start.
            initial.ValueYMouseUp += delegate (object sender, MouseEventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Example dragging Y from 1 to 0.5 with X at 0 and Z at 0: the first write stores
                // (0, 1, 0) and the second stores (0, 0.5, 0).
                if ((float)initial.DragBeginValueY != (float)initial.ValueY) {
                    SolutionManager.Instance.SetValue (false, "Field_Direction_Initial", new Vector3 ((float)initial.ValueX, (float)initial.DragBeginValueY, (float)initial.ValueZ), false, true, false);
                    SolutionManager.Instance.SetValue (true, "Field_Direction_Initial", new Vector3 ((float)initial.ValueX, (float)initial.ValueY, (float)initial.ValueZ), false, true, false);
                    initial.ValueValidateY = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Same as X, with the last flag set for Z.
            initial.ValueZChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                SolutionManager.Instance.SetValue (
                    !initial.InDragging,
                    "Field_Direction_Initial",
                    new Vector3 (
                        (float)initial.ValueX,
                        (float)initial.ValueY,
                        (float)initial.ValueZ),
                    false, false, true);
                // Marks only Z after the write.
                initial.ValueValidateZ = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // Mouse-up for Z follows the same two-write pattern, restoring only the Z component
            // from the drag start.
            initial.ValueZMouseUp += delegate (object sender, MouseEventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Example dragging Z from 0 to -1 with X at 0 and Y at 1: the first write stores
                // (0, 1, 0) and the second stores (0, 1, -1).
                if ((float)initial.DragBeginValueZ != (float)initial.ValueZ) {
                    SolutionManager.Instance.SetValue (false, "Field_Direction_Initial", new Vector3 ((float)initial.ValueX, (float)initial.ValueY, (float)initial.DragBeginValueZ), false, false, true);
                    SolutionManager.Instance.SetValue (true, "Field_Direction_Initial", new Vector3 ((float)initial.ValueX, (float)initial.ValueY, (float)initial.ValueZ), false, false, true);
                    initial.ValueValidateZ = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Registered under the key that type_filter enables when Initial is selected.
            panel.AddControl ("Field_Direction_Initial", initial, null, null, null);

            // A new binder and bind pair, separate from the ones in the other methods.
            FieldCurveInspectorBinder curve = new FieldCurveInspectorBinder ();
            FieldCurveInspectorBind bind = new FieldCurveInspectorBind ();
            // The curve row follows the node's current direction type. Its bounds differ from the
            // magnitude curve only in the last value.
            curve.BuildNodeInspectorContainerFieldCurve (
                panel,
                "Field_Direction_Curve",
                ((Fenvarex.BM.Enums.FieldDirectionType)((Field_Direction)SolutionManager.Instance.SelectedNode).FieldDirectionType) == Fenvarex.BM.Enums.FieldDirectionType.Curve,
                -100.0F, +100.0F, -0F, +1.0F,
                bind);


            // Closes the direction batch after the curve row has been added.
            panel.EndInitializeRow ();
        }
        #endregion

        #region インスペクタ(ML_Field_Reflection)
        /// <summary>
        /// Builds the reflection inspector: a single 3D vector with no type selector, stored
        /// without scaling. It reads per-axis variables named with Field_Judge_Reflection.
        /// </summary>
        private void BuildNodeInspectorContainer_ML_FRN (RollupControlGridPanel panel)
        {
            // No type selector is built and no SetControlEnabled call is made here, so nothing in
            // this method toggles the vector row.
            panel.BeginInitializeRow ();

            // The scale is 1.0, matching the unscaled values written by the handlers below.
            VectorEdit initial = new VectorEdit (
                SolutionManager.Instance.SelectedNode["Field_Judge_Reflection_X"] as Variable,
                SolutionManager.Instance.SelectedNode["Field_Judge_Reflection_Y"] as Variable,
                SolutionManager.Instance.SelectedNode["Field_Judge_Reflection_Z"] as Variable,
                1.0,
                3);
            // The constructor reads the variables under "Field_Judge_Reflection_X", _Y and _Z,
            // while every write goes to the combined key "Field_Judge_Reflection".
            initial.ValueXChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                SolutionManager.Instance.SetValue (
                    !initial.InDragging,
                    "Field_Judge_Reflection",
                    new Vector3 (
                        (float)initial.ValueX,
                        (float)initial.ValueY,
                        (float)initial.ValueZ),
                    true, false, false);
                // Only X is marked successful, matching the X flag.
                initial.ValueValidateX = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // The drag start value replaces only the X component. Both writes keep the current Y
            // and Z.
            initial.ValueXMouseUp += delegate (object sender, MouseEventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Example dragging X from 0 to 0.3 with Y at 1 and Z at 0: the first write stores
                // (0, 1, 0) and the second stores (0.3, 1, 0).
                if ((float)initial.DragBeginValueX != (float)initial.ValueX) {
                    SolutionManager.Instance.SetValue (false, "Field_Judge_Reflection", new Vector3 ((float)initial.DragBeginValueX, (float)initial.ValueY, (float)initial.ValueZ), true, false, false);
                    SolutionManager.Instance.SetValue (true, "Field_Judge_Reflection", new Vector3 ((float)initial.ValueX, (float)initial.ValueY, (float)initial.ValueZ), true, false, false);
                    initial.ValueValidateX = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Same as X, with the middle flag set for Y.
            initial.ValueYChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                SolutionManager.Instance.SetValue (
                    !initial.InDragging,
                    "Field_Judge_Reflection",
                    new Vector3 (
                        (float)initial.ValueX,
                        (float)initial.ValueY,
                        (float)initial.ValueZ),
                    false, true, false);
                // Only Y is marked successful.
                initial.ValueValidateY = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // Mouse-up for Y restores only Y from the drag start.
            initial.ValueYMouseUp += delegate (object sender, MouseEventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Example dragging Y from 1 to 0.8 with X at 0 and Z at 0: the first write stores
                // (0, 1, 0) and the second stores (0, 0.8, 0).
                if ((float)initial.DragBeginValueY != (float)initial.ValueY) {
                    SolutionManager.Instance.SetValue (false, "Field_Judge_Reflection", new Vector3 ((float)initial.ValueX, (float)initial.DragBeginValueY, (float)initial.ValueZ), false, true, false);
                    SolutionManager.Instance.SetValue (true, "Field_Judge_Reflection", new Vector3 ((float)initial.ValueX, (float)initial.ValueY, (float)initial.ValueZ), false, true, false);
                    initial.ValueValidateY = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Same as X, with the last flag set for Z.
            initial.ValueZChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                SolutionManager.Instance.SetValue (
                    !initial.InDragging,
                    "Field_Judge_Reflection",
                    new Vector3 (
                        (float)initial.ValueX,
                        (float)initial.ValueY,
                        (float)initial.ValueZ),
                    false, false, true);
                // Only Z is marked successful.
                initial.ValueValidateZ = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // Mouse-up for Z restores only Z from the drag start.
            initial.ValueZMouseUp += delegate (object sender, MouseEventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Example dragging Z from 0 to 0.4 with X at 0 and Y at 1: the first write stores
                // (0, 1, 0) and the second stores (0, 1, 0.4).
                if ((float)initial.DragBeginValueZ != (float)initial.ValueZ) {
                    SolutionManager.Instance.SetValue (false, "Field_Judge_Reflection", new Vector3 ((float)initial.ValueX, (float)initial.ValueY, (float)initial.DragBeginValueZ), false, false, true);
                    SolutionManager.Instance.SetValue (true, "Field_Judge_Reflection", new Vector3 ((float)initial.ValueX, (float)initial.ValueY, (float)initial.ValueZ), false, false, true);
                    initial.ValueValidateZ = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // The only row in this inspector, registered under the same key the handlers write to.
            panel.AddControl ("Field_Judge_Reflection", initial, null, null, null);


            // Closes the reflection batch. It is the single AddControl in this method.
            panel.EndInitializeRow ();
        }
        #endregion

        #region インスペクタ(ML_Field_CenterPosition)
        /// <summary>
        /// Builds the centre position inspector: a type selector, a Range-scaled fixed position and
        /// a curve. The selected node must be a Field_CenterPosition.
        /// </summary>
        private void BuildNodeInspectorContainer_ML_FCP (RollupControlGridPanel panel)
        {
            // Opens the centre position batch, which is closed at the end of the method.
            panel.BeginInitializeRow ();

            // The item order fixes the mapping from selected index to FieldPositionType, as in the
            // other selectors.
            ComboBoxItem[] i2 = new ComboBoxItem[2];
            // Initial is index 0 and Curve is index 1.
            i2 [0] = new ComboBoxItem (StringLoader.GetSeq (StringLoader.Sequence.InspectorType_Values_FieldPositionType_Initial));
            i2 [1] = new ComboBoxItem (StringLoader.GetSeq (StringLoader.Sequence.InspectorType_Values_FieldPositionType_Curve));
            // Constructed with the helper's string for FieldPositionType.Initial.
            ComboBox _Type = new ComboBox (Fenvarex.BM.Helper.StringHelper.FromFieldPositionType (FieldPositionType.Initial));
            foreach (ComboBoxItem i in i2)
                _Type.Items.Add (i);
            // Same store, toggle and repaint sequence as the other selectors, applied to the
            // centre position keys.
            _Type.ValueChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // The stored value is cast to FieldPositionType and written under the centre
                // position type key with the first argument true.
                SolutionManager.Instance.SetValue (true, "Field_CenterPosition_FieldPositionType", (Fenvarex.BM.Enums.FieldPositionType)_Type.TypeConstIndexFromSelectedIndex ());
                _Type.ValueValidate = Fenvarex.Control.ValueValidateType.Successful;
                // The two keys toggled here must match the AddControl key below and the curve
                // binder's key.
                Action<RollupControlGridPanel> type_filter = (p) => {
                    switch ((Fenvarex.BM.Enums.FieldPositionType)_Type.TypeConstIndexFromSelectedIndex ()) {
                    case FieldPositionType.Initial:
                        p.SetControlEnabled ("Field_CenterPosition_Initial", true);
                        p.SetControlEnabled ("Field_CenterPosition_Curve", false);
                        break;
                    case FieldPositionType.Curve:
                        p.SetControlEnabled ("Field_CenterPosition_Initial", false);
                        p.SetControlEnabled ("Field_CenterPosition_Curve", true);
                        break;
                    // Any value outside Initial and Curve enables both rows.
                    default:
                        p.SetControlEnabled ("Field_CenterPosition_Initial", true);
                        p.SetControlEnabled ("Field_CenterPosition_Curve", true);
                        break;
                    }
                    p.Invalidate ();
                };
                // The parent cast expects this method's panel, which the AddControl call below
                // supplies.
                type_filter.Invoke ((RollupControlGridPanel)_Type.Parent);
                // Type changes also force a timeline rebuild.
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                detail.TimelineView = true;
                detail.TimelineViewForceRebuild = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // The selector's key is used only for storage and registration.
            panel.AddControl ("Field_CenterPosition_FieldPositionType", _Type, null, null, null);

            // The editor is scaled by Range like the area 3D value. For example, with Range 100, a
            // shown X of 0.25 is stored as 25.
            VectorEdit initial = new VectorEdit (
                SolutionManager.Instance.SelectedNode["Field_CenterPosition_Initial_X"] as Variable,
                SolutionManager.Instance.SelectedNode["Field_CenterPosition_Initial_Y"] as Variable,
                SolutionManager.Instance.SelectedNode["Field_CenterPosition_Initial_Z"] as Variable,
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                3);
            // Each component has a change handler here. It writes the whole scaled vector
            // with that component's axis flag set.
            initial.ValueXChanged += delegate (object sender, EventArgs e) {
                // The same refresh guard applies to each axis handler.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Each part is multiplied by Range in float arithmetic before the vector is built,
                // so the stored vector is in model units.
                SolutionManager.Instance.SetValue (!initial.InDragging, "Field_CenterPosition_Initial", new Vector3 (
                    (float)initial.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range),
                    true, false, false);
                initial.ValueValidateX = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            // X mouse-up, following the same two-write close as the area 3D value.
            initial.ValueXMouseUp += delegate (object sender, MouseEventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)initial.DragBeginValueX != (float)initial.ValueX) {
                    // Example with Range 100, Y at 0 and Z at 0, dragging X from 0.25 to 0.5: the
                    // first write stores (25, 0, 0) and the second stores (50, 0, 0).
                    SolutionManager.Instance.SetValue (false, "Field_CenterPosition_Initial", new Vector3 (
                        (float)initial.DragBeginValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    // The final write is made with the first argument true and scales all three
                    // current parts.
                    SolutionManager.Instance.SetValue (true, "Field_CenterPosition_Initial", new Vector3 (
                        (float)initial.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), true, false, false);
                    initial.ValueValidateX = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Same as X, with the middle flag set for Y.
            initial.ValueYChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                SolutionManager.Instance.SetValue (!initial.InDragging, "Field_CenterPosition_Initial", new Vector3 (
                    (float)initial.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range),
                    false, true, false);
                initial.ValueValidateY = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            initial.ValueYMouseUp += delegate (object sender, MouseEventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Example with Range 100, X at 0.25 and Z at 0, dragging Y from 0 to 0.1: the
                // first write stores (25, 0, 0) and the second stores (25, 10, 0).
                if ((float)initial.DragBeginValueY != (float)initial.ValueY) {
                    SolutionManager.Instance.SetValue (false, "Field_CenterPosition_Initial", new Vector3 (
                        (float)initial.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.DragBeginValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue (true, "Field_CenterPosition_Initial", new Vector3 (
                        (float)initial.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, true, false);
                    initial.ValueValidateY = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Same as X, with the last flag set for Z.
            initial.ValueZChanged += delegate (object sender, EventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                SolutionManager.Instance.SetValue (!initial.InDragging, "Field_CenterPosition_Initial", new Vector3 (
                    (float)initial.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                    (float)initial.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range),
                    false, false, true);
                initial.ValueValidateZ = Fenvarex.Control.ValueValidateType.Successful;
                RepaintDetail detail = new RepaintDetail ();
                detail.SceneView = true;
                Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
            };
            initial.ValueZMouseUp += delegate (object sender, MouseEventArgs e) {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Example with Range 100, X at 0.25 and Y at 0.1, dragging Z from 0 to -0.2: the
                // first write stores (25, 10, 0) and the second stores (25, 10, -20).
                if ((float)initial.DragBeginValueZ != (float)initial.ValueZ) {
                    SolutionManager.Instance.SetValue (false, "Field_CenterPosition_Initial", new Vector3 (
                        (float)initial.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.DragBeginValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue (true, "Field_CenterPosition_Initial", new Vector3 (
                        (float)initial.ValueX * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.ValueY * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range,
                        (float)initial.ValueZ * (float)Fenvarex.BM.IdeCore.ApplicationManager.Instance.Range), false, false, true);
                    initial.ValueValidateZ = Fenvarex.Control.ValueValidateType.Successful;
                    RepaintDetail detail = new RepaintDetail ();
                    detail.SceneView = true;
                    Fenvarex.BM.IdeCore.ApplicationManager.Instance.Repaint (detail);
                }
            };
            // Registered under the key that type_filter enables for Initial.
            panel.AddControl ("Field_CenterPosition_Initial", initial, null, null, null);

            // A new binder and bind pair for the centre position curve row.
            FieldCurveInspectorBinder curve = new FieldCurveInspectorBinder ();
            FieldCurveInspectorBind bind = new FieldCurveInspectorBind ();
            // The curve row is enabled only when the node's current position type is Curve.
            // Symmetric bounds are passed on both pairs.
            curve.BuildNodeInspectorContainerFieldCurve (
                panel,
                "Field_CenterPosition_Curve",
                ((Fenvarex.BM.Enums.FieldPositionType)((Field_CenterPosition)SolutionManager.Instance.SelectedNode).FieldPositionType) == Fenvarex.BM.Enums.FieldPositionType.Curve,
                -10000.0F, +10000.0F, -10000.0F, +10000.0F,
                bind);


            // This closes the row batch opened at the top of the method. Every AddControl call
            // must fall between the two.
            panel.EndInitializeRow ();
        }
        #endregion
    }
}
