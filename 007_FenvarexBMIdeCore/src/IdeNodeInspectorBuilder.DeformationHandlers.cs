/*
 * Carries edits made in the deformation section of the node inspector into the project store
 * through SolutionManager.Instance.SetValue, each under a fixed string key, and then asks
 * ApplicationManager.Instance to repaint. A combo-box handler stores the chosen transform type and
 * switches which of twelve deformation controls are enabled. The vector handlers store their
 * edited value multiplied by ApplicationManager.Instance.Range, while the number handlers store
 * theirs unscaled. Each edit takes one of two paths: a value-changed handler writes on every
 * change with !c.InDragging as the first argument, and a drag-end handler writes the drag-start
 * value with false and then the final value with true. Every handler first checks
 * InRefreshInspectorContainer, so filling the inspector from the project never writes back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvarex.Control;
using Fenvarex.Math;
using Fenvarex.BM.Enums;
namespace Fenvarex.BM.IdeCore
{
    public partial class IdeNodeInspectorBuilder
    {
        private sealed partial class DeformationTransformTypeHandler {
            /// <summary>
            /// Enables only the fields that the selected transform type uses. Size and SizeCurve
            /// each leave exactly one of the two size fields on, and only Vertex turns on the four
            /// corner value and range pairs.
            /// </summary>
            public void ApplyTypeFilter (Fenvarex.Control.RollupControlGridPanel panel) { 
            // The selected list index is converted to a transform type constant first. The cases
            // match on the enum value, not on the position of the item in the list.
            switch ((Fenvarex.BM.Enums.TransformType)c.TypeConstIndexFromSelectedIndex())
                {
                    // Constant keeps 3 of the 12 controls on: Size_Value, Smoothing_LimitAngle and
                    // Vertex_Value. The size curve and all eight corner value and range fields are
                    // turned off.
                    case Fenvarex.BM.Enums.TransformType.Constant:
                    {
                        panel.SetControlEnabled("Deformation_Size_Value", true);
                        panel.SetControlEnabled("Deformation_Size_Curve", false);
                        panel.SetControlEnabled("Deformation_VertexLeftTop_Value", false);
                        panel.SetControlEnabled("Deformation_VertexLeftTop_Range", false);
                        panel.SetControlEnabled("Deformation_VertexRightTop_Value", false);
                        panel.SetControlEnabled("Deformation_VertexRightTop_Range", false);
                        panel.SetControlEnabled("Deformation_VertexLeftBottom_Value", false);
                        panel.SetControlEnabled("Deformation_VertexLeftBottom_Range", false);
                        panel.SetControlEnabled("Deformation_VertexRightBottom_Value", false);
                        panel.SetControlEnabled("Deformation_VertexRightBottom_Range", false);
                        // Constant and Vertex both keep the smoothing angle and the single vertex
                        // number enabled. Only the Curve case turns them off.
                        panel.SetControlEnabled("Deformation_Smoothing_LimitAngle", true);
                        panel.SetControlEnabled("Deformation_Vertex_Value", true);
                        break;
                    }

                    // Curve keeps exactly 1 of the 12 controls on, Size_Curve, and turns the other
                    // 11 off.
                    case Fenvarex.BM.Enums.TransformType.Curve:
                    {
                        panel.SetControlEnabled("Deformation_Size_Value", false);
                        panel.SetControlEnabled("Deformation_Size_Curve", true);
                        panel.SetControlEnabled("Deformation_VertexLeftTop_Value", false);
                        panel.SetControlEnabled("Deformation_VertexLeftTop_Range", false);
                        panel.SetControlEnabled("Deformation_VertexRightTop_Value", false);
                        panel.SetControlEnabled("Deformation_VertexRightTop_Range", false);
                        panel.SetControlEnabled("Deformation_VertexLeftBottom_Value", false);
                        panel.SetControlEnabled("Deformation_VertexLeftBottom_Range", false);
                        panel.SetControlEnabled("Deformation_VertexRightBottom_Value", false);
                        panel.SetControlEnabled("Deformation_VertexRightBottom_Range", false);
                        // This branch is the only one that disables the smoothing angle and
                        // Deformation_Vertex_Value. Every other branch, the default included,
                        // enables both.
                        panel.SetControlEnabled("Deformation_Smoothing_LimitAngle", false);
                        panel.SetControlEnabled("Deformation_Vertex_Value", false);
                        break;
                    }

                    // Vertex keeps 10 of the 12 controls on. Only the two size controls are off,
                    // and all eight corner value and range fields come on.
                    case Fenvarex.BM.Enums.TransformType.Vertex:
                    {
                        // This method only changes enable flags and never calls SetValue. A size
                        // stored under another type therefore stays as it was while its control is
                        // disabled here.
                        panel.SetControlEnabled("Deformation_Size_Value", false);
                        panel.SetControlEnabled("Deformation_Size_Curve", false);
                        panel.SetControlEnabled("Deformation_VertexLeftTop_Value", true);
                        panel.SetControlEnabled("Deformation_VertexLeftTop_Range", true);
                        panel.SetControlEnabled("Deformation_VertexRightTop_Value", true);
                        panel.SetControlEnabled("Deformation_VertexRightTop_Range", true);
                        panel.SetControlEnabled("Deformation_VertexLeftBottom_Value", true);
                        panel.SetControlEnabled("Deformation_VertexLeftBottom_Range", true);
                        panel.SetControlEnabled("Deformation_VertexRightBottom_Value", true);
                        panel.SetControlEnabled("Deformation_VertexRightBottom_Range", true);
                        panel.SetControlEnabled("Deformation_Smoothing_LimitAngle", true);
                        panel.SetControlEnabled("Deformation_Vertex_Value", true);
                        break;
                    }

                    // Any type not listed here, including one added to the enum later, leaves
                    // every field enabled. The inspector then never hides a field that the new
                    // type might need.
                    default:
                    {
                        // Every one of the 12 calls passes true. The enum cast accepts any
                        // integer, so an index that maps to no defined TransformType value also
                        // ends up in this branch.
                        panel.SetControlEnabled("Deformation_Size_Value", true);
                        panel.SetControlEnabled("Deformation_Size_Curve", true);
                        panel.SetControlEnabled("Deformation_VertexLeftTop_Value", true);
                        panel.SetControlEnabled("Deformation_VertexLeftTop_Range", true);
                        panel.SetControlEnabled("Deformation_VertexRightTop_Value", true);
                        panel.SetControlEnabled("Deformation_VertexRightTop_Range", true);
                        panel.SetControlEnabled("Deformation_VertexLeftBottom_Value", true);
                        panel.SetControlEnabled("Deformation_VertexLeftBottom_Range", true);
                        panel.SetControlEnabled("Deformation_VertexRightBottom_Value", true);
                        panel.SetControlEnabled("Deformation_VertexRightBottom_Range", true);
                        panel.SetControlEnabled("Deformation_Smoothing_LimitAngle", true);
                        panel.SetControlEnabled("Deformation_Vertex_Value", true);
                        break;
                    }
                }
                // Repaints the panel once after all the enable flags are set, instead of once per
                // control.
                panel.Invalidate();
            }

            /// <summary>
            /// Runs when the user picks a different transform type. It stores the type, refilters
            /// the fields and refreshes the views.
            /// </summary>
            public void OnSelectedIndexChanged (object sender, EventArgs e) { 
            // While the inspector is filling its controls from the project, change events also
            // fire. This guard stops those events from writing the loaded values back as new
            // edits.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The type is stored with a leading true, unlike drag writes. A type change is
                    // always a single committed step.
                    SolutionManager.Instance.SetValue(true, "Deformation_Basic_TransformType", (Fenvarex.BM.Enums.TransformType)c.TypeConstIndexFromSelectedIndex());
                    // The validate state is set only inside the guard, so change events raised
                    // during a refresh leave it untouched.
                    c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    // The filter is applied to the panel that owns this combo box, so the enabled
                    // fields follow the new type at once.
                    type_filter.Invoke((Fenvarex.Control.RollupControlGridPanel)c.Parent);
                    // The repaint is issued last, after the type is stored and the panel is
                    // refiltered, so both views redraw from the updated state.
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    repaintConfig.TimelineView = true;
                    // Only a type change forces the timeline to rebuild. The vector field handlers
                    // below repaint the scene view alone.
                    repaintConfig.TimelineViewForceRebuild = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Re-applies the field filter to a given panel, for example when it is rebuilt.
            /// Otherwise the enable states could disagree with the stored type.
            /// </summary>
            public void FilterPanel (Fenvarex.Control.RollupControlGridPanel p) { 
            // p is passed straight to type_filter. There is no InRefreshInspectorContainer check
            // here, so unlike the change handler this one also runs while the inspector is being
            // filled.
            type_filter.Invoke(p);
            }

            /// <summary>
            /// Same filter as the method above, for a second entry point that passes its own panel.
            /// </summary>
            public void RefilterPanel (Fenvarex.Control.RollupControlGridPanel p) { 
            // This body makes no SetValue or Repaint call of its own and is also not gated by
            // InRefreshInspectorContainer. Storing and redrawing are left to the caller.
            type_filter.Invoke(p);
            }
        }

        /// <summary>
        /// Handlers for the center position vector field. Each axis has a value-changed handler and
        /// a mouse-release handler that share the same write pattern.
        /// </summary>
        private sealed class DeformationCenterPositionHandler {
            /// <summary>
            /// Every handler reads this vector control's three values and three drag-start values.
            /// The constructor does not assign it, so it has to be set before any handler fires, or
            /// the first member access throws a NullReferenceException.
            /// </summary>
            public Fenvarex.Control.VectorEdit c;
            /// <summary>
            /// Leaves c null. The object is usable only after c has been assigned from outside.
            /// </summary>
            public DeformationCenterPositionHandler() {}
            /// <summary>
            /// X value-changed handler. The first argument is false while the control is being
            /// dragged and true for a typed or stepped edit. A drag therefore writes many
            /// intermediate values that are not committed one by one.
            /// </summary>
            public void OnValueXChanged (object sender, EventArgs e) { 
            // No earlier value is compared here. Every change event that passes the guard writes
            // the whole vector, even mid-drag.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The control value is scaled by the application Range before it is stored.
                    // For example, 0.5 with a Range of 200 stores 100. Of the three trailing
                    // flags, only the one for the X axis is true.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_Basic_CenterPosition", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    // Only the X validate state is set. Y and Z keep whatever state they had.
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    // Only SceneView is assigned on this new RepaintDetail. The timeline flags
                    // keep whatever value RepaintDetail starts with.
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// X mouse-release handler, which turns a whole drag into one committed step. A release
            /// without movement is skipped, so a plain click adds nothing.
            /// </summary>
            public void OnValueXDragEnd (object sender, MouseEventArgs e) { 
            // Both sides are cast to float before the comparison. A release at the start value, or
            // one that differs only beyond float precision, skips both writes, the validate reset
            // and the repaint. For example, 0.25 to 0.25 is skipped, while 0.25 to 0.75 goes on.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // First, the drag-start value is written back uncommitted. Second, the final
                    // value is written committed. Together the drag is recorded as a single step
                    // from the start value to the end value. Reversing the two writes would commit
                    // the old value instead.
                    SolutionManager.Instance.SetValue(false, "Deformation_Basic_CenterPosition", new Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    // Example with Range 200, X dragged from 0.25 to 0.75 and Y = Z = 0.1: the
                    // earlier write stores (50, 20, 20) with false, and this one stores (150, 20,
                    // 20) with true. Both writes take Y and Z from the control at release time.
                    SolutionManager.Instance.SetValue(true, "Deformation_Basic_CenterPosition", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    // The validate state is reset only for the axis that finished a drag, matching
                    // the X change handler.
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Y value-changed handler. It follows the X handler, with only the Y flag set.
            /// </summary>
            public void OnValueYChanged (object sender, EventArgs e) { 
            // The whole vector is rebuilt from all three current values even though only Y
            // changed. X and Z are therefore written back at their current scaled values in the
            // same call.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_Basic_CenterPosition", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Y mouse-release handler. Only the Y component takes the drag-start value in the
            /// uncommitted write.
            /// </summary>
            public void OnValueYDragEnd (object sender, MouseEventArgs e) { 
            // Only DragBeginValueY and ValueY are compared. A release on this axis ignores any
            // difference on X or Z.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Example with Range 200, Y dragged from -0.5 to 0.5 and X = Z = 0: this call
                    // stores (0, -100, 0) with false, and the next stores (0, 100, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_Basic_CenterPosition", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_Basic_CenterPosition", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Z value-changed handler. It follows the X handler, with only the Z flag set.
            /// </summary>
            public void OnValueZChanged (object sender, EventArgs e) { 
            // Same guard as the X and Y paths. A Z change also rewrites X and Y from the control's
            // current values.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_Basic_CenterPosition", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Z mouse-release handler. The drag-start value replaces only Z before the final value
            /// is committed.
            /// </summary>
            public void OnValueZDragEnd (object sender, MouseEventArgs e) { 
            // A Z release where DragBeginValueZ equals ValueZ after the float cast writes nothing.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // Only the Z slot takes the drag-start value. The flag triple (false, false,
                    // true) matches the one in the Z change handler, so both writes carry the same
                    // axis marking.
                    SolutionManager.Instance.SetValue(false, "Deformation_Basic_CenterPosition", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Deformation_Basic_CenterPosition", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }
        }

        /// <summary>
        /// Handlers for the size vector field. They use the same per-axis pattern as the center
        /// position handlers and write to the size key instead.
        /// </summary>
        private sealed class DeformationSizeValueHandler {
            /// <summary>
            /// The vector control for the size field. Its three axes are stored under
            /// Deformation_Size_Value after each is multiplied by Range.
            /// </summary>
            public Fenvarex.Control.VectorEdit c;
            /// <summary>
            /// Leaves c unassigned. It must be set before the events that reach these handlers are
            /// connected.
            /// </summary>
            public DeformationSizeValueHandler() {}
            /// <summary>
            /// X edit of the size. Intermediate writes during a drag pass false, and typed edits
            /// pass true.
            /// </summary>
            public void OnValueXChanged (object sender, EventArgs e) { 
            // No transform type is checked here. Deformation_Size_Value is written whatever type
            // is stored, and the enable flags set by ApplyTypeFilter are the only thing that
            // separates the size modes.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example with Range 200 and values (1, 0.5, 0.25): the store receives (200,
                    // 100, 50), with true as the first argument only when c.InDragging is false.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_Size_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// A drag on the size X axis becomes one committed step. The start value is restored
            /// uncommitted, then the end value is committed.
            /// </summary>
            public void OnValueXDragEnd (object sender, MouseEventArgs e) { 
            // The value-changed path writes without comparing; this path compares start and end
            // first, so its two SetValue calls run only for a drag that actually moved X.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // DragBeginValueX replaces X only. Y and Z are read from the control at
                    // release time in this write and in the next.
                    SolutionManager.Instance.SetValue(false, "Deformation_Size_Value", new Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_Size_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Y edit of the size, with only the Y flag set.
            /// </summary>
            public void OnValueYChanged (object sender, EventArgs e) { 
            // A Y edit goes through the same guard and the same Range scaling as X. Only the flag
            // triple and the validate property differ.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example with Range 50 and values (0, 0.2, 0): the store receives (0, 10, 0)
                    // with the Y flag set.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_Size_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Commits a size Y drag as one step and skips releases where the value did not change.
            /// </summary>
            public void OnValueYDragEnd (object sender, MouseEventArgs e) { 
            // A release with DragBeginValueY equal to ValueY after the float cast writes nothing
            // and does not repaint.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Dragging Y from 0.1 to 0.3 with Range 100 and X = Z = 0 stores (0, 10, 0)
                    // with false here, then (0, 30, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_Size_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_Size_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Z edit of the size, with only the Z flag set.
            /// </summary>
            public void OnValueZChanged (object sender, EventArgs e) { 
            // Z edits follow the same route. With Range 10, a Z of 1.5 is stored as 15.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_Size_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Commits a size Z drag as one step and skips releases where the value did not change.
            /// </summary>
            public void OnValueZDragEnd (object sender, MouseEventArgs e) { 
            // A drag that ends on its start Z produces no write, so nothing is committed for it.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // The uncommitted write uses DragBeginValueZ in the Z slot and current values
                    // for X and Y. The committed write after it uses current values for all three.
                    SolutionManager.Instance.SetValue(false, "Deformation_Size_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Deformation_Size_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }
        }

        /// <summary>
        /// Handlers for the left-top corner value field. These only have an effect in Vertex mode,
        /// because the filter disables this field in the other modes.
        /// </summary>
        private sealed class DeformationVertexLeftTopValueHandler {
            /// <summary>
            /// Writes Deformation_VertexLeftTop_Value. Its enabled state comes from
            /// ApplyTypeFilter, which turns this control on for Vertex and for the default case.
            /// </summary>
            public Fenvarex.Control.VectorEdit c;
            public DeformationVertexLeftTopValueHandler() {}
            /// <summary>
            /// X edit of the left-top corner value. Whether the write is committed depends on
            /// whether a drag is in progress.
            /// </summary>
            public void OnValueXChanged (object sender, EventArgs e) { 
            // Only InRefreshInspectorContainer gates this write; the stored transform type is not
            // consulted.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example with Range 200 and values (0.1, 0.2, 0.3): the store receives (20,
                    // 40, 60), marked as an X change.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Restores the drag-start X uncommitted, then commits the final X. The drag becomes
            /// one step.
            /// </summary>
            public void OnValueXDragEnd (object sender, MouseEventArgs e) { 
            // The float cast on both sides means only a change visible at float precision leads to
            // any write.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // The two calls differ only in the X slot, DragBeginValueX in this call and
                    // ValueX in the next. Y and Z are the same current values in both.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftTop_Value", new Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Y edit of the left-top corner value.
            /// </summary>
            public void OnValueYChanged (object sender, EventArgs e) { 
            // The Y edit writes the full vector, so the other two axes are refreshed from the
            // control as well.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Commits a Y drag of the left-top corner as one step.
            /// </summary>
            public void OnValueYDragEnd (object sender, MouseEventArgs e) { 
            // Only the Y start and end values decide whether this release writes.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Example with Range 100, Y dragged from 0 to 0.4 and X = Z = 0: this call
                    // stores (0, 0, 0) with false, and the next stores (0, 40, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Z edit of the left-top corner value.
            /// </summary>
            public void OnValueZChanged (object sender, EventArgs e) { 
            // The Z edit has the same shape, with the flags set to (false, false, true).
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Commits a Z drag of the left-top corner as one step.
            /// </summary>
            public void OnValueZDragEnd (object sender, MouseEventArgs e) { 
            // No write happens if Z ends where it began.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // DragBeginValueZ is scaled by Range just like the live values, so the
                    // restored start lines up with the values written during the drag.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }
        }

        /// <summary>
        /// Handlers for the left-top corner range field. Like the corner value, the filter enables
        /// this field only in Vertex mode.
        /// </summary>
        private sealed class DeformationVertexLeftTopRangeHandler {
            /// <summary>
            /// Writes Deformation_VertexLeftTop_Range with the same Range scaling and axis flags as
            /// the corner value handlers. Only the key differs.
            /// </summary>
            public Fenvarex.Control.VectorEdit c;
            public DeformationVertexLeftTopRangeHandler() {}
            /// <summary>
            /// X edit of the left-top range, scaled by Range before it is stored.
            /// </summary>
            public void OnValueXChanged (object sender, EventArgs e) { 
            // During a drag, each step passes false, because !c.InDragging is false while
            // c.InDragging is true.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Commits an X drag of the left-top range as one step. An unchanged release writes
            /// nothing.
            /// </summary>
            public void OnValueXDragEnd (object sender, MouseEventArgs e) { 
            // The release path writes only when X moved. A click without movement leaves the store
            // as the change handler last wrote it.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // Example with Range 200, X dragged from 0.5 to 1 and Y = Z = 0: this call
                    // stores (100, 0, 0) with false, and the next stores (200, 0, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftTop_Range", new Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Y edit of the left-top range.
            /// </summary>
            public void OnValueYChanged (object sender, EventArgs e) { 
            // Y change for the left-top range. Every change event that passes the guard writes,
            // and nothing is compared first.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The vector is rebuilt from all three axes, with Y marked by the middle flag.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Commits a Y drag of the left-top range as one step.
            /// </summary>
            public void OnValueYDragEnd (object sender, MouseEventArgs e) { 
            // Both the guard and the float comparison must pass before anything is written.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Only the Y slot takes DragBeginValueY. X and Z keep their current values in
                    // both writes.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Z edit of the left-top range.
            /// </summary>
            public void OnValueZChanged (object sender, EventArgs e) { 
            // Z change for the left-top range. It follows the same order as the other axes: write,
            // set the validate state, then repaint.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example with Range 10 and Z = 0.7: the Z component is stored as 7.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Commits a Z drag of the left-top range as one step.
            /// </summary>
            public void OnValueZDragEnd (object sender, MouseEventArgs e) { 
            // A Z release at its start value writes nothing and skips the repaint.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // The start value goes back in first with false, and the end value follows
                    // with true, both under Deformation_VertexRightTop_Range's sibling key
                    // Deformation_VertexLeftTop_Range.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }
        }

        /// <summary>
        /// Handlers for the right-top corner value field, enabled only in Vertex mode or for types
        /// that fall through to the default case.
        /// </summary>
        private sealed class DeformationVertexRightTopValueHandler {
            /// <summary>
            /// Writes Deformation_VertexRightTop_Value. Its X, Y and Z are each multiplied by Range
            /// before the store receives them.
            /// </summary>
            public Fenvarex.Control.VectorEdit c;
            public DeformationVertexRightTopValueHandler() {}
            /// <summary>
            /// X edit of the right-top corner value.
            /// </summary>
            public void OnValueXChanged (object sender, EventArgs e) { 
            // The refresh guard keeps values loaded into this control from being stored again.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example with Range 200 and values (-0.25, 0, 0.5): the store receives (-50,
                    // 0, 100), marked as an X change.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Commits an X drag of the right-top corner as one step.
            /// </summary>
            public void OnValueXDragEnd (object sender, MouseEventArgs e) { 
            // Float comparison of X start and end. Equal values skip both writes.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // This write restores the X the drag began with, so the committed write that
                    // follows goes from that start to the end value.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightTop_Value", new Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Y edit of the right-top corner value.
            /// </summary>
            public void OnValueYChanged (object sender, EventArgs e) { 
            // Y change for the right-top corner, guarded the same way as X.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // All three axes are scaled and written, with the middle flag marking Y.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Commits a Y drag of the right-top corner as one step.
            /// </summary>
            public void OnValueYDragEnd (object sender, MouseEventArgs e) { 
            // Only the Y drag values are checked here.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Example with Range 100, Y dragged from 0.2 to 0.6 and X = Z = 0: this call
                    // stores (0, 20, 0) with false, and the next stores (0, 60, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Z edit of the right-top corner value.
            /// </summary>
            public void OnValueZChanged (object sender, EventArgs e) { 
            // Z change for the right-top corner. There is no comparison, so every event that
            // passes the guard writes.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The last flag marks Z. X and Y are written at their current scaled values.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }

            /// <summary>
            /// Commits a Z drag of the right-top corner as one step.
            /// </summary>
            public void OnValueZDragEnd (object sender, MouseEventArgs e) { 
            // A release is skipped if the Z start and end values are equal after the float cast.
            if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // Only the Z slot uses DragBeginValueZ. The next call writes all current
                    // values with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightTop_Value", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    var repaintConfig = new RepaintDetail();
                    repaintConfig.SceneView = true;
                    ApplicationManager.Instance.Repaint(repaintConfig);
                }
            }
        }

        /// <summary>
        /// Right-top vertex range (Deformation_VertexRightTop_Range), scaled by Range like the
        /// left-top range.
        /// </summary>
        private sealed partial class DeformationVertexRightTopRangeHandler {
            /// <summary>
            /// Every handler reads this vector control. It is not assigned in the constructor and
            /// has to be set first.
            /// </summary>
            public Fenvarex.Control.VectorEdit c;
            public DeformationVertexRightTopRangeHandler() {}

            /// <summary>
            /// X change of the right-top range: it stores the scaled vector with !c.InDragging
            /// first, sets the X validate state, then repaints the scene view.
            /// </summary>
            public void OnValueXChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example with Range 200 and X = 0.05: the X component is stored as 10.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    // The object initializer produces a RepaintDetail with only SceneView
                    // assigned, the same request the three-line form in the classes above builds.
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// X release of the right-top range: when X moved, it writes the start value with false
            /// and then the end value with true.
            /// </summary>
            public void OnValueXDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // X from DragBeginValueX, with Y and Z read from the control at release time.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightTop_Range", new Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
            /// <summary>
            /// Y change of the right-top range, with the flag triple (false, true, false).
            /// </summary>
            public void OnValueYChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y release of the right-top range. It writes only when DragBeginValueY differs from
            /// ValueY as floats.
            /// </summary>
            public void OnValueYDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Example with Range 100, Y dragged from 0.3 to 0.1 and X = Z = 0: this call
                    // stores (0, 30, 0) with false, and the next stores (0, 10, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
            /// <summary>
            /// Z change of the right-top range, with the flag triple (false, false, true).
            /// </summary>
            public void OnValueZChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z release of the right-top range. A release with no movement writes nothing.
            /// </summary>
            public void OnValueZDragEnd(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // Only the Z slot takes the drag-start value. The committed write that follows
                    // uses all current values.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightTop_Range", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }
    

        /// <summary>
        /// Handlers for "Deformation_Smoothing_LimitAngle".
        /// </summary>
        private sealed class DeformationSmoothingLimitAngleHandler
        {
            /// <summary>
            /// The single-number control for the smoothing angle. No constructor is declared, so c
            /// starts null and must be assigned before either handler runs.
            /// </summary>
            public NumberEdit c;

            /// <summary>
            /// Stores the angle as a float under Deformation_Smoothing_LimitAngle. Unlike the
            /// vector fields, it applies no Range scaling and passes no axis flags.
            /// </summary>
            public void OnValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example: with c.Value at 45 and no drag under way, 45 is stored with true.
                    // Each step of a drag stores the current value with false.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_Smoothing_LimitAngle", (float)c.Value);
                    // The number control has a single ValueValidate property, so there is no
                    // per-axis choice here.
                    c.ValueValidate = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// The same start-then-end pair of writes as the vector drag ends, applied to one
            /// value.
            /// </summary>
            public void OnDragEnd(object sender, MouseEventArgs e)
            {
                // A release where DragBeginValue equals Value after the float cast writes nothing.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
                {
                    // Example: dragging from 30 to 60 writes 30 with false, then 60 with true.
                    // Neither value is scaled by Range.
                    SolutionManager.Instance.SetValue(false, "Deformation_Smoothing_LimitAngle", (float)c.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Deformation_Smoothing_LimitAngle", (float)c.Value);
                    c.ValueValidate = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Deformation_VertexLeftBottom_Value".
        /// </summary>
        private sealed class DeformationVertexLeftBottomValueHandler
        {
            /// <summary>
            /// The vector control for the left-bottom corner value. It has no declared constructor,
            /// so it starts null until assigned.
            /// </summary>
            public VectorEdit c;

            /// <summary>
            /// X change of the left-bottom value: it stores the full vector scaled by Range under
            /// Deformation_VertexLeftBottom_Value, with the X flag set.
            /// </summary>
            public void OnValueXChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example with Range 200 and values (0.5, 0.5, 0): the store receives (100,
                    // 100, 0).
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// X release of the left-bottom value. When X moved, it writes the start X with false
            /// and the end X with true.
            /// </summary>
            public void OnValueXDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // DragBeginValueX fills X only. Y and Z are the control's current values in
                    // both calls.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Value", new Fenvarex.Math.Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y change of the left-bottom value. Every change event that passes the guard writes,
            /// with !c.InDragging as the first argument.
            /// </summary>
            public void OnValueYChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y release of the left-bottom value. It is skipped when the Y start and end values
            /// are equal floats.
            /// </summary>
            public void OnValueYDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Example with Range 100, Y dragged from 0 to -0.3 and X = Z = 0: this call
                    // stores (0, 0, 0) with false, and the next stores (0, -30, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z change of the left-bottom value, marked by the last flag.
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z release of the left-bottom value. It writes only when DragBeginValueZ and ValueZ
            /// differ as floats.
            /// </summary>
            public void OnValueZDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // The start Z goes in with false, then the current Z with true. X and Y are
                    // identical in both calls.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Deformation_VertexLeftBottom_Range".
        /// </summary>
        private sealed class DeformationVertexLeftBottomRangeHandler
        {
            /// <summary>
            /// The vector control for the left-bottom range. Every handler reads it, so it must be
            /// set before they are attached.
            /// </summary>
            public VectorEdit c;

            /// <summary>
            /// X change of the left-bottom range: it scales all three axes by Range and stores them
            /// under Deformation_VertexLeftBottom_Range, with the X flag set.
            /// </summary>
            public void OnValueXChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example with Range 200 and values (0.2, 0.2, 0.2): the store receives (40,
                    // 40, 40).
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// X release of the left-bottom range, using the same skip rule and the same write
            /// order as the other X drag ends.
            /// </summary>
            public void OnValueXDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // Only X takes the drag-start value in this uncommitted write.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Range", new Fenvarex.Math.Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y change of the left-bottom range, with the middle flag set.
            /// </summary>
            public void OnValueYChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y release of the left-bottom range. Nothing is written when Y did not move.
            /// </summary>
            public void OnValueYDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Example with Range 50, Y dragged from 0.4 to 0.8 and X = Z = 0: this call
                    // stores (0, 20, 0) with false, and the next stores (0, 40, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z change of the left-bottom range, with the last flag set.
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexLeftBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z release of the left-bottom range. It runs only when the float Z values differ.
            /// </summary>
            public void OnValueZDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // DragBeginValueZ fills Z in the uncommitted write, and ValueZ fills it in the
                    // committed one.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexLeftBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexLeftBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Deformation_VertexRightBottom_Value".
        /// </summary>
        private sealed class DeformationVertexRightBottomValueHandler
        {
            /// <summary>
            /// The vector control for the right-bottom corner value, written under
            /// Deformation_VertexRightBottom_Value. It starts null until assigned.
            /// </summary>
            public VectorEdit c;

            /// <summary>
            /// X change of the right-bottom value: it writes the scaled vector, sets the X validate
            /// state, then repaints the scene view.
            /// </summary>
            public void OnValueXChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example with Range 200 and values (0.75, 0, 0): the store receives (150, 0,
                    // 0) with the X flag set.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// X release of the right-bottom value. A start X equal to the end X skips both writes.
            /// </summary>
            public void OnValueXDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // The start X is written with false first, so the true write that follows goes
                    // from that start to the end value.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Value", new Fenvarex.Math.Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y change of the right-bottom value. The whole vector is rewritten from the control's
            /// current values.
            /// </summary>
            public void OnValueYChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y release of the right-bottom value. Only the Y drag values are compared.
            /// </summary>
            public void OnValueYDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Example with Range 100, Y dragged from 0.5 to 0.25 and X = Z = 0: this call
                    // stores (0, 50, 0) with false, and the next stores (0, 25, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z change of the right-bottom value, with the flag triple (false, false, true).
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z release of the right-bottom value. It writes nothing if Z ended where it started.
            /// </summary>
            public void OnValueZDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // Only the Z slot holds the drag-start value. The committed call that follows
                    // uses current values throughout.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Value", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Deformation_VertexRightBottom_Range".
        /// </summary>
        private sealed class DeformationVertexRightBottomRangeHandler
        {
            /// <summary>
            /// The vector control for the right-bottom range, stored under
            /// Deformation_VertexRightBottom_Range. It must be assigned before use.
            /// </summary>
            public VectorEdit c;

            /// <summary>
            /// X change of the right-bottom range. Every event that passes the guard writes, with
            /// no comparison against an earlier value.
            /// </summary>
            public void OnValueXChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example with Range 200 and values (0.1, 0, 0.1): the store receives (20, 0,
                    // 20) with the X flag set.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// X release of the right-bottom range. It skips the write when X did not move.
            /// </summary>
            public void OnValueXDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueX != (float)c.ValueX)
                {
                    // DragBeginValueX in X, current Y and Z, written with false before the
                    // committed end value.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Range", new Fenvarex.Math.Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    c.ValueValidateX = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y change of the right-bottom range, with the middle flag set.
            /// </summary>
            public void OnValueYChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y release of the right-bottom range. It writes only when the Y float values differ.
            /// </summary>
            public void OnValueYDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueY != (float)c.ValueY)
                {
                    // Example with Range 100, Y dragged from 0.9 to 0.1 and X = Z = 0: this call
                    // stores (0, 90, 0) with false, and the next stores (0, 10, 0) with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    c.ValueValidateY = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z change of the right-bottom range, with the last flag set.
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_VertexRightBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z release of the right-bottom range. No movement means no write and no repaint.
            /// </summary>
            public void OnValueZDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValueZ != (float)c.ValueZ)
                {
                    // The drag-start Z is written with false, then the current Z with true. X and
                    // Y are the same in both calls.
                    SolutionManager.Instance.SetValue(false, "Deformation_VertexRightBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Deformation_VertexRightBottom_Range", new Fenvarex.Math.Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Deformation_Vertex_Value".
        /// </summary>
        private sealed class DeformationVertexValueHandler
        {
            /// <summary>
            /// The single-number control for Deformation_Vertex_Value. It has no constructor, so c
            /// is null until assigned.
            /// </summary>
            public NumberEdit c;

            /// <summary>
            /// Stores the number as a float with no Range scaling. The first argument is false
            /// while c.InDragging is true.
            /// </summary>
            public void OnValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Example: with c.Value at 3 and no drag under way, 3 is stored with true.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Deformation_Vertex_Value", (float)c.Value);
                    c.ValueValidate = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Drag end for the vertex number. It writes the start value with false, then the end
            /// value with true.
            /// </summary>
            public void OnDragEnd(object sender, MouseEventArgs e)
            {
                // Both values are cast to float before the comparison, and equal values skip
                // everything below.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (float)c.DragBeginValue != (float)c.Value)
                {
                    // Example: dragging from 1 to 4 writes 1 with false, then 4 with true.
                    SolutionManager.Instance.SetValue(false, "Deformation_Vertex_Value", (float)c.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Deformation_Vertex_Value", (float)c.Value);
                    c.ValueValidate = ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Handlers for "Detail_Basic_NullType".
        /// </summary>
        private sealed class DetailBasicNullTypeHandler
        {
            /// <summary>
            /// The combo box whose selection is stored as a NullType. It starts null until
            /// assigned.
            /// </summary>
            public Fenvarex.Control.ComboBox c;

            /// <summary>
            /// Stores the selected null type. Like the transform type change, every write here
            /// passes true, and the repaint also forces a timeline rebuild.
            /// </summary>
            public void OnSelectedIndexChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The index is mapped to a type constant and cast to NullType. An integer with
                    // no defined NullType member is still cast without error and stored.
                    SolutionManager.Instance.SetValue(true, "Detail_Basic_NullType", (Fenvarex.BM.Enums.NullType)c.TypeConstIndexFromSelectedIndex());
                    c.ValueValidate = ValueValidateType.Validate;
                    // Scene view, timeline view and a forced timeline rebuild are all requested.
                    // No panel is refiltered here, unlike the transform type handler.
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
                }
            }
        }
}
}
