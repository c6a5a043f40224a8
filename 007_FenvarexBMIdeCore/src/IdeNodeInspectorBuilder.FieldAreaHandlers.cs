/*
 * Sends edits from the field-area controls of the node inspector into SolutionManager.Instance,
 * and keeps the panel's enabled rows in step with the chosen shape type. Each small handler class
 * holds one editor control and exposes methods used as event handlers. Each handler does nothing
 * while ApplicationManager.Instance.InRefreshInspectorContainer is true. Otherwise it writes the
 * control's value under a fixed field key, marks the control validated and asks for a repaint.
 * Scalar and vector handlers pair a value-changed method, which writes with a flag that is false
 * during a drag, with a drag-end method that writes the drag's start value and then its final
 * value. The shape-type handler also runs a type filter delegate that enables or disables the
 * other field rows on the containing RollupControlGridPanel.
 */
namespace Fenvarex.BM.IdeCore {
    using Fenvarex.Math;
    using System;
    using System.Windows.Forms;
    using Fenvarex.BM;
    using Fenvarex.BM.Enums;
    using Fenvarex.Control;

    public partial class IdeNodeInspectorBuilder {
        private sealed partial class ComboFilterState {
            /// <summary>
            /// Enables or disables each field row on the panel by key, based on the index from
            /// this.c.TypeConstIndexFromSelectedIndex(). Every branch sets all eleven keys, so the
            /// result never depends on the states left by an earlier call. The keys are the same
            /// field names the handlers below write to SolutionManager. The Field_Term_Start and
            /// Field_Term_End rows are enabled in every branch, including default.
            /// </summary>
            public void ApplyShapeTypeFilter(RollupControlGridPanel panel)
            {
                // Indices 0 to 4 each have their own row set. Any other value, such as a negative
                // index, falls through to default.
                switch (this.c.TypeConstIndexFromSelectedIndex())
                {
                    // Index 0 leaves only the term range editable. Model name, inside, outside,
                    // slope, scale and all four angles are disabled.
                    case 0:
                        panel.SetControlEnabled("Field_Basic_ModelName", false);
                        panel.SetControlEnabled("Field_Area_Inside", false);
                        panel.SetControlEnabled("Field_Area_Outside", false);
                        panel.SetControlEnabled("Field_Area_Slope", false);
                        panel.SetControlEnabled("Field_Area_Scale", false);
                        panel.SetControlEnabled("Field_HorizontalArea_StartAngle", false);
                        panel.SetControlEnabled("Field_HorizontalArea_EndAngle", false);
                        panel.SetControlEnabled("Field_VerticalArea_StartAngle", false);
                        panel.SetControlEnabled("Field_VerticalArea_EndAngle", false);
                        panel.SetControlEnabled("Field_Term_Start", true);
                        panel.SetControlEnabled("Field_Term_End", true);
                        break;

                    // Index 1 enables inside, outside and slope, and keeps model name, scale and
                    // every angle disabled.
                    case 1:
                        panel.SetControlEnabled("Field_Basic_ModelName", false);
                        panel.SetControlEnabled("Field_Area_Inside", true);
                        panel.SetControlEnabled("Field_Area_Outside", true);
                        panel.SetControlEnabled("Field_Area_Slope", true);
                        panel.SetControlEnabled("Field_Area_Scale", false);
                        panel.SetControlEnabled("Field_HorizontalArea_StartAngle", false);
                        panel.SetControlEnabled("Field_HorizontalArea_EndAngle", false);
                        panel.SetControlEnabled("Field_VerticalArea_StartAngle", false);
                        panel.SetControlEnabled("Field_VerticalArea_EndAngle", false);
                        panel.SetControlEnabled("Field_Term_Start", true);
                        panel.SetControlEnabled("Field_Term_End", true);
                        break;

                    // Index 2 is index 1 plus both horizontal and both vertical angle rows.
                    case 2:
                        panel.SetControlEnabled("Field_Basic_ModelName", false);
                        panel.SetControlEnabled("Field_Area_Inside", true);
                        panel.SetControlEnabled("Field_Area_Outside", true);
                        panel.SetControlEnabled("Field_Area_Slope", true);
                        panel.SetControlEnabled("Field_Area_Scale", false);
                        panel.SetControlEnabled("Field_HorizontalArea_StartAngle", true);
                        panel.SetControlEnabled("Field_HorizontalArea_EndAngle", true);
                        panel.SetControlEnabled("Field_VerticalArea_StartAngle", true);
                        panel.SetControlEnabled("Field_VerticalArea_EndAngle", true);
                        panel.SetControlEnabled("Field_Term_Start", true);
                        panel.SetControlEnabled("Field_Term_End", true);
                        break;

                    // Index 3 is index 2 with the vertical angle pair disabled again, so only
                    // HorizontalArea StartAngle and EndAngle are editable among the angles.
                    case 3:
                        panel.SetControlEnabled("Field_Basic_ModelName", false);
                        panel.SetControlEnabled("Field_Area_Inside", true);
                        panel.SetControlEnabled("Field_Area_Outside", true);
                        panel.SetControlEnabled("Field_Area_Slope", true);
                        panel.SetControlEnabled("Field_Area_Scale", false);
                        panel.SetControlEnabled("Field_HorizontalArea_StartAngle", true);
                        panel.SetControlEnabled("Field_HorizontalArea_EndAngle", true);
                        panel.SetControlEnabled("Field_VerticalArea_StartAngle", false);
                        panel.SetControlEnabled("Field_VerticalArea_EndAngle", false);
                        panel.SetControlEnabled("Field_Term_Start", true);
                        panel.SetControlEnabled("Field_Term_End", true);
                        break;

                    // Index 4 is the only numbered case that enables the model name and the scale
                    // vector. Inside, outside, slope and all four angles are disabled.
                    case 4:
                        panel.SetControlEnabled("Field_Basic_ModelName", true);
                        panel.SetControlEnabled("Field_Area_Inside", false);
                        panel.SetControlEnabled("Field_Area_Outside", false);
                        panel.SetControlEnabled("Field_Area_Slope", false);
                        panel.SetControlEnabled("Field_Area_Scale", true);
                        panel.SetControlEnabled("Field_HorizontalArea_StartAngle", false);
                        panel.SetControlEnabled("Field_HorizontalArea_EndAngle", false);
                        panel.SetControlEnabled("Field_VerticalArea_StartAngle", false);
                        panel.SetControlEnabled("Field_VerticalArea_EndAngle", false);
                        panel.SetControlEnabled("Field_Term_Start", true);
                        panel.SetControlEnabled("Field_Term_End", true);
                        break;

                    // Any index not listed above enables all eleven rows, so an unexpected value
                    // leaves every field editable.
                    default:
                        panel.SetControlEnabled("Field_Basic_ModelName", true);
                        panel.SetControlEnabled("Field_Area_Inside", true);
                        panel.SetControlEnabled("Field_Area_Outside", true);
                        panel.SetControlEnabled("Field_Area_Slope", true);
                        panel.SetControlEnabled("Field_Area_Scale", true);
                        panel.SetControlEnabled("Field_HorizontalArea_StartAngle", true);
                        panel.SetControlEnabled("Field_HorizontalArea_EndAngle", true);
                        panel.SetControlEnabled("Field_VerticalArea_StartAngle", true);
                        panel.SetControlEnabled("Field_VerticalArea_EndAngle", true);
                        panel.SetControlEnabled("Field_Term_Start", true);
                        panel.SetControlEnabled("Field_Term_End", true);
                        break;
                }
                // Requests one repaint of the panel after all the enable states have been set, so
                // they appear together.
                panel.Invalidate();
            }

            /// <summary>
            /// Handles a change of the shape-type selection. It stores the converted index as a
            /// FieldGoalShapeType, marks the selector validated, reruns the type filter on the
            /// selector's parent panel, and repaints both the scene and the timeline.
            /// </summary>
            public void OnShapeTypeChanged(object sender, EventArgs e)
            {
                // While the refresh flag is true the change event leaves SolutionManager, the
                // filter and the views untouched.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // A cast from int to an enum in C# does no range check. Index 2 is stored as
                    // (FieldGoalShapeType)2, and a value outside the declared members is stored
                    // unchanged. The flag is always true here, since this method has no drag state
                    // to consider.
                    SolutionManager.Instance.SetValue(true, "Field_Basic_FieldGoalShapeType", (Fenvarex.BM.Enums.FieldGoalShapeType) this.c.TypeConstIndexFromSelectedIndex());
                    this.c.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    // The explicit cast throws InvalidCastException if this.c.Parent is some other
                    // control type. A null Parent reaches type_filter as null.
                    this.type_filter((RollupControlGridPanel) this.c.Parent);
                    // This is the only handler in this code that asks for the timeline view and a
                    // forced timeline rebuild, as well as the scene view.
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true, TimelineView = true, TimelineViewForceRebuild = true });
                }
            }

            /// <summary>
            /// Forwards to the type_filter delegate with p. Invoking an unassigned delegate throws
            /// NullReferenceException.
            /// </summary>
            public void ApplyTypeFilter(RollupControlGridPanel p)
            {
                this.type_filter(p);
            }

            /// <summary>
            /// Makes the same call as ApplyTypeFilter, so the two methods behave identically and
            /// either one reruns the same enable pass.
            /// </summary>
            public void ReapplyTypeFilter(RollupControlGridPanel p)
            {
                this.type_filter(p);
            }
        }

        /// <summary>
        /// Stores the text of a resource select box as Field_Basic_ModelName and asks only for a
        /// scene repaint. ApplyShapeTypeFilter enables this row only for index 4 and the default
        /// case.
        /// </summary>
        private sealed class ModelNameHandler {
            /// <summary>
            /// Must be assigned before OnModelNameChanged fires. The handler reads its Text and
            /// sets its ValueValidate.
            /// </summary>
            public InspectorViewResourceSelectBox selectBox;

            public void OnModelNameChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Text is stored as it is, with no trimming or check, so an empty Text writes
                    // an empty model name. The flag is always true because this control has no
                    // drag state in this handler.
                    SolutionManager.Instance.SetValue(true, "Field_Basic_ModelName", this.selectBox.Text);
                    this.selectBox.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Keeps Field_Area_Inside in step with a NumberEdit. Unlike the outside and scale vectors,
        /// this scalar is stored without multiplying by ApplicationManager.Instance.Range.
        /// </summary>
        private sealed class AreaInsideHandler {
            /// <summary>
            /// Supplies Value, DragBeginValue and InDragging for both methods, and receives the
            /// ValueValidate state.
            /// </summary>
            public NumberEdit edit;

            /// <summary>
            /// Runs on value changes, including those made while the edit reports InDragging.
            /// </summary>
            public void OnValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The first argument is false while a drag is in progress and true otherwise.
                    // A typed value is written with true at once, while dragged steps are written
                    // with false until OnDragEnd commits them.
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Area_Inside", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Finishes a drag. If the release value differs from DragBeginValue, it writes the
            /// start value with false and then the release value with true.
            /// </summary>
            public void OnDragEnd(object sender, MouseEventArgs e)
            {
                // Both sides are compared as float, so a drag that ends where it began, for
                // example 1.5 back to 1.5, writes nothing and skips the repaint. A difference lost
                // in the float conversion also counts as no change.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValue) != ((float) this.edit.Value)))
                {
                    // Writing the start value first means the true-flagged write that follows goes
                    // from the drag's start, say 1.0, to its end, say 3.0. Without it, that write
                    // would start from the last value written during the drag.
                    SolutionManager.Instance.SetValue(false, "Field_Area_Inside", (float) this.edit.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Field_Area_Inside", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Edits Field_Area_Outside from a three-axis VectorEdit, with a value-changed method and a
        /// drag-end method per axis. Every write sends the whole vector with each component
        /// multiplied by ApplicationManager.Instance.Range. For example, ValueX 0.5, ValueY 1 and
        /// ValueZ 2 with Range 10 are stored as (5, 10, 20).
        /// </summary>
        private sealed class AreaOutsideHandler {
            /// <summary>
            /// Supplies all three axis values, their drag start values, InDragging and the per-axis
            /// validation states.
            /// </summary>
            public VectorEdit edit;

            /// <summary>
            /// Handles an X change. The trailing flags true, false, false mark X as the component
            /// this call reports, while Y and Z are sent with their current values.
            /// </summary>
            public void OnValueXChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Because every component is multiplied by Range, a Range of 0 stores a zero
                    // vector whatever the edited values are.
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Area_Outside", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    this.edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Only the X component is compared, and only X uses its drag start value in the first
            /// write. Y and Z take their current values in both writes.
            /// </summary>
            public void OnDragEndX(object sender, MouseEventArgs e)
            {
                // The comparison uses the unscaled editor values, so Range plays no part in
                // deciding whether a drag changed anything.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValueX) != ((float) this.edit.ValueX)))
                {
                    // Example: X dragged from 1 to 4 with Y at 2, Z at 3 and Range 10 writes (10,
                    // 20, 30) with false, then (40, 20, 30) with true.
                    SolutionManager.Instance.SetValue(false, "Field_Area_Outside", new Vector3((float) this.edit.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Field_Area_Outside", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    this.edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y counterpart of OnValueXChanged. It sends the same scaled vector with flags false,
            /// true, false, and marks ValueValidateY.
            /// </summary>
            public void OnValueYChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Area_Outside", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    this.edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y counterpart of OnDragEndX. It compares DragBeginValueY with ValueY and leaves X
            /// and Z at their current values.
            /// </summary>
            public void OnDragEndY(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValueY) != ((float) this.edit.ValueY)))
                {
                    // Only the Y component takes its drag start value in this first write, so the
                    // pair of writes differs in Y alone.
                    SolutionManager.Instance.SetValue(false, "Field_Area_Outside", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Field_Area_Outside", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    this.edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z counterpart of OnValueXChanged. It sends flags false, false, true and marks
            /// ValueValidateZ.
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Area_Outside", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    this.edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z counterpart of OnDragEndX. It fires the two writes only when the Z value at
            /// release differs from where the drag began.
            /// </summary>
            public void OnDragEndZ(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValueZ) != ((float) this.edit.ValueZ)))
                {
                    // Only Z is replaced by its drag start value here, again multiplied by Range
                    // like the other components.
                    SolutionManager.Instance.SetValue(false, "Field_Area_Outside", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Field_Area_Outside", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    this.edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Applies the same per-axis pattern as AreaOutsideHandler to Field_Area_Slope, but writes
        /// the components in raw editor units with no Range factor. ValueX 0.5 is stored as 0.5
        /// whatever Range holds.
        /// </summary>
        private sealed class AreaSlopeHandler {
            /// <summary>
            /// Supplies the three slope components, their drag start values, InDragging and the
            /// per-axis validation states.
            /// </summary>
            public VectorEdit edit;

            /// <summary>
            /// Sends the whole unscaled vector with flags true, false, false, marking X as the
            /// reported component.
            /// </summary>
            public void OnValueXChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Area_Slope", new Vector3((float) this.edit.ValueX, (float) this.edit.ValueY, (float) this.edit.ValueZ), true, false, false);
                    this.edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Commits an X drag on the slope. It writes the vector with X at its drag start value
            /// using false, then the current vector using true, only if X changed as a float.
            /// </summary>
            public void OnDragEndX(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValueX) != ((float) this.edit.ValueX)))
                {
                    // Example: X dragged from 0 to 0.25 with Y 1 and Z 0 writes (0, 1, 0) then
                    // (0.25, 1, 0). No Range factor is applied.
                    SolutionManager.Instance.SetValue(false, "Field_Area_Slope", new Vector3((float) this.edit.DragBeginValueX, (float) this.edit.ValueY, (float) this.edit.ValueZ), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Field_Area_Slope", new Vector3((float) this.edit.ValueX, (float) this.edit.ValueY, (float) this.edit.ValueZ), true, false, false);
                    this.edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y counterpart of OnValueXChanged for the slope, using flags false, true, false.
            /// </summary>
            public void OnValueYChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Area_Slope", new Vector3((float) this.edit.ValueX, (float) this.edit.ValueY, (float) this.edit.ValueZ), false, true, false);
                    this.edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Commits a Y drag. Only Y is compared, and only Y takes its drag start value in the
            /// first write.
            /// </summary>
            public void OnDragEndY(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValueY) != ((float) this.edit.ValueY)))
                {
                    SolutionManager.Instance.SetValue(false, "Field_Area_Slope", new Vector3((float) this.edit.ValueX, (float) this.edit.DragBeginValueY, (float) this.edit.ValueZ), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Field_Area_Slope", new Vector3((float) this.edit.ValueX, (float) this.edit.ValueY, (float) this.edit.ValueZ), false, true, false);
                    this.edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z counterpart of OnValueXChanged for the slope, using flags false, false, true.
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Area_Slope", new Vector3((float) this.edit.ValueX, (float) this.edit.ValueY, (float) this.edit.ValueZ), false, false, true);
                    this.edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Commits a Z drag. X and Y stay at their current values in both writes.
            /// </summary>
            public void OnDragEndZ(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValueZ) != ((float) this.edit.ValueZ)))
                {
                    SolutionManager.Instance.SetValue(false, "Field_Area_Slope", new Vector3((float) this.edit.ValueX, (float) this.edit.ValueY, (float) this.edit.DragBeginValueZ), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Field_Area_Slope", new Vector3((float) this.edit.ValueX, (float) this.edit.ValueY, (float) this.edit.ValueZ), false, false, true);
                    this.edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Writes Field_Area_Scale with every component multiplied by Range, as AreaOutsideHandler
        /// does. ApplyShapeTypeFilter enables this row only for index 4 and the default case.
        /// </summary>
        private sealed class AreaScaleHandler {
            /// <summary>
            /// Supplies the three scale components, their drag start values, InDragging and the
            /// per-axis validation states.
            /// </summary>
            public VectorEdit edit;

            /// <summary>
            /// Sends the scaled vector with flags true, false, false. With Range 2, an edited X of
            /// 3 is stored as 6.
            /// </summary>
            public void OnValueXChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Area_Scale", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    this.edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Commits an X drag on the scale. The check uses unscaled values, and both writes
            /// multiply by Range.
            /// </summary>
            public void OnDragEndX(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValueX) != ((float) this.edit.ValueX)))
                {
                    SolutionManager.Instance.SetValue(false, "Field_Area_Scale", new Vector3((float) this.edit.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    SolutionManager.Instance.SetValue(true, "Field_Area_Scale", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                    this.edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Y counterpart of OnValueXChanged for the scale, using flags false, true, false.
            /// </summary>
            public void OnValueYChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Area_Scale", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    this.edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Commits a Y drag. Only Y takes DragBeginValueY in the first write.
            /// </summary>
            public void OnDragEndY(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValueY) != ((float) this.edit.ValueY)))
                {
                    SolutionManager.Instance.SetValue(false, "Field_Area_Scale", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    SolutionManager.Instance.SetValue(true, "Field_Area_Scale", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    this.edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Z counterpart of OnValueXChanged for the scale, using flags false, false, true.
            /// </summary>
            public void OnValueZChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Area_Scale", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    this.edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Commits a Z drag. Nothing is written when the Z value at release equals its start
            /// value as a float.
            /// </summary>
            public void OnDragEndZ(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValueZ) != ((float) this.edit.ValueZ)))
                {
                    SolutionManager.Instance.SetValue(false, "Field_Area_Scale", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    SolutionManager.Instance.SetValue(true, "Field_Area_Scale", new Vector3((float) this.edit.ValueX * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueY * (float)ApplicationManager.Instance.Range, (float) this.edit.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    this.edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Scalar handler for Field_HorizontalArea_StartAngle, with the same two-step drag commit
        /// as AreaInsideHandler. The value is stored as a float with no Range factor, and apart
        /// from the end angle held by HorizontalEndAngleHandler.
        /// </summary>
        private sealed class HorizontalStartAngleHandler {
            /// <summary>
            /// Supplies Value, DragBeginValue and InDragging, and receives the ValueValidate state.
            /// </summary>
            public NumberEdit edit;

            /// <summary>
            /// Writes with false during a drag and true otherwise, then repaints the scene.
            /// </summary>
            public void OnValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_HorizontalArea_StartAngle", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Writes the drag start angle with false, then the final angle with true. For example,
            /// 10 dragged to 45 gives those two writes in that order. Nothing happens when the two
            /// are equal as float.
            /// </summary>
            public void OnDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValue) != ((float) this.edit.Value)))
                {
                    SolutionManager.Instance.SetValue(false, "Field_HorizontalArea_StartAngle", (float) this.edit.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Field_HorizontalArea_StartAngle", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Scalar handler for Field_HorizontalArea_EndAngle. Its row is enabled for shape indices 2
        /// and 3 and the default case.
        /// </summary>
        private sealed class HorizontalEndAngleHandler {
            public NumberEdit edit;

            /// <summary>
            /// Writes the end angle with false during a drag and true otherwise.
            /// </summary>
            public void OnValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_HorizontalArea_EndAngle", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Commits a drag of the end angle only if it changed, putting the start value back
            /// first so the true write spans the whole drag.
            /// </summary>
            public void OnDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValue) != ((float) this.edit.Value)))
                {
                    SolutionManager.Instance.SetValue(false, "Field_HorizontalArea_EndAngle", (float) this.edit.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Field_HorizontalArea_EndAngle", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Scalar handler for Field_VerticalArea_StartAngle. Its row is enabled only for shape
        /// index 2 and the default case.
        /// </summary>
        private sealed class VerticalStartAngleHandler {
            public NumberEdit edit;

            /// <summary>
            /// Writes the vertical start angle with false during a drag and true otherwise.
            /// </summary>
            public void OnValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_VerticalArea_StartAngle", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Commits a drag of the vertical start angle as two writes, the start value with false
            /// and the final value with true.
            /// </summary>
            public void OnDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValue) != ((float) this.edit.Value)))
                {
                    SolutionManager.Instance.SetValue(false, "Field_VerticalArea_StartAngle", (float) this.edit.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Field_VerticalArea_StartAngle", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Scalar handler for Field_VerticalArea_EndAngle, which shares its enable rule with the
        /// vertical start angle.
        /// </summary>
        private sealed class VerticalEndAngleHandler {
            public NumberEdit edit;

            /// <summary>
            /// Writes the vertical end angle with false during a drag and true otherwise.
            /// </summary>
            public void OnValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_VerticalArea_EndAngle", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Commits a drag of the vertical end angle only when the release value differs from
            /// the start value.
            /// </summary>
            public void OnDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValue) != ((float) this.edit.Value)))
                {
                    SolutionManager.Instance.SetValue(false, "Field_VerticalArea_EndAngle", (float) this.edit.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Field_VerticalArea_EndAngle", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Scalar handler for Field_Term_Start. ApplyShapeTypeFilter enables its row in every
        /// branch.
        /// </summary>
        private sealed class TermStartHandler {
            public NumberEdit edit;

            /// <summary>
            /// Writes the term start with false during a drag and true otherwise. It asks only for
            /// a scene repaint, not a timeline repaint.
            /// </summary>
            public void OnValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Term_Start", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Commits a drag of the term start. For example, 0 dragged to 2.5 writes 0 with false,
            /// then 2.5 with true.
            /// </summary>
            public void OnDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValue) != ((float) this.edit.Value)))
                {
                    SolutionManager.Instance.SetValue(false, "Field_Term_Start", (float) this.edit.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Field_Term_Start", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        /// <summary>
        /// Scalar handler for Field_Term_End, enabled in every shape-type branch like the term
        /// start.
        /// </summary>
        private sealed class TermEndHandler {
            public NumberEdit edit;

            /// <summary>
            /// Writes the term end with false during a drag and true otherwise. It is stored apart
            /// from the term start.
            /// </summary>
            public void OnValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(!this.edit.InDragging, "Field_Term_End", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }

            /// <summary>
            /// Commits a drag of the term end as two writes, and skips both writes when the value
            /// ends where it began.
            /// </summary>
            public void OnDragEnd(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer && (((float) this.edit.DragBeginValue) != ((float) this.edit.Value)))
                {
                    SolutionManager.Instance.SetValue(false, "Field_Term_End", (float) this.edit.DragBeginValue);
                    SolutionManager.Instance.SetValue(true, "Field_Term_End", (float) this.edit.Value);
                    this.edit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
                    ApplicationManager.Instance.Repaint(new RepaintDetail { SceneView = true });
                }
            }
        }

        private sealed partial class FieldCollisionShapeTypeHandler {
            /// <summary>
            /// ComboBox whose selection this handler works with.
            /// </summary>
            public Fenvarex.Control.ComboBox c;
            /// <summary>
            /// Performs the enable and disable pass on a panel. Both methods below forward to it
            /// and throw NullReferenceException if it is unassigned.
            /// </summary>
            public Action<RollupControlGridPanel> type_filter;

            /// <summary>
            /// Runs type_filter on p with no extra checks.
            /// </summary>
            public void ApplyTypeFilter(RollupControlGridPanel p)
            {
                this.type_filter(p);
            }

            /// <summary>
            /// Makes the same call as ApplyTypeFilter, so repeating it redoes the same enable pass
            /// on p.
            /// </summary>
            public void ReapplyTypeFilter(RollupControlGridPanel p)
            {
                this.type_filter(p);
            }
        }
    }
}
