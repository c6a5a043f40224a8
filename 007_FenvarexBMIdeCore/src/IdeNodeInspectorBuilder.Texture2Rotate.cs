/*
 * Inspector callbacks for the texture-2 rotate and scale properties turn control events into
 * writes through SolutionManager.Instance, keyed by property strings such as
 * "Texture2_Rotate_Speed_Range". Vector-edit handlers send the edited axis to InspectorEditCommit.
 * It writes the value on every change, passing false as the first argument while a drag is in
 * progress. On mouse-up it writes the pre-drag value and then the final one. The scale motion-type
 * handler stores the chosen enum, runs its type_filter delegate on the parent panel to enable or
 * disable the dependent scale fields, and repaints the scene and timeline. Every write path first
 * checks ApplicationManager.Instance.InRefreshInspectorContainer.
 */
namespace Fenvarex.BM.IdeCore
{
    using System;
    using Plugin;
    using Control;
    using Vector3 = Fenvarex.Math.Vector3;
    using Enums = BM.Enums;
    
    public partial class IdeNodeInspectorBuilder
    {
        /// <summary>
        /// Shared write-and-repaint logic for the vector handlers below, so each per-property class
        /// only chooses a key and an axis.
        /// </summary>
        private static class InspectorEditCommit
        {
            /// <summary>
            /// Repaints the scene view only; timeline flags stay at their defaults, unlike the
            /// motion-type change, which also rebuilds the timeline.
            /// </summary>
            public static void RepaintScene()
            {
                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            }

            /// <summary>
            /// Marks only the flagged axes as validated; axes passed as false keep whatever
            /// validation state they already had.
            /// </summary>
            public static void MarkValid(VectorEdit edit, bool x, bool y, bool z)
            {
                if (x)
                {
                    edit.ValueValidateX = ValueValidateType.Validate;
                }
                if (y)
                {
                    edit.ValueValidateY = ValueValidateType.Validate;
                }
                if (z)
                {
                    edit.ValueValidateZ = ValueValidateType.Validate;
                }
            }

            // Pushes the edited component while typing or dragging; only a finished edit is recorded.
            public static void OnVectorChanged(VectorEdit edit, string key, bool x, bool y, bool z)
            {
                // While the application reports an inspector refresh in progress, nothing is
                // written, validated or repainted, so control updates made during a refresh do not
                // feed back into the solution.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    return;
                }
                // All three components are sent even though only the flagged axes are meant to
                // change; the x, y, z flags passed to SetValue say which components apply.
                Vector3 current = new Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ);
                // The first argument is true only when the edit is not being dragged, so
                // intermediate drag values go out with false and typed values with true.
                SolutionManager.Instance.SetValue(!edit.InDragging, key, current, x, y, z);
                MarkValid(edit, x, y, z);
                RepaintScene();
            }

            // Restores the value from before the drag, then records the dragged value as one step.
            public static void OnVectorDragEnd(VectorEdit edit, string key, bool x, bool y, bool z)
            {
                // Same refresh guard as OnVectorChanged, so a mouse-up during an inspector refresh
                // leaves the solution untouched.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    return;
                }
                // Picks the drag-start value of the first flagged axis, testing x, then y,
                // otherwise z; every caller in this class passes exactly one true flag, so this is
                // the edited axis.
                float begin = x ? (float)edit.DragBeginValueX : (y ? (float)edit.DragBeginValueY : (float)edit.DragBeginValueZ);
                float value = x ? (float)edit.ValueX : (y ? (float)edit.ValueY : (float)edit.ValueZ);
                // A drag that ends where it began records nothing; written as !(begin != value), a
                // NaN on either side counts as different and the commit still runs.
                if (!(begin != value))
                {
                    return;
                }
                // Only the edited axis is rolled back to its drag-start value; the others keep
                // their current values. Example: dragging X from 1.0 to 3.5 with Y=2, Z=0 gives
                // start (1.0, 2, 0) and current (3.5, 2, 0).
                Vector3 start = new Vector3(
                    x ? begin : (float)edit.ValueX,
                    y ? begin : (float)edit.ValueY,
                    z ? begin : (float)edit.ValueZ);
                Vector3 current = new Vector3((float)edit.ValueX, (float)edit.ValueY, (float)edit.ValueZ);
                // The restore is written with false first, so the following true write of the
                // final value runs from the pre-drag state rather than from the last intermediate
                // drag value.
                SolutionManager.Instance.SetValue(false, key, start, x, y, z);
                SolutionManager.Instance.SetValue(true, key, current, x, y, z);
                // Validation and repaint happen only after both writes, so the scene is redrawn
                // once with the committed value.
                MarkValid(edit, x, y, z);
                RepaintScene();
            }
        }

        private sealed partial class Texture2RotateValueInitialHandlers
        {
            /// <summary>
            /// Both Z handlers here use key "Texture2_Rotate_Value_Initial" with only the z flag
            /// set; change events push the value and mouse-up commits a drag.
            /// </summary>
            public void OnZChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(c, "Texture2_Rotate_Value_Initial", false, false, true);
            }

            public void OnZMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(c, "Texture2_Rotate_Value_Initial", false, false, true);
            }
        }

        /// <summary>
        /// Each handler class binds one property key; every X, Y and Z pair passes a single axis
        /// flag, so an edit on one axis never rewrites the other two components.
        /// </summary>
        private sealed class Texture2RotateValueRangeHandlers
        {
            /// <summary>
            /// Must be assigned before any event fires, because both helper paths read its values
            /// and drag-start values directly.
            /// </summary>
            public VectorEdit edit;

            public void OnXChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Value_Range", true, false, false);
            }

            public void OnXMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Value_Range", true, false, false);
            }

            public void OnYChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Value_Range", false, true, false);
            }

            public void OnYMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Value_Range", false, true, false);
            }

            public void OnZChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Value_Range", false, false, true);
            }

            public void OnZMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Value_Range", false, false, true);
            }
        }

        /// <summary>
        /// Same pattern as the range handlers, bound to "Texture2_Rotate_Speed_Initial".
        /// </summary>
        private sealed class Texture2RotateSpeedInitialHandlers
        {
            public VectorEdit edit;

            public void OnXChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Speed_Initial", true, false, false);
            }

            public void OnXMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Speed_Initial", true, false, false);
            }

            public void OnYChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Speed_Initial", false, true, false);
            }

            public void OnYMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Speed_Initial", false, true, false);
            }

            public void OnZChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Speed_Initial", false, false, true);
            }

            public void OnZMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Speed_Initial", false, false, true);
            }
        }

        /// <summary>
        /// Same pattern, bound to "Texture2_Rotate_Speed_Range".
        /// </summary>
        private sealed class Texture2RotateSpeedRangeHandlers
        {
            public VectorEdit edit;

            public void OnXChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Speed_Range", true, false, false);
            }

            public void OnXMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Speed_Range", true, false, false);
            }

            public void OnYChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Speed_Range", false, true, false);
            }

            public void OnYMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Speed_Range", false, true, false);
            }

            public void OnZChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Speed_Range", false, false, true);
            }

            public void OnZMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Speed_Range", false, false, true);
            }
        }

        /// <summary>
        /// Same pattern, bound to "Texture2_Rotate_Acceleration_Initial".
        /// </summary>
        private sealed class Texture2RotateAccelerationInitialHandlers
        {
            public VectorEdit edit;

            public void OnXChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Acceleration_Initial", true, false, false);
            }

            public void OnXMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Acceleration_Initial", true, false, false);
            }

            public void OnYChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Acceleration_Initial", false, true, false);
            }

            public void OnYMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Acceleration_Initial", false, true, false);
            }

            public void OnZChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Acceleration_Initial", false, false, true);
            }

            public void OnZMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Acceleration_Initial", false, false, true);
            }
        }

        /// <summary>
        /// Same pattern, bound to "Texture2_Rotate_Acceleration_Range".
        /// </summary>
        private sealed class Texture2RotateAccelerationRangeHandlers
        {
            public VectorEdit edit;

            public void OnXChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Acceleration_Range", true, false, false);
            }

            public void OnXMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Acceleration_Range", true, false, false);
            }

            public void OnYChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Acceleration_Range", false, true, false);
            }

            public void OnYMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Acceleration_Range", false, true, false);
            }

            public void OnZChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(edit, "Texture2_Rotate_Acceleration_Range", false, false, true);
            }

            public void OnZMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                InspectorEditCommit.OnVectorDragEnd(edit, "Texture2_Rotate_Acceleration_Range", false, false, true);
            }
        }

        /// <summary>
        /// Handles the scale motion-type combo box: stores the selection and lets a filter delegate
        /// enable the scale fields that apply to that type.
        /// </summary>
        private sealed class Texture2ScaleMotionTypeHandlers
        {
            public ComboBox comboBox;
            /// <summary>
            /// Called with the panel holding the scale controls; it must be set before
            /// OnMotionTypeChanged or either Run method runs, or invoking it throws
            /// NullReferenceException.
            /// </summary>
            public Action<RollupControlGridPanel> type_filter;

            /// <summary>
            /// Toggles the eight scale controls by key in a fixed order, so the bool arguments must
            /// follow the same value, speed, acceleration order as the parameter list.
            /// </summary>
            private static void SetScaleControlsEnabled(RollupControlGridPanel panel,
                bool valueInitial, bool valueRange, bool valueCurve,
                bool speedInitial, bool speedRange, bool speedCurve,
                bool accelerationInitial, bool accelerationRange)
            {
                panel.SetControlEnabled("Texture2_Scale_Value_Initial", valueInitial);
                panel.SetControlEnabled("Texture2_Scale_Value_Range", valueRange);
                panel.SetControlEnabled("Texture2_Scale_Value_Curve", valueCurve);
                panel.SetControlEnabled("Texture2_Scale_Speed_Initial", speedInitial);
                panel.SetControlEnabled("Texture2_Scale_Speed_Range", speedRange);
                panel.SetControlEnabled("Texture2_Scale_Speed_Curve", speedCurve);
                panel.SetControlEnabled("Texture2_Scale_Acceleration_Initial", accelerationInitial);
                panel.SetControlEnabled("Texture2_Scale_Acceleration_Range", accelerationRange);
            }

            /// <summary>
            /// Maps the combo selection to an enable pattern for the scale fields; any type not
            /// listed falls to default and enables all eight controls.
            /// </summary>
            public void ApplyMotionTypeFilter(RollupControlGridPanel panel)
            {
                // The selected index is converted to the enum's constant index before the cast, so
                // list order and enum values need not match.
                switch ((Enums.MotionType)comboBox.TypeConstIndexFromSelectedIndex())
                {
                    // Constant motion uses only the value initial and range fields; every curve,
                    // speed and acceleration control is disabled.
                    case Enums.MotionType.Constant:
                        SetScaleControlsEnabled(panel, true, true, false, false, false, false, false, false);
                        break;
                    // NewtonDynamics uses value, speed and acceleration initial and range fields, but no
                    // curve.
                    case Enums.MotionType.NewtonDynamics:
                        SetScaleControlsEnabled(panel, true, true, false, true, true, false, true, true);
                        break;
                    // CurveValue uses only the value curve. Every initial and range field is disabled.
                    case Enums.MotionType.CurveValue:
                        SetScaleControlsEnabled(panel, false, false, true, false, false, false, false, false);
                        break;
                    // CurveSpeed keeps the value initial and range fields plus the speed range and
                    // speed curve. Speed initial stays disabled.
                    case Enums.MotionType.CurveSpeed:
                        SetScaleControlsEnabled(panel, true, true, false, false, true, true, false, false);
                        break;
                    default:
                        SetScaleControlsEnabled(panel, true, true, true, true, true, true, true, true);
                        break;
                }
                // Invalidate is called once after all toggles, so the panel redraws with the final
                // enabled states rather than after each change.
                panel.Invalidate();
            }

            public void OnMotionTypeChanged(object sender, EventArgs e)
            {
                // Skipped during an inspector refresh, so filling the combo box does not store a
                // type or rebuild the timeline.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    return;
                }
                Enums.MotionType motionType = (Enums.MotionType)comboBox.TypeConstIndexFromSelectedIndex();
                // The enum is boxed to object for this three-argument SetValue call; true is
                // passed as the first argument, matching the finished-edit case in
                // OnVectorChanged.
                SolutionManager.Instance.SetValue(true, "Texture2_Scale_MotionType", (object)motionType);
                comboBox.ValueValidate = ValueValidateType.Validate;
                // The cast requires the combo box's parent to be a RollupControlGridPanel; any
                // other parent type throws InvalidCastException before the repaint.
                type_filter((RollupControlGridPanel)comboBox.Parent);
                // Besides the scene view, the timeline is repainted with a forced rebuild, since
                // changing the motion type can change which scale tracks apply.
                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                detail.TimelineView = true;
                detail.TimelineViewForceRebuild = true;
                ApplicationManager.Instance.Repaint(detail);
            }

            /// <summary>
            /// Runs the filter for an arbitrary panel without writing a value, letting callers set
            /// the enabled states for the current selection.
            /// </summary>
            public void RunTypeFilter(RollupControlGridPanel panel)
            {
                type_filter(panel);
            }

            /// <summary>
            /// Forwards to type_filter exactly like RunTypeFilter.
            /// </summary>
            public void RunTypeFilterForPanel(RollupControlGridPanel panel)
            {
                type_filter(panel);
            }
        }

        private sealed partial class Texture2ScaleValueInitialHandlers
        {
            public VectorEdit c;

            /// <summary>
            /// Writes only the X component of "Texture2_Scale_Value_Initial" through the shared
            /// change path.
            /// </summary>
            public void OnXChanged(object sender, EventArgs e)
            {
                InspectorEditCommit.OnVectorChanged(c, "Texture2_Scale_Value_Initial", true, false, false);
            }
        }
    }
}
