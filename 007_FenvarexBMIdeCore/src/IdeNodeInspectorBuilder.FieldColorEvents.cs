/*
 * Forwards edits made in node inspector controls to SolutionManager.Instance and then asks
 * ApplicationManager.Instance to repaint the affected views. Each nested class keeps one control
 * in its field c and exposes handlers meant to be attached to that control's events. Every handler
 * that writes to SolutionManager first checks InRefreshInspectorContainer and does nothing while
 * it is set, so values loaded into the controls during an inspector refresh are not written back.
 * Number and vector fields write on each value change, passing false as the first SetValue
 * argument while a drag is in progress. On mouse-up they rewrite the drag-start value with false
 * and then the final value with true, and color buttons follow the same two-step pattern when
 * their popup reports a change. The color type combo box also runs a type_filter delegate that
 * enables or disables dependent controls, by name, in its parent panel.
 */
using System;

using System.Windows.Forms;

using Fenvarex.BM.Enums;
using Fenvarex.Control;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    public partial class IdeNodeInspectorBuilder
    {
        private sealed partial class FieldCenterPositionInitialEvents
        {
            /// <summary>
            /// The vector editor whose events these handlers serve. It must be set before any
            /// handler runs, because each handler reads ValueX, ValueY, ValueZ and the drag-begin
            /// values from it.
            /// </summary>
            public VectorEdit c;

            /// <summary>
            /// Runs when the mouse is released on the X component. A click that ends where the drag
            /// began leaves DragBeginValueX equal to ValueX, so nothing is written.
            /// </summary>
            public void Field_CenterPosition_Initial_X_MouseUp(object sender, MouseEventArgs e)
            {
                // Skipped while InRefreshInspectorContainer is set, so values pushed into the
                // control by a refresh are not sent back to SolutionManager.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The start and end values are compared exactly, so any nonzero change,
                    // however small, triggers both writes and the repaint.
                    if (c.DragBeginValueX != c.ValueX)
                    {
                        // First restores the drag-start X with false as the first argument,
                        // keeping the current Y and Z; only X takes the drag-begin value. With
                        // Range 10, DragBeginValueX 0.5, ValueY 1 and ValueZ 2 this stores (5, 10,
                        // 20). The trailing true, false, false marks the X slot; the Y and Z
                        // handlers move that true to the second and third place.
                        SolutionManager.Instance.SetValue(false, "Field_CenterPosition_Initial", new Vector3((float)c.DragBeginValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                        // Then writes the released vector with true, so the true-flagged write
                        // goes from the drag-start value straight to the end value. Continuing the
                        // example with ValueX 0.8, it stores (8, 10, 20).
                        SolutionManager.Instance.SetValue(true, "Field_CenterPosition_Initial", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), true, false, false);
                        // After the project has the value, the X component is marked with
                        // ValueValidateType.Validate.
                        c.ValueValidateX = ValueValidateType.Validate;
                        // Only the scene view is flagged for repaint, and a fresh RepaintDetail is
                        // built on each call.
                        RepaintDetail rd = new RepaintDetail();
                        rd.SceneView = true;
                        ApplicationManager.Instance.Repaint(rd);
                    }
                }
            }

            /// <summary>
            /// Runs on every change of the Y component, including the in-between values produced
            /// while dragging.
            /// </summary>
            public void Field_CenterPosition_Initial_Y_ValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // While the control is being dragged the first SetValue argument is false.
                    // Changes made without a drag pass true, and a drag gets its true-flagged
                    // write from the Y MouseUp handler when it ends.
                    bool isCurveEditing = c.InDragging;
                    // All three components are multiplied by ApplicationManager.Instance.Range
                    // here, as in the MouseUp handlers. For example, with Range 2 and a Y of 3,
                    // both store 6.
                    SolutionManager.Instance.SetValue(!isCurveEditing, "Field_CenterPosition_Initial", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                    // The Y mark is set only after SetValue returns, so an exception from SetValue
                    // leaves the mark as it was.
                    c.ValueValidateY = ValueValidateType.Validate;
                    RepaintDetail rd = new RepaintDetail();
                    rd.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd);
                }
            }

            /// <summary>
            /// Ends a Y drag the same way the X handler does: the drag-start Y goes into the second
            /// slot and the trailing flags become false, true, false.
            /// </summary>
            public void Field_CenterPosition_Initial_Y_MouseUp(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // If the drag left Y where it started, nothing is written and no repaint is
                    // requested.
                    if (c.DragBeginValueY != c.ValueY)
                    {
                        // Writes the drag-start Y with false and leaves X and Z at their current
                        // values. With Range 2, DragBeginValueY 1, ValueX 0.5 and ValueZ 0 this
                        // stores (1, 2, 0).
                        SolutionManager.Instance.SetValue(false, "Field_CenterPosition_Initial",
                            new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);
                        // Writes the released Y with true; with ValueY 1.5 in the same example the
                        // stored vector becomes (1, 3, 0).
                        SolutionManager.Instance.SetValue(true, "Field_CenterPosition_Initial",
                            new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, true, false);

                        c.ValueValidateY = ValueValidateType.Validate;
                        RepaintDetail rd = new RepaintDetail();
                        rd.SceneView = true;
                        ApplicationManager.Instance.Repaint(rd);
                    }
                }
            }

            /// <summary>
            /// Works like the Y value-changed handler, but for Z, with the trailing flags false,
            /// false, true.
            /// </summary>
            public void Field_CenterPosition_Initial_Z_ValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    bool isCurveEditing = c.InDragging;

                    // X and Y are written again along with Z, each scaled by Range. With Range 4
                    // and values (1, 0.5, 0.25) the stored vector is (4, 2, 1).
                    SolutionManager.Instance.SetValue(!isCurveEditing, "Field_CenterPosition_Initial", new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                    c.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail rd = new RepaintDetail();
                    rd.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd);
                }
            }

            /// <summary>
            /// Ends a Z drag like X and Y: the drag-start Z is written with false, then the
            /// released Z with true.
            /// </summary>
            public void Field_CenterPosition_Initial_Z_MouseUp(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    if (c.DragBeginValueZ != c.ValueZ)
                    {
                        // Only the third component uses DragBeginValueZ; X and Y keep their
                        // current values.
                        SolutionManager.Instance.SetValue(false, "Field_CenterPosition_Initial",
                            new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.DragBeginValueZ * (float)ApplicationManager.Instance.Range), false, false, true);
                        SolutionManager.Instance.SetValue(true, "Field_CenterPosition_Initial",
                            new Vector3((float)c.ValueX * (float)ApplicationManager.Instance.Range, (float)c.ValueY * (float)ApplicationManager.Instance.Range, (float)c.ValueZ * (float)ApplicationManager.Instance.Range), false, false, true);

                        c.ValueValidateZ = ValueValidateType.Validate;
                        RepaintDetail rd = new RepaintDetail();
                        rd.SceneView = true;
                        ApplicationManager.Instance.Repaint(rd);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected influence type each time the combo box selection changes.
        /// </summary>
        private sealed class FieldInfluenceTypeEvents
        {
            public Fenvarex.Control.ComboBox c;

            public void Field_Influence_FieldInfluenceType_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // TypeConstIndexFromSelectedIndex gives an index that is cast to
                    // FieldInfluenceType. The write passes true at once, with no begin and end
                    // pair like the drag handlers use.
                    SolutionManager.Instance.SetValue(true, "Field_Influence_FieldInfluenceType", (FieldInfluenceType)c.TypeConstIndexFromSelectedIndex());
                    // Marked only after the write, as in the other handlers here.
                    c.ValueValidate = ValueValidateType.Validate;

                    RepaintDetail rd = new RepaintDetail();
                    rd.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd);
                }
            }
        }

        /// <summary>
        /// Handles a single float field with the same change-while-dragging and mouse-up pattern as
        /// the vector handlers, but with no Range scaling.
        /// </summary>
        private sealed class FieldOptionNoiseEvents
        {
            public NumberEdit c;

            public void Field_Option_Noise_ValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    bool isCurveEditing = c.InDragging;
                    // c.Value is cast to float and stored as it is; during a drag the first
                    // argument is false.
                    SolutionManager.Instance.SetValue(!isCurveEditing, "Field_Option_Noise", (float)c.Value);
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd = new RepaintDetail();
                    rd.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd);
                }
            }

            public void Field_Option_Noise_MouseUp(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Equal start and end values skip both writes and the repaint.
                    if (c.DragBeginValue != c.Value)
                    {
                        // Restores the drag-start value with false, then writes the final one with
                        // true. With DragBeginValue 0.2 and Value 0.7 the store gets 0.2 and then
                        // 0.7.
                        SolutionManager.Instance.SetValue(false, "Field_Option_Noise", (float)c.DragBeginValue);
                        SolutionManager.Instance.SetValue(true, "Field_Option_Noise", (float)c.Value);
                        c.ValueValidate = ValueValidateType.Validate;
                        RepaintDetail rd = new RepaintDetail();
                        rd.SceneView = true;
                        ApplicationManager.Instance.Repaint(rd);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles a boolean setting. Unlike the other check boxes here, it also repaints the
        /// schematic view.
        /// </summary>
        private sealed class FieldOptionOldV16CompatibleEvents
        {
            public Fenvarex.Control.CheckBox c;

            public void Field_Option_OldV16Compatible_CheckedChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Reads Checked through the System.Windows.Forms.CheckBox type and writes it
                    // with true right away.
                    SolutionManager.Instance.SetValue(true, "Field_Option_OldV16Compatible", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd = new RepaintDetail();
                    // Both SchematicView and SceneView are flagged, so this one toggle redraws two
                    // views.
                    rd.SchematicView = true;
                    rd.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd);
                }
            }
        }

        /// <summary>
        /// Holds the color type combo box and a type_filter delegate that updates which color
        /// controls in a panel can be edited. The delegate is invoked on a selection change and
        /// from both parent panel callbacks, so it must be assigned before any of them runs,
        /// because invoking a null delegate throws.
        /// </summary>
        private sealed class ColorBasicColorTypeEvents
        {
            public Fenvarex.Control.ComboBox c;
            /// <summary>
            /// Takes the panel to update. None of the callers below check the delegate or the panel
            /// for null.
            /// </summary>
            public Action<RollupControlGridPanel> type_filter;

            /// <summary>
            /// Enables controls by name according to the current selection. Constant enables the
            /// Value controls and disables the Curve controls, Curve does the reverse, and any
            /// other type enables both. Color_Basic_RandomSync is enabled in all three branches.
            /// For example, with Curve selected, Color_Center_Value is disabled and
            /// Color_Center_Curve is enabled.
            /// </summary>
            public void ApplyTypeFilter(RollupControlGridPanel p)
            {
                // The type is read from the combo box, not from SolutionManager, so the result
                // follows whatever the control shows at call time.
                switch ((Fenvarex.BM.Enums.ColorType)c.TypeConstIndexFromSelectedIndex())
                {
                    case Fenvarex.BM.Enums.ColorType.Constant:
                        p.SetControlEnabled("Color_Basic_RandomSync", true);
                        p.SetControlEnabled("Color_Center_Value", true);
                        p.SetControlEnabled("Color_Center_Curve", false);
                        p.SetControlEnabled("Color_VertexLeftTop_Value", true);
                        p.SetControlEnabled("Color_VertexLeftTop_Curve", false);
                        p.SetControlEnabled("Color_VertexRightTop_Value", true);
                        p.SetControlEnabled("Color_VertexRightTop_Curve", false);
                        p.SetControlEnabled("Color_VertexLeftBottom_Value", true);
                        p.SetControlEnabled("Color_VertexLeftBottom_Curve", false);
                        p.SetControlEnabled("Color_VertexRightBottom_Value", true);
                        p.SetControlEnabled("Color_VertexRightBottom_Curve", false);
                        break;
                    case Fenvarex.BM.Enums.ColorType.Curve:
                        p.SetControlEnabled("Color_Basic_RandomSync", true);
                        p.SetControlEnabled("Color_Center_Value", false);
                        p.SetControlEnabled("Color_Center_Curve", true);
                        p.SetControlEnabled("Color_VertexLeftTop_Value", false);
                        p.SetControlEnabled("Color_VertexLeftTop_Curve", true);
                        p.SetControlEnabled("Color_VertexRightTop_Value", false);
                        p.SetControlEnabled("Color_VertexRightTop_Curve", true);
                        p.SetControlEnabled("Color_VertexLeftBottom_Value", false);
                        p.SetControlEnabled("Color_VertexLeftBottom_Curve", true);
                        p.SetControlEnabled("Color_VertexRightBottom_Value", false);
                        p.SetControlEnabled("Color_VertexRightBottom_Curve", true);
                        break;
                    // Any ColorType other than Constant and Curve lands here, including values the
                    // switch does not name, and leaves every listed control enabled.
                    default:
                        p.SetControlEnabled("Color_Basic_RandomSync", true);
                        p.SetControlEnabled("Color_Center_Value", true);
                        p.SetControlEnabled("Color_Center_Curve", true);
                        p.SetControlEnabled("Color_VertexLeftTop_Value", true);
                        p.SetControlEnabled("Color_VertexLeftTop_Curve", true);
                        p.SetControlEnabled("Color_VertexRightTop_Value", true);
                        p.SetControlEnabled("Color_VertexRightTop_Curve", true);
                        p.SetControlEnabled("Color_VertexLeftBottom_Value", true);
                        p.SetControlEnabled("Color_VertexLeftBottom_Curve", true);
                        p.SetControlEnabled("Color_VertexRightBottom_Value", true);
                        p.SetControlEnabled("Color_VertexRightBottom_Curve", true);
                        break;
                }
                // Runs after the switch in every branch, asking the panel to redraw so the new
                // enabled states show.
                p.Invalidate();
            }

            /// <summary>
            /// Stores the new color type, then updates the panel's enabled controls, then repaints.
            /// </summary>
            public void Color_Basic_ColorType_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(true, "Color_Basic_ColorType", (Fenvarex.BM.Enums.ColorType)c.TypeConstIndexFromSelectedIndex());
                    c.ValueValidate = ValueValidateType.Validate;

                    // c.Parent is cast to RollupControlGridPanel, so the combo box must sit
                    // directly in such a panel or the cast throws. The filter runs after SetValue
                    // and before the repaint.
                    type_filter((RollupControlGridPanel)c.Parent);

                    RepaintDetail rd = new RepaintDetail();
                    rd.SceneView = true;
                    // Besides the scene view, the timeline view is flagged and
                    // TimelineViewForceRebuild is set. It is the only handler among these classes
                    // that does so.
                    rd.TimelineView = true;
                    rd.TimelineViewForceRebuild = true;

                    ApplicationManager.Instance.Repaint(rd);
                }
            }

            /// <summary>
            /// Reapplies the filter for the panel it is given. It has no
            /// InRefreshInspectorContainer guard and writes nothing to SolutionManager, so it is
            /// not skipped during a refresh.
            /// </summary>
            public void ParentPanel_OnValueChanged(RollupControlGridPanel p)
            {
                type_filter(p);
            }

            /// <summary>
            /// Also reapplies the filter for the given panel. Like the method above, it takes the
            /// panel as a parameter instead of casting c.Parent.
            /// </summary>
            public void ParentPanel_OnSaveSolutionFieldValueChanging(RollupControlGridPanel p)
            {
                type_filter(p);
            }
        }

        /// <summary>
        /// Writes the Flat check state with true and repaints the scene.
        /// </summary>
        private sealed class ColorBasicFlatEvents
        {
            public Fenvarex.Control.CheckBox c;

            public void Color_Basic_Flat_CheckedChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(true, "Color_Basic_Flat", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd = new RepaintDetail();
                    rd.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd);
                }
            }
        }

        /// <summary>
        /// Writes the RandomSync check state with true. No RepaintDetail is built here, so this
        /// change does not ask any view to redraw.
        /// </summary>
        private sealed class ColorBasicRandomSyncEvents
        {
            public Fenvarex.Control.CheckBox c;

            public void Color_Basic_RandomSync_CheckedChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(true, "Color_Basic_RandomSync", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = ValueValidateType.Validate;
                }
            }
        }

        /// <summary>
        /// Handles the center value color button. Direct changes write with false; a popup change
        /// writes the starting color with false and then the new color with true.
        /// </summary>
        private sealed class ColorCenterValueEvents
        {
            public CustomColorSelectButton c;

            /// <summary>
            /// Every change that reaches this handler is written with false as the first argument.
            /// The true-flagged write comes only from the popup handler below.
            /// </summary>
            public void Color_Center_Value_ValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        // Channels are cast to float as they are, with no scaling to the 0 to 1
                        // range, so a red of 200 is stored as 200f. They are read in A, R, G, B
                        // order, while ColorRGBA takes r, g, b, a.
                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        SolutionManager.Instance.SetValue(false, "Color_Center_Value", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }

            /// <summary>
            /// Runs when the popup reports a color change. PopupBeginColor supplies the starting
            /// color and c.Color the new one.
            /// </summary>
            public void Color_Center_Value_PopupColorChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float ao = (float)c.PopupBeginColor.A;
                        float ro = (float)c.PopupBeginColor.R;
                        float go = (float)c.PopupBeginColor.G;
                        float bo = (float)c.PopupBeginColor.B;

                        // Rewrites the starting color with false first, so the following
                        // true-flagged write goes from that color to the current one. With
                        // PopupBeginColor red and Color blue, the store gets red and then blue.
                        SolutionManager.Instance.SetValue(false, "Color_Center_Value", new ColorRGBA(ro, go, bo, ao));

                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        SolutionManager.Instance.SetValue(true, "Color_Center_Value", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }
        }

        /// <summary>
        /// Has the same pair of handlers as the center value, writing under the key
        /// Color_Center_Range.
        /// </summary>
        private sealed class ColorCenterRangeEvents
        {
            public CustomColorSelectButton c;

            public void Color_Center_Range_ValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        // Stored unscaled, with the channels taken from c.Color at the moment the
                        // event fires.
                        SolutionManager.Instance.SetValue(false, "Color_Center_Range", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }

            public void Color_Center_Range_PopupColorChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float ao = (float)c.PopupBeginColor.A;
                        float ro = (float)c.PopupBeginColor.R;
                        float go = (float)c.PopupBeginColor.G;
                        float bo = (float)c.PopupBeginColor.B;

                        // Starting color with false, then the current color with true, as for the
                        // center value.
                        SolutionManager.Instance.SetValue(false, "Color_Center_Range", new ColorRGBA(ro, go, bo, ao));

                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        SolutionManager.Instance.SetValue(true, "Color_Center_Range", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }
        }

        /// <summary>
        /// Writes the center RandomChannelSync check state with true and repaints the scene.
        /// </summary>
        private sealed class ColorCenterRandomChannelSyncEvents
        {
            public Fenvarex.Control.CheckBox c;

            public void Color_Center_RandomChannelSync_CheckedChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(true, "Color_Center_RandomChannelSync", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd = new RepaintDetail();
                    rd.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd);
                }
            }
        }

        /// <summary>
        /// Color handlers for the left-top vertex value. The steps match the center value handlers;
        /// only the key differs.
        /// </summary>
        private sealed class ColorVertexLeftTopValueEvents
        {
            public CustomColorSelectButton c;

            public void Color_VertexLeftTop_Value_ValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        // Color_VertexLeftTop_Value is also a control name in ApplyTypeFilter,
                        // which disables that control when the color type is Curve.
                        SolutionManager.Instance.SetValue(false, "Color_VertexLeftTop_Value", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }

            public void Color_VertexLeftTop_Value_PopupColorChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float ao = (float)c.PopupBeginColor.A;
                        float ro = (float)c.PopupBeginColor.R;
                        float go = (float)c.PopupBeginColor.G;
                        float bo = (float)c.PopupBeginColor.B;

                        // Popup path: the starting color is written with false, then the current
                        // color with true.
                        SolutionManager.Instance.SetValue(false, "Color_VertexLeftTop_Value", new ColorRGBA(ro, go, bo, ao));

                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        SolutionManager.Instance.SetValue(true, "Color_VertexLeftTop_Value", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }
        }

        /// <summary>
        /// Handles the left-top vertex range color the same way as the center range.
        /// </summary>
        private sealed class ColorVertexLeftTopRangeEvents
        {
            public CustomColorSelectButton c;

            public void Color_VertexLeftTop_Range_ValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        SolutionManager.Instance.SetValue(false, "Color_VertexLeftTop_Range", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }

            public void Color_VertexLeftTop_Range_PopupColorChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float ao = (float)c.PopupBeginColor.A;
                        float ro = (float)c.PopupBeginColor.R;
                        float go = (float)c.PopupBeginColor.G;
                        float bo = (float)c.PopupBeginColor.B;

                        // Starting color with false, followed by the current color with true.
                        SolutionManager.Instance.SetValue(false, "Color_VertexLeftTop_Range", new ColorRGBA(ro, go, bo, ao));

                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        SolutionManager.Instance.SetValue(true, "Color_VertexLeftTop_Range", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }
        }

        /// <summary>
        /// Toggles the left-top vertex RandomChannelSync setting, written with true and followed by
        /// a scene repaint.
        /// </summary>
        private sealed class ColorVertexLeftTopRandomChannelSyncEvents
        {
            public Fenvarex.Control.CheckBox c;

            public void Color_VertexLeftTop_RandomChannelSync_CheckedChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(true, "Color_VertexLeftTop_RandomChannelSync", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd = new RepaintDetail();
                    rd.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd);
                }
            }
        }

        /// <summary>
        /// Handles the right-top vertex value color with the same steps as the other value buttons.
        /// </summary>
        private sealed class ColorVertexRightTopValueEvents
        {
            public CustomColorSelectButton c;

            public void Color_VertexRightTop_Value_ValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        // Color_VertexRightTop_Value is also a control name in ApplyTypeFilter,
                        // disabled when the color type is Curve.
                        SolutionManager.Instance.SetValue(false, "Color_VertexRightTop_Value", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }

            public void Color_VertexRightTop_Value_PopupColorChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float ao = (float)c.PopupBeginColor.A;
                        float ro = (float)c.PopupBeginColor.R;
                        float go = (float)c.PopupBeginColor.G;
                        float bo = (float)c.PopupBeginColor.B;

                        // Starting color with false, then the current color with true.
                        SolutionManager.Instance.SetValue(false, "Color_VertexRightTop_Value", new ColorRGBA(ro, go, bo, ao));

                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        SolutionManager.Instance.SetValue(true, "Color_VertexRightTop_Value", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }
        }

        /// <summary>
        /// Handles the right-top vertex range color with the same two handlers as the other range
        /// buttons.
        /// </summary>
        private sealed class ColorVertexRightTopRangeEvents
        {
            public CustomColorSelectButton c;

            public void Color_VertexRightTop_Range_ValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        SolutionManager.Instance.SetValue(false, "Color_VertexRightTop_Range", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }

            public void Color_VertexRightTop_Range_PopupColorChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float ao = (float)c.PopupBeginColor.A;
                        float ro = (float)c.PopupBeginColor.R;
                        float go = (float)c.PopupBeginColor.G;
                        float bo = (float)c.PopupBeginColor.B;

                        // Writes the starting color with false before the current color is written
                        // with true.
                        SolutionManager.Instance.SetValue(false, "Color_VertexRightTop_Range", new ColorRGBA(ro, go, bo, ao));

                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        SolutionManager.Instance.SetValue(true, "Color_VertexRightTop_Range", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }
        }

        /// <summary>
        /// Toggles the right-top vertex RandomChannelSync setting, written with true and followed
        /// by a scene repaint.
        /// </summary>
        private sealed class ColorVertexRightTopRandomChannelSyncEvents
        {
            public Fenvarex.Control.CheckBox c;

            public void Color_VertexRightTop_RandomChannelSync_CheckedChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    SolutionManager.Instance.SetValue(true, "Color_VertexRightTop_RandomChannelSync", ((System.Windows.Forms.CheckBox)c).Checked);
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd = new RepaintDetail();
                    rd.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd);
                }
            }
        }

        private sealed partial class ColorVertexLeftBottomValueEvents
        {
            /// <summary>
            /// The color button for the left-bottom vertex value. As in the other color classes, it
            /// must be set before its handler runs.
            /// </summary>
            public CustomColorSelectButton c;

            /// <summary>
            /// Writes the left-bottom value color with false, unscaled, then repaints the scene.
            /// With channels A 255, R 10, G 20 and B 30 it stores ColorRGBA(10, 20, 30, 255).
            /// </summary>
            public void Color_VertexLeftBottom_Value_ValueChanged(object sender, EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    {
                        float a = (float)c.Color.A;
                        float r = (float)c.Color.R;
                        float g = (float)c.Color.G;
                        float b = (float)c.Color.B;
                        SolutionManager.Instance.SetValue(false, "Color_VertexLeftBottom_Value", new ColorRGBA(r, g, b, a));
                    }
                    c.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail rd1 = new RepaintDetail();
                    rd1.SceneView = true;
                    ApplicationManager.Instance.Repaint(rd1);
                }
            }
        }
    }
}
