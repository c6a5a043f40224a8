/*
 * Carries edits from inspector controls into SolutionManager.Instance.SetValue under fixed string
 * keys, then asks ApplicationManager.Instance to repaint. Each nested class holds one public
 * control field, which must be assigned before its methods are attached as event handlers, and
 * every method reads its values from that control. Change handlers do nothing while
 * InRefreshInspectorContainer is true, pass !InDragging as the first SetValue argument and reset
 * the control's validation mark. Drag-end handlers store the drag-begin value with false and then
 * the final value with true. Translate vectors are multiplied by ApplicationManager.Instance.Range
 * before storing, combo boxes store enum constants and force a timeline rebuild, and
 * TranslateTypeComboHandlers switches the eight Translate fields on or off to match the chosen
 * type.
 */
namespace Fenvarex.BM.IdeCore
{
    public partial class IdeNodeInspectorBuilder
    {
        private sealed partial class GenerateShapeAreaSlopeHandler
        {
            /// <summary>
            /// The vector control that every handler in this class reads and marks as validated. It
            /// is a public field with no initializer, so the building code must assign it before
            /// attaching any handler here; a handler that runs while it is still unset throws
            /// NullReferenceException on its first read.
            /// </summary>
            public Fenvarex.Control.VectorEdit c;

            /// <summary>
            /// Runs when the X component changes, either by typing or at each step of a drag. The
            /// InRefreshInspectorContainer guard skips changes raised while the inspector is
            /// filling its own controls, so loading values is never recorded as a user edit. The
            /// first argument to SetValue is !InDragging: the steps of a drag are stored with
            /// false, and only a change made outside a drag is stored with true. The three trailing
            /// flags mark which component changed, here X.
            /// </summary>
            public void OnValueXChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The whole vector is rebuilt from the three current components, each cast to
                    // float, even though only X changed. For example, X typed as 0.25 with Y at 1
                    // and Z at 0 stores (0.25, 1, 0) with the flags (true, false, false), and no
                    // Range scaling is applied to this key.
                    SolutionManager.Instance.SetValue(!c.InDragging, "GenerateShape_Area_Slope", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
                    // The validation mark on this component is cleared after a successful store.
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    // Only SceneView is set, so an area slope edit asks for a scene redraw alone,
                    // with no timeline redraw or rebuild, unlike the combo handlers further down.
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Closes a drag on X. The value is first stored back at the drag-begin value with
            /// false, then stored at the final value with true. This way the whole drag ends as a
            /// single committed step from the start value to the end value, instead of one step per
            /// drag movement.
            /// </summary>
            public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Both values are compared as floats. A drag that ends where it began, or differs
                // only below float precision, stores nothing and does not repaint.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // This store must come before the next one. Reversing the order would leave
                    // the drag-begin value as the current value.
                    SolutionManager.Instance.SetValue(false, "GenerateShape_Area_Slope", new Fenvarex.Math.Vector3((float)c.DragBeginValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
                    // Second store: the current X, with Y and Z unchanged, passed with true. For
                    // example, dragging X from 1 to 4 with Y at 2 and Z at 0 stores (1, 2, 0) with
                    // false and then (4, 2, 0) with true.
                    SolutionManager.Instance.SetValue(true, "GenerateShape_Area_Slope", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);
                    // Validation reset and repaint sit inside the same condition as the stores, so
                    // a drag that ends at its start value leaves the validation mark and the view
                    // as they were.
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Same as the X handler, with the flags marking Y as the changed component.
            /// </summary>
            public void OnValueYChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The same call runs at every step of a Y drag, with false as the first
                    // argument. A typed Y of 3 with X at 1 and Z at 0 stores (1, 3, 0) with true.
                    SolutionManager.Instance.SetValue(!c.InDragging, "GenerateShape_Area_Slope", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
                    // Only the Y mark is reset here; the X and Z marks keep whatever state they
                    // already had.
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Same two-step commit as the X drag end, restoring only Y to its drag-begin value.
            /// </summary>
            public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Each component keeps its own drag-begin value, so this test looks only at Y. X
                // and Z are taken from their current values in both stores that follow.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Only Y goes back to its drag-begin value. For example, Y dragged from 0.5 to
                    // 2 with X at 1 and Z at 1 stores (1, 0.5, 1) with false and then (1, 2, 1)
                    // with true.
                    SolutionManager.Instance.SetValue(false, "GenerateShape_Area_Slope", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.DragBeginValueY, (float)c.ValueZ), false, true, false);
                    SolutionManager.Instance.SetValue(true, "GenerateShape_Area_Slope", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Same as the X handler, with the flags marking Z as the changed component.
            /// </summary>
            public void OnValueZChanged(object sender, System.EventArgs e)
            {
                // Like the X and Y handlers, nothing is stored, validated or repainted while the
                // inspector is refreshing its own controls.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example: with X at 1, Y at 2 and Z typed as -4, the store receives (1, 2,
                    // -4) with the flags (false, false, true).
                    SolutionManager.Instance.SetValue(!c.InDragging, "GenerateShape_Area_Slope", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
                    // Only the Z mark is reset; the other two components are left alone.
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Same two-step commit as the X drag end, restoring only Z to its drag-begin value.
            /// </summary>
            public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Z is compared against its own drag-begin value; a Z drag that returns to where
                // it started stores nothing and skips the repaint.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // Restores Z alone and then commits. For example, Z dragged from 0 to 5 with X
                    // at 1 and Y at 2 stores (1, 2, 0) with false and then (1, 2, 5) with true.
                    SolutionManager.Instance.SetValue(false, "GenerateShape_Area_Slope", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.DragBeginValueZ), false, false, true);
                    SolutionManager.Instance.SetValue(true, "GenerateShape_Area_Slope", new Fenvarex.Math.Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Handlers for the area scale vector field. They follow the same rules as the area slope
        /// handlers above, storing under "GenerateShape_Area_Scale".
        /// </summary>
        private sealed class AreaScaleEditHandlers
        {
            /// <summary>
            /// The vector control read by every handler in this class. It has to be assigned before
            /// the handlers are attached, just like the field of the slope handler class.
            /// </summary>
            public Fenvarex.Control.VectorEdit edit;

            /// <summary>
            /// The control values are stored under "GenerateShape_Area_Scale" as they stand,
            /// without the Range scaling applied to the Translate vectors below. For example,
            /// typing 2 into X with Y and Z at 1 stores (2, 1, 1).
            /// </summary>
            public void OnValueXChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Steps of a drag are stored with false. A typed change is stored with true.
                    SolutionManager.Instance.SetValue(!edit.InDragging, "GenerateShape_Area_Scale", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    // Cleared only when the store has run, so a change raised during inspector
                    // refresh leaves the mark untouched.
                    edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Stores the drag-begin X value with false and then the final value with true, so the
            /// drag ends as one committed change.
            /// </summary>
            public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // The float comparison skips drags that end where they began.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueX != (float)edit.ValueX)
                {
                    // Restores X to its drag-begin value with the other components current. For
                    // example, X dragged from 1 to 1.5 with Y and Z at 1 stores (1, 1, 1) with
                    // false and then (1.5, 1, 1) with true.
                    SolutionManager.Instance.SetValue(false, "GenerateShape_Area_Scale", new Fenvarex.Math.Vector3((float)edit.DragBeginValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    SolutionManager.Instance.SetValue(true, "GenerateShape_Area_Scale", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), true, false, false);
                    edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Y variant of the change handler: the flags become (false, true, false) and only
            /// ValueValidateY is reset, while the stored vector still carries all three current
            /// components.
            /// </summary>
            public void OnValueYChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "GenerateShape_Area_Scale", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, true, false);
                    edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Y variant of the drag end: only Y is put back to its drag-begin value in the first
            /// store, and nothing runs when Y's float value did not change.
            /// </summary>
            public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueY != (float)edit.ValueY)
                {
                    // For example, Y dragged from 1 to 0.5 with X at 2 and Z at 1 stores (2, 1, 1)
                    // with false and then (2, 0.5, 1) with true.
                    SolutionManager.Instance.SetValue(false, "GenerateShape_Area_Scale", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.DragBeginValueY, (float)edit.ValueZ), false, true, false);
                    SolutionManager.Instance.SetValue(true, "GenerateShape_Area_Scale", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, true, false);
                    edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z variant of the change handler, storing all three current components with the flags
            /// (false, false, true) and resetting only ValueValidateZ.
            /// </summary>
            public void OnValueZChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "GenerateShape_Area_Scale", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, false, true);
                    edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z variant of the drag end; the first store keeps the current X and Y and puts back
            /// only the drag-begin Z.
            /// </summary>
            public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueZ != (float)edit.ValueZ)
                {
                    // For example, Z dragged from 3 to 0 with X and Y at 1 stores (1, 1, 3) with
                    // false and then (1, 1, 0) with true.
                    SolutionManager.Instance.SetValue(false, "GenerateShape_Area_Scale", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.DragBeginValueZ), false, false, true);
                    SolutionManager.Instance.SetValue(true, "GenerateShape_Area_Scale", new Fenvarex.Math.Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ), false, false, true);
                    edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Handlers for a single number field. They follow the same rules as the vector handlers,
        /// without per-component flags.
        /// </summary>
        private sealed class HorizontalStartAngleEditHandlers
        {
            /// <summary>
            /// The single-value control for the horizontal start angle. Like the vector fields, it
            /// is public and unset here, so it must be assigned before the handlers below are
            /// attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit edit;

            /// <summary>
            /// A single float is stored under "GenerateShape_HorizontalArea_StartAngle"; the call
            /// has no component flags because a NumberEdit holds one value, and no Range scaling is
            /// applied.
            /// </summary>
            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Stored with false while dragging, and with true otherwise.
                    SolutionManager.Instance.SetValue(!edit.InDragging, "GenerateShape_HorizontalArea_StartAngle", (float)edit.Value);
                    // The mark is reset for every stored change, whether typed or raised at a drag
                    // step.
                    edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// The drag-begin value is stored first with false, then the final value with true. The
            /// order matters: swapped, the start value would remain current.
            /// </summary>
            public void OnValueDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Example: a drag from 30 to 30 stores nothing. A drag from 30 to 45 stores 30
                // with false and then 45 with true, then resets the mark and redraws the scene.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValue != (float)edit.Value)
                {
                    SolutionManager.Instance.SetValue(false, "GenerateShape_HorizontalArea_StartAngle", (float)edit.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "GenerateShape_HorizontalArea_StartAngle", (float)edit.Value);
                    edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Same rules as the horizontal start angle, storing the end angle.
        /// </summary>
        private sealed class HorizontalEndAngleEditHandlers
        {
            /// <summary>
            /// Control for the horizontal end angle, assigned by the building code before the
            /// handlers are attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit edit;

            /// <summary>
            /// Stores the control's value cast to float under
            /// "GenerateShape_HorizontalArea_EndAngle", with false at each drag step and true
            /// otherwise, then redraws only the scene.
            /// </summary>
            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "GenerateShape_HorizontalArea_EndAngle", (float)edit.Value);
                    edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Same restore-then-commit order as the start angle. For example, dragging from 90 to
            /// 120 stores 90 with false and then 120 with true, and a drag that ends at its start
            /// stores nothing.
            /// </summary>
            public void OnValueDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValue != (float)edit.Value)
                {
                    SolutionManager.Instance.SetValue(false, "GenerateShape_HorizontalArea_EndAngle", (float)edit.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "GenerateShape_HorizontalArea_EndAngle", (float)edit.Value);
                    edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Same rules, storing the vertical start angle.
        /// </summary>
        private sealed class VerticalStartAngleEditHandlers
        {
            /// <summary>
            /// Control for the vertical start angle, assigned before the handlers below are
            /// attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit edit;

            /// <summary>
            /// Stores a float under "GenerateShape_VerticalArea_StartAngle", with no Range scaling
            /// and no component flags, and asks only for a scene redraw.
            /// </summary>
            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "GenerateShape_VerticalArea_StartAngle", (float)edit.Value);
                    edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Stores the drag-begin value with false and then the current value with true; skipped
            /// when both are equal as floats or while the inspector refreshes.
            /// </summary>
            public void OnValueDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValue != (float)edit.Value)
                {
                    SolutionManager.Instance.SetValue(false, "GenerateShape_VerticalArea_StartAngle", (float)edit.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "GenerateShape_VerticalArea_StartAngle", (float)edit.Value);
                    edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Same rules, storing the vertical end angle.
        /// </summary>
        private sealed class VerticalEndAngleEditHandlers
        {
            /// <summary>
            /// Control for the vertical end angle, assigned before the handlers below are attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit edit;

            /// <summary>
            /// Same body as the other angle change handlers, storing under
            /// "GenerateShape_VerticalArea_EndAngle".
            /// </summary>
            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!edit.InDragging, "GenerateShape_VerticalArea_EndAngle", (float)edit.Value);
                    edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// For example, a drag from 0 to -15 stores 0 with false and then -15 with true; the
            /// two stores must stay in that order so that -15 ends up as the current value.
            /// </summary>
            public void OnValueDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValue != (float)edit.Value)
                {
                    SolutionManager.Instance.SetValue(false, "GenerateShape_VerticalArea_EndAngle", (float)edit.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "GenerateShape_VerticalArea_EndAngle", (float)edit.Value);
                    edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Holds the motion-type combo box and the filter that enables or disables the Translate
        /// fields for the selected type. The filter is a delegate, so the type change, the first
        /// build and any later rebuild all run the same enabling rules.
        /// </summary>
        private sealed class TranslateTypeComboHandlers
        {
            /// <summary>
            /// The combo whose selection sets the motion type. Its selected index goes through
            /// TypeConstIndexFromSelectedIndex in both the filter and the store, and its Parent is
            /// cast to RollupControlGridPanel when the type changes.
            /// </summary>
            public Fenvarex.Control.ComboBox combo;
            /// <summary>
            /// The delegate invoked by OnTranslateTypeChanged, ApplyTypeFilter and
            /// ReapplyTypeFilter. Nothing in this class assigns it, so the building code must set
            /// it before any of those run, or Invoke throws NullReferenceException.
            /// </summary>
            public System.Action<Fenvarex.Control.RollupControlGridPanel> type_filter;

            /// <summary>
            /// Enables only the Translate fields the selected type uses and disables the rest. Each
            /// case sets all eight fields, so switching from one type to another never leaves a
            /// field enabled from the previous choice.
            /// </summary>
            public void FilterTranslateControls(Fenvarex.Control.RollupControlGridPanel panel)
            {
                // The combo's selected index is mapped to the enum constant before the switch, so
                // the switch depends on that mapping and not on the order of items in the list.
                switch ((Fenvarex.BM.Enums.TranslateType)combo.TypeConstIndexFromSelectedIndex())
                {
                    // Constant enables only the initial value and its range, two of the eight
                    // fields; every speed, acceleration and curve field is switched off.
                    case Fenvarex.BM.Enums.TranslateType.Constant:
                        panel.SetControlEnabled("Translate_Value_Initial", true);
                        panel.SetControlEnabled("Translate_Value_Range", true);
                        panel.SetControlEnabled("Translate_Value_Curve", false);
                        panel.SetControlEnabled("Translate_Speed_Initial", false);
                        panel.SetControlEnabled("Translate_Speed_Range", false);
                        panel.SetControlEnabled("Translate_Speed_Curve", false);
                        panel.SetControlEnabled("Translate_Acceleration_Initial", false);
                        panel.SetControlEnabled("Translate_Acceleration_Range", false);
                        break;
                    // NewtonDynamics enables the initial and range fields of value, speed and
                    // acceleration, six in all, and keeps both curve fields off.
                    case Fenvarex.BM.Enums.TranslateType.NewtonDynamics:
                        panel.SetControlEnabled("Translate_Value_Initial", true);
                        panel.SetControlEnabled("Translate_Value_Range", true);
                        panel.SetControlEnabled("Translate_Value_Curve", false);
                        panel.SetControlEnabled("Translate_Speed_Initial", true);
                        panel.SetControlEnabled("Translate_Speed_Range", true);
                        panel.SetControlEnabled("Translate_Speed_Curve", false);
                        panel.SetControlEnabled("Translate_Acceleration_Initial", true);
                        panel.SetControlEnabled("Translate_Acceleration_Range", true);
                        break;
                    // CurveValue turns the initial value off but keeps its range on and enables
                    // the value curve; the speed and acceleration fields are all off, leaving two
                    // fields enabled.
                    case Fenvarex.BM.Enums.TranslateType.CurveValue:
                        panel.SetControlEnabled("Translate_Value_Initial", false);
                        panel.SetControlEnabled("Translate_Value_Range", true);
                        panel.SetControlEnabled("Translate_Value_Curve", true);
                        panel.SetControlEnabled("Translate_Speed_Initial", false);
                        panel.SetControlEnabled("Translate_Speed_Range", false);
                        panel.SetControlEnabled("Translate_Speed_Curve", false);
                        panel.SetControlEnabled("Translate_Acceleration_Initial", false);
                        panel.SetControlEnabled("Translate_Acceleration_Range", false);
                        break;
                    // CurveSpeed keeps the initial value and its range on and enables the speed
                    // range and speed curve, while the speed initial, value curve and both
                    // acceleration fields stay off: four fields enabled.
                    case Fenvarex.BM.Enums.TranslateType.CurveSpeed:
                        panel.SetControlEnabled("Translate_Value_Initial", true);
                        panel.SetControlEnabled("Translate_Value_Range", true);
                        panel.SetControlEnabled("Translate_Value_Curve", false);
                        panel.SetControlEnabled("Translate_Speed_Initial", false);
                        panel.SetControlEnabled("Translate_Speed_Range", true);
                        panel.SetControlEnabled("Translate_Speed_Curve", true);
                        panel.SetControlEnabled("Translate_Acceleration_Initial", false);
                        panel.SetControlEnabled("Translate_Acceleration_Range", false);
                        break;
                    // Any type without its own case, including one added to the enum later,
                    // enables every field rather than hiding inputs that type might need.
                    default:
                        panel.SetControlEnabled("Translate_Value_Initial", true);
                        panel.SetControlEnabled("Translate_Value_Range", true);
                        panel.SetControlEnabled("Translate_Value_Curve", true);
                        panel.SetControlEnabled("Translate_Speed_Initial", true);
                        panel.SetControlEnabled("Translate_Speed_Range", true);
                        panel.SetControlEnabled("Translate_Speed_Curve", true);
                        panel.SetControlEnabled("Translate_Acceleration_Initial", true);
                        panel.SetControlEnabled("Translate_Acceleration_Range", true);
                        break;
                }
                // The enabled states change without a new layout, so the panel is invalidated to
                // redraw them at once.
                panel.Invalidate();
            }
            /// <summary>
            /// Choosing a motion type always counts as a committed change, since a combo box has no
            /// drag in progress. The field filter is then applied, and the timeline is rebuilt as
            /// well as repainted.
            /// </summary>
            public void OnTranslateTypeChanged(object sender, System.EventArgs e)
            {
                // Nothing runs while the inspector is filling its controls, so loading a saved
                // type neither stores it again nor rebuilds the timeline.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The stored value is the enum constant, not the list index, so reordering the
                    // combo items does not change saved data.
                    SolutionManager.Instance.SetValue(true, "Translate_Basic_TranslateType", (Fenvarex.BM.Enums.TranslateType)combo.TypeConstIndexFromSelectedIndex());
                    // The mark is reset right after the store and before the filter runs.
                    combo.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    // The combo's parent is cast to RollupControlGridPanel. If the combo is placed
                    // in any other container, this cast throws InvalidCastException.
                    type_filter.Invoke((Fenvarex.Control.RollupControlGridPanel)combo.Parent);
                    // Scene and timeline are both redrawn, a wider repaint than the number and
                    // vector fields request.
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    detail.TimelineView = true;
                    // The timeline is rebuilt, not only redrawn, because a type change can alter
                    // what the timeline shows.
                    detail.TimelineViewForceRebuild = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
            /// <summary>
            /// Runs the same filter as a type change, for a panel passed in by the caller.
            /// </summary>
            public void ApplyTypeFilter(Fenvarex.Control.RollupControlGridPanel p)
            {
                // Unlike OnTranslateTypeChanged, this has no refresh guard, stores nothing and
                // requests no repaint; it only invokes the delegate on the given panel, so it also
                // runs while the inspector is refreshing.
                type_filter.Invoke(p);
            }
            /// <summary>
            /// Runs the filter again on a panel whose fields were already filtered once.
            /// </summary>
            public void ReapplyTypeFilter(Fenvarex.Control.RollupControlGridPanel p)
            {
                // Same body as ApplyTypeFilter: both invoke type_filter on the panel they are
                // given, with no guard, store or repaint.
                type_filter.Invoke(p);
            }
        }

        /// <summary>
        /// Handlers for the Translate initial value vector. Typed and dragged changes scale every
        /// component by ApplicationManager.Instance.Range before storing.
        /// </summary>
        private sealed class TranslateValueInitialEditHandlers
        {
            /// <summary>
            /// The vector control for the Translate initial value. Its shown numbers are not
            /// scaled; the handlers multiply by Range only when building the stored vector.
            /// </summary>
            public Fenvarex.Control.VectorEdit edit;

            public void OnValueXChanged(object sender, System.EventArgs e)
            {
                // The guard comes first, so during inspector refresh no Range lookup or store
                // takes place.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // All three components are scaled, not only X. For example, with Range 2 and
                    // an edit of (1.5, 0, -1), the stored vector is (3, 0, -2).
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Translate_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    // The mark is reset for X only, after the scaled vector has been stored.
                    edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Closes a drag on X using the same two stores, the drag-begin value with false and
            /// then the final value with true.
            /// </summary>
            public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // The comparison uses the raw, unscaled control values; Range is applied only when
                // the stored vectors are built. For example, X dragged from 1 to 2 with Y and Z at
                // 0 and Range 3 stores (3, 0, 0) with false and then (6, 0, 0) with true.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueX != (float)edit.ValueX)
                {
                    // Range is read from ApplicationManager.Instance at each use, so both stores
                    // see the same scale unless it changes between the two calls.
                    SolutionManager.Instance.SetValue(false, "Translate_Value_Initial", new Fenvarex.Math.Vector3((float)edit.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Translate_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Scales all components by Range, as the X handler does, with the flags marking Y.
            /// </summary>
            public void OnValueYChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example: X at 1, Y at 2 and Z at 3 with Range 0.5 store (0.5, 1, 1.5) with
                    // the flags (false, true, false).
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Translate_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Closes a drag on Y: the drag-begin Y, scaled, is stored with false, then the current
            /// vector, scaled, with true.
            /// </summary>
            public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Y is compared before any scaling, so a drag that changes Y's shown value always
                // stores, whatever Range is.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueY != (float)edit.ValueY)
                {
                    // For example, Y dragged from 2 to 4 with X and Z at 0 and Range 2 stores (0,
                    // 4, 0) with false and then (0, 8, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Translate_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Translate_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Scales all components by Range, as the X handler does, with the flags marking Z.
            /// </summary>
            public void OnValueZChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example: Z typed as -1 with X and Y at 1 and Range 4 stores (4, 4, -4) with
                    // the flags (false, false, true).
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Translate_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Closes a drag on Z in the same order as the X and Y drag ends, scaling both stored
            /// vectors by Range.
            /// </summary>
            public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueZ != (float)edit.ValueZ)
                {
                    // Only Z goes back to its drag-begin value in this first store; X and Y use
                    // their current values, all three multiplied by Range.
                    SolutionManager.Instance.SetValue(false, "Translate_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Translate_Value_Initial", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Handlers for the Translate value range vector. Their change handlers also multiply each
        /// component by Range.
        /// </summary>
        private sealed class TranslateValueRangeEditHandlers
        {
            /// <summary>
            /// The vector control for the Translate value range. Like the initial value, its shown
            /// numbers are unscaled and Range is applied only in the stored vectors.
            /// </summary>
            public Fenvarex.Control.VectorEdit edit;

            public void OnValueXChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // For example, with Range 0.5 and an edit of (4, 2, 0), the stored vector is
                    // (2, 1, 0).
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Translate_Value_Range", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    // Reset after the scaled store, leaving the Y and Z marks alone.
                    edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// The drag-begin value is stored first with false, then the final value with true.
            /// </summary>
            public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // The drag test uses unscaled values, so a drag that ends where it began skips
                // both stores whatever Range is.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueX != (float)edit.ValueX)
                {
                    // For example, X dragged from 1 to 3 with Y and Z at 0 and Range 2 stores (2,
                    // 0, 0) with false and then (6, 0, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Translate_Value_Range", new Fenvarex.Math.Vector3((float)edit.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Translate_Value_Range", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Scaled by Range, with the flags marking Y.
            /// </summary>
            public void OnValueYChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example: with Range 10, X at 0, Y typed as 0.2 and Z at 0, the stored vector
                    // is (0, 2, 0) with the flags (false, true, false).
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Translate_Value_Range", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Closes a drag on Y: restores the scaled drag-begin Y with false, then stores the
            /// scaled current vector with true.
            /// </summary>
            public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueY != (float)edit.ValueY)
                {
                    // Only the Y component of this first vector comes from DragBeginValueY; X and
                    // Z are the current values, all multiplied by Range.
                    SolutionManager.Instance.SetValue(false, "Translate_Value_Range", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Translate_Value_Range", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Scaled by Range, with the flags marking Z.
            /// </summary>
            public void OnValueZChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example: with Range 1 the stored vector equals the shown values, so Z typed
                    // as 7 with X and Y at 0 stores (0, 0, 7) with the flags (false, false, true).
                    SolutionManager.Instance.SetValue(!edit.InDragging, "Translate_Value_Range", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Closes a drag on Z: the scaled drag-begin Z is stored with false, then the scaled
            /// current vector with true, and nothing happens when Z did not change.
            /// </summary>
            public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)edit.DragBeginValueZ != (float)edit.ValueZ)
                {
                    SolutionManager.Instance.SetValue(false, "Translate_Value_Range", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Translate_Value_Range", new Fenvarex.Math.Vector3((float)edit.ValueX * (float)ApplicationManager.Instance.Range, (float)edit.ValueY * (float)ApplicationManager.Instance.Range, (float)edit.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        private sealed partial class TranslateSpeedInitialHandler
        {
            /// <summary>
            /// The vector control for the Translate initial speed. It is public and unset here, so
            /// it must be assigned before the handlers are attached.
            /// </summary>
            public Fenvarex.Control.VectorEdit c;

            public void OnValueXChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The speed vector is scaled by Range before storing, the same way as the
                    // value vectors. For example, Range 10 and an X of 0.3 store 3 for X.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    // Only the X mark is reset; a Y or Z mark set earlier stays as it was.
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Closes a drag on X using the restore-then-commit order of the other drag-end
            /// handlers.
            /// </summary>
            public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Compares the unscaled drag-begin X with the current X as floats; a drag that
                // ends where it began stores nothing.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // For example, X dragged from 0 to 0.5 with Y and Z at 0 and Range 10 stores
                    // (0, 0, 0) with false and then (5, 0, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Y variant: the scaled vector is stored with the flags (false, true, false), with
            /// false at each drag step and true for a typed change.
            /// </summary>
            public void OnValueYChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Closes a drag on Y in the same restore-then-commit order, scaling both stored
            /// vectors by Range.
            /// </summary>
            public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Only the Y component here comes from the drag-begin value; the second call
                    // then stores the scaled current vector with true.
                    SolutionManager.Instance.SetValue(false, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Z variant: stores the scaled vector with the flags (false, false, true) and resets
            /// only the Z mark.
            /// </summary>
            public void OnValueZChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Closes a drag on Z: the scaled drag-begin Z is stored with false, then the scaled
            /// current vector with true.
            /// </summary>
            public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    SolutionManager.Instance.SetValue(false, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Translate_Speed_Initial", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }
    

        /// <summary>
        /// Handlers for "Basic_Basic_ActiveStart".
        /// </summary>
        private sealed class BasicBasicActiveStartHandler
        {
            /// <summary>
            /// The number control for "Basic_Basic_ActiveStart", assigned before its handlers are
            /// attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit c;

            /// <summary>
            /// The value is stored as int, so a fractional control value is truncated toward zero:
            /// 12.8 stores 12 and -3.5 stores -3.
            /// </summary>
            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_ActiveStart", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    // The object-initializer form of the same scene-only repaint used by the
                    // handlers above.
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Both values are compared after int truncation, so a drag from 10.2 to 10.9 counts as
            /// no change and stores nothing, while a drag from 10.9 to 11.0 stores 10 with false
            /// and then 11 with true.
            /// </summary>
            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (int)c.DragBeginValue != (int)c.Value)
                {
                    SolutionManager.Instance.SetValue(false, "Basic_Basic_ActiveStart", (int)c.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_ActiveStart", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_ActiveStartRange".
        /// </summary>
        private sealed class BasicBasicActiveStartRangeHandler
        {
            /// <summary>
            /// The number control for "Basic_Basic_ActiveStartRange", assigned before its handlers
            /// are attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit c;

            /// <summary>
            /// Stores the value truncated to int, with false during a drag and true otherwise; for
            /// example, 4.6 stores 4.
            /// </summary>
            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_ActiveStartRange", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// The drag test compares the truncated values, so a drag that stays within the same
            /// whole number stores nothing and does not repaint.
            /// </summary>
            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (int)c.DragBeginValue != (int)c.Value)
                {
                    SolutionManager.Instance.SetValue(false, "Basic_Basic_ActiveStartRange", (int)c.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_ActiveStartRange", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_RootLife".
        /// </summary>
        private sealed class BasicBasicRootLifeHandler
        {
            /// <summary>
            /// The number control for "Basic_Basic_RootLife", assigned before its handlers are
            /// attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit c;

            /// <summary>
            /// Same int store as the other Basic number fields; a value of 60.9 is stored as 60.
            /// </summary>
            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_RootLife", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// For example, a drag from 30 to 45 stores 30 with false and then 45 with true, so the
            /// whole drag ends as one committed change.
            /// </summary>
            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (int)c.DragBeginValue != (int)c.Value)
                {
                    SolutionManager.Instance.SetValue(false, "Basic_Basic_RootLife", (int)c.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_RootLife", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_Life".
        /// </summary>
        private sealed class BasicBasicLifeHandler
        {
            /// <summary>
            /// The number control for "Basic_Basic_Life", assigned before its handlers are
            /// attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit c;

            /// <summary>
            /// Truncates to int before storing, with false at each drag step and true for a typed
            /// change.
            /// </summary>
            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_Life", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// The drag-begin value is restored first, then the final value is committed; skipped
            /// when both truncate to the same int.
            /// </summary>
            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (int)c.DragBeginValue != (int)c.Value)
                {
                    SolutionManager.Instance.SetValue(false, "Basic_Basic_Life", (int)c.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_Life", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_LifeRange".
        /// </summary>
        private sealed class BasicBasicLifeRangeHandler
        {
            /// <summary>
            /// The number control for "Basic_Basic_LifeRange", assigned before its handlers are
            /// attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit c;

            /// <summary>
            /// Stores the value truncated to int, for example 2.9 as 2, then resets the mark and
            /// redraws the scene.
            /// </summary>
            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_LifeRange", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// The same int comparison and two-step store as the other Basic number fields, under
            /// "Basic_Basic_LifeRange".
            /// </summary>
            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (int)c.DragBeginValue != (int)c.Value)
                {
                    SolutionManager.Instance.SetValue(false, "Basic_Basic_LifeRange", (int)c.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_LifeRange", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_LifeEndlessRepeat".
        /// </summary>
        private sealed class BasicBasicLifeEndlessRepeatHandler
        {
            /// <summary>
            /// The checkbox for "Basic_Basic_LifeEndlessRepeat", assigned before its handler is
            /// attached.
            /// </summary>
            public Fenvarex.Control.CheckBox c;

            /// <summary>
            /// A checkbox has no drag state, so every toggle is stored with true as a single
            /// change; there is no drag-end handler.
            /// </summary>
            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The checked state is read through System.Windows.Forms.CheckBox and stored
                    // as a bool.
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_LifeEndlessRepeat", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_ExpirationType".
        /// </summary>
        private sealed class BasicBasicExpirationTypeHandler
        {
            /// <summary>
            /// The combo for "Basic_Basic_ExpirationType"; its selected index goes through
            /// TypeConstIndexFromSelectedIndex.
            /// </summary>
            public Fenvarex.Control.ComboBox c;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The stored value is the ExpirationType constant mapped from the selected
                    // index, always passed with true since a combo has no drag.
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_ExpirationType", (Fenvarex.BM.Enums.ExpirationType)c.TypeConstIndexFromSelectedIndex());
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    // Scene and timeline are redrawn and the timeline is forced to rebuild, the
                    // same request made on a Translate type change.
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_SortPriority".
        /// </summary>
        private sealed class BasicBasicSortPriorityHandler
        {
            /// <summary>
            /// The number control for "Basic_Basic_SortPriority", assigned before its handlers are
            /// attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit c;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Unlike the int Basic fields, this value is stored as float, so a fraction is
                    // kept: 2.5 stores 2.5 rather than 2.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_SortPriority", (float)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // The comparison is made as floats, so a drag from 2.2 to 2.7 does store, where an
                // int field would skip it.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
                {
                    SolutionManager.Instance.SetValue(false, "Basic_Basic_SortPriority", (float)c.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_SortPriority", (float)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_ZSort".
        /// </summary>
        private sealed class BasicBasicZSortHandler
        {
            /// <summary>
            /// The checkbox for "Basic_Basic_ZSort", assigned before its handler is attached.
            /// </summary>
            public Fenvarex.Control.CheckBox c;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Every toggle is stored with true, read through
                    // System.Windows.Forms.CheckBox, and redraws only the scene.
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_ZSort", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_AdvancedFrame".
        /// </summary>
        private sealed class BasicBasicAdvancedFrameHandler
        {
            /// <summary>
            /// The number control for "Basic_Basic_AdvancedFrame", assigned before its handlers are
            /// attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit c;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Stored as int, truncated toward zero, so 5.99 stores 5.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_AdvancedFrame", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Compared after int truncation; a drag from 5.1 to 5.8 stores nothing, while a
                // drag from 5 to 8 stores 5 with false and then 8 with true.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (int)c.DragBeginValue != (int)c.Value)
                {
                    SolutionManager.Instance.SetValue(false, "Basic_Basic_AdvancedFrame", (int)c.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_AdvancedFrame", (int)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_WholeZSort".
        /// </summary>
        private sealed class BasicBasicWholeZSortHandler
        {
            /// <summary>
            /// The checkbox for "Basic_Basic_WholeZSort", assigned before its handler is attached.
            /// </summary>
            public Fenvarex.Control.CheckBox c;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The checked state is stored with true on every toggle, followed by a
                    // scene-only repaint.
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_WholeZSort", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_PrioritySort".
        /// </summary>
        private sealed class BasicBasicPrioritySortHandler
        {
            /// <summary>
            /// The checkbox for "Basic_Basic_PrioritySort", assigned before its handler is
            /// attached.
            /// </summary>
            public Fenvarex.Control.CheckBox c;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Same single-store toggle as the other checkboxes, using its own key.
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_PrioritySort", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_Version1_5".
        /// </summary>
        private sealed class BasicBasicVersion15Handler
        {
            /// <summary>
            /// The checkbox for "Basic_Basic_Version1_5", assigned before its handler is attached.
            /// </summary>
            public Fenvarex.Control.CheckBox c;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Stores the checked state with true and redraws only the scene; the timeline
                    // is not rebuilt for this key.
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_Version1_5", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_Version1_6".
        /// </summary>
        private sealed class BasicBasicVersion16Handler
        {
            /// <summary>
            /// The checkbox for "Basic_Basic_Version1_6", assigned before its handler is attached.
            /// </summary>
            public Fenvarex.Control.CheckBox c;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Same single-store toggle as the Version1_5 checkbox, under its own key.
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_Version1_6", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_Basic_ReferenceNodeName".
        /// </summary>
        private sealed class BasicBasicReferenceNodeNameHandler
        {
            /// <summary>
            /// The text control for "Basic_Basic_ReferenceNodeName", assigned before its handler is
            /// attached.
            /// </summary>
            public Fenvarex.Control.TextBox c;

            public void OnTextChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Each call stores the whole current text with true; it is not compared with
                    // the earlier text, so a call with unchanged text still stores.
                    SolutionManager.Instance.SetValue(true, "Basic_Basic_ReferenceNodeName", c.Text);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType".
        /// </summary>
        private sealed class BasicParentNodeInfluenceTranslateParentNodeInfluenceTypeHandler
        {
            /// <summary>
            /// The combo for the translate parent-influence type, assigned before its handler is
            /// attached.
            /// </summary>
            public Fenvarex.Control.ComboBox c;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The mapped index is cast to TranslateParentNodeInfluenceType; each influence
                    // combo below casts to its own enum type, and that is the only difference
                    // between their stores.
                    SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType", (Fenvarex.BM.Enums.TranslateParentNodeInfluenceType)c.TypeConstIndexFromSelectedIndex());
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    // A parent-influence change asks for a scene redraw plus a forced timeline
                    // rebuild, as the other combo handlers do.
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_ParentNodeInfluence_RotateParentNodeInfluenceType".
        /// </summary>
        private sealed class BasicParentNodeInfluenceRotateParentNodeInfluenceTypeHandler
        {
            /// <summary>
            /// The combo for the rotate parent-influence type, assigned before its handler is
            /// attached.
            /// </summary>
            public Fenvarex.Control.ComboBox c;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Stores a RotateParentNodeInfluenceType constant mapped from the selected
                    // index, always with true.
                    SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_RotateParentNodeInfluenceType", (Fenvarex.BM.Enums.RotateParentNodeInfluenceType)c.TypeConstIndexFromSelectedIndex());
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType".
        /// </summary>
        private sealed class BasicParentNodeInfluenceScaleParentNodeInfluenceTypeHandler
        {
            /// <summary>
            /// The combo for the scale parent-influence type, assigned before its handler is
            /// attached.
            /// </summary>
            public Fenvarex.Control.ComboBox c;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Stores a ScaleParentNodeInfluenceType constant, then resets the mark and
                    // rebuilds the timeline.
                    SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType", (Fenvarex.BM.Enums.ScaleParentNodeInfluenceType)c.TypeConstIndexFromSelectedIndex());
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType".
        /// </summary>
        private sealed class BasicParentNodeInfluenceMatrixParentNodeInfluenceTypeHandler
        {
            /// <summary>
            /// The combo for the matrix parent-influence type, assigned before its handler is
            /// attached.
            /// </summary>
            public Fenvarex.Control.ComboBox c;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Stores a MatrixParentNodeInfluenceType constant mapped from the selected
                    // index, always with true.
                    SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType", (Fenvarex.BM.Enums.MatrixParentNodeInfluenceType)c.TypeConstIndexFromSelectedIndex());
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType".
        /// </summary>
        private sealed class BasicParentNodeInfluenceFieldTranslateParentNodeInfluenceTypeHandler
        {
            /// <summary>
            /// The combo for the field translate parent-influence type, assigned before its handler
            /// is attached.
            /// </summary>
            public Fenvarex.Control.ComboBox c;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The cast here is TranslateFieldParentNodeInfluenceType, a different enum
                    // from the one used by the plain translate influence combo.
                    SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType", (Fenvarex.BM.Enums.TranslateFieldParentNodeInfluenceType)c.TypeConstIndexFromSelectedIndex());
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType".
        /// </summary>
        private sealed class BasicParentNodeInfluenceFieldRotateParentNodeInfluenceTypeHandler
        {
            /// <summary>
            /// The combo for the field rotate parent-influence type, assigned before its handler is
            /// attached.
            /// </summary>
            public Fenvarex.Control.ComboBox c;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Stores a RotateFieldParentNodeInfluenceType constant, always with true,
                    // followed by a forced timeline rebuild.
                    SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType", (Fenvarex.BM.Enums.RotateFieldParentNodeInfluenceType)c.TypeConstIndexFromSelectedIndex());
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType".
        /// </summary>
        private sealed class BasicParentNodeInfluenceFieldScaleParentNodeInfluenceTypeHandler
        {
            /// <summary>
            /// The combo for the field scale parent-influence type, assigned before its handler is
            /// attached.
            /// </summary>
            public Fenvarex.Control.ComboBox c;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Stores a ScaleFieldParentNodeInfluenceType constant mapped from the selected
                    // index.
                    SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType", (Fenvarex.BM.Enums.ScaleFieldParentNodeInfluenceType)c.TypeConstIndexFromSelectedIndex());
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType".
        /// </summary>
        private sealed class BasicParentNodeInfluenceAlphaParentNodeInfluenceTypeHandler
        {
            /// <summary>
            /// The combo for the alpha parent-influence type, assigned before its handler is
            /// attached.
            /// </summary>
            public Fenvarex.Control.ComboBox c;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Stores an AlphaParentNodeInfluenceType constant, then requests the scene
                    // redraw and forced timeline rebuild shared by all combo handlers.
                    SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType", (Fenvarex.BM.Enums.AlphaParentNodeInfluenceType)c.TypeConstIndexFromSelectedIndex());
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_ParentNodeInfluence_ParentAlphaRate".
        /// </summary>
        private sealed class BasicParentNodeInfluenceParentAlphaRateHandler
        {
            /// <summary>
            /// The number control for "Basic_ParentNodeInfluence_ParentAlphaRate", assigned before
            /// its handlers are attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit c;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Stored as float without scaling, so a typed 0.75 stores 0.75; drag steps are
                    // stored with false.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Basic_ParentNodeInfluence_ParentAlphaRate", (float)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Float comparison: a drag from 0.5 to 0.8 stores 0.5 with false and then 0.8 with
                // true, while a drag back to 0.5 stores nothing.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
                {
                    SolutionManager.Instance.SetValue(false, "Basic_ParentNodeInfluence_ParentAlphaRate", (float)c.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_ParentAlphaRate", (float)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Basic_ParentNodeInfluence_ParentColorRate".
        /// </summary>
        private sealed class BasicParentNodeInfluenceParentColorRateHandler
        {
            /// <summary>
            /// The number control for "Basic_ParentNodeInfluence_ParentColorRate", assigned before
            /// its handlers are attached.
            /// </summary>
            public Fenvarex.Control.NumberEdit c;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Same float store as the alpha rate, under the color rate key, with a
                    // scene-only repaint.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Basic_ParentNodeInfluence_ParentColorRate", (float)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Restores the drag-begin rate with false and then commits the final rate with true;
            /// skipped when the two are equal as floats.
            /// </summary>
            public void OnDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
                {
                    SolutionManager.Instance.SetValue(false, "Basic_ParentNodeInfluence_ParentColorRate", (float)c.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_ParentColorRate", (float)c.Value);
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }
}
}
