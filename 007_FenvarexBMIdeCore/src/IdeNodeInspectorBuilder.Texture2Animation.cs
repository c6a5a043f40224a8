/*
 * Event handlers for the inspector rows that edit a node's texture animation, crop, color scale
 * and translation properties. Each handler writes its control's value into SolutionManager under a
 * fixed property key, marks the control as validated, and asks ApplicationManager to repaint.
 * While ApplicationManager.InRefreshInspectorContainer is set, every change handler returns at
 * once. Numeric and vector edits write each drag step with a false first argument to SetValue; on
 * mouse-up they write the drag-start value with false and then the final value with true. The
 * motion-type combos also run a filter delegate that enables or disables dependent rows of their
 * panel, and they force a timeline rebuild.
 */
using System.Windows.Forms;
using Fenvarex.BM.Enums;
using Fenvarex.Control;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    public partial class IdeNodeInspectorBuilder
    {
        #region  텍스쳐 애니메이션...
        //
        // 텍스쳐 애니메이션 시간 흐름
        //
        private sealed partial class NumberEditHandlers
        {
            /// <summary>
            /// Runs on each value change of c, including every step of a mouse drag, and stores the
            /// value truncated to int under the time scale key.
            /// </summary>
            public void OnValueChanged(object sender, System.EventArgs e)
            {
                // Events raised while the inspector container refreshes are dropped, so values
                // pushed into the control by that refresh are not written back and do not cause a
                // repaint.
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // During a drag, c.InDragging is true, so each step is written with false. A
                    // value typed or stepped outside a drag is written once with true.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Texture2_Animation_TimeScale", (int)c.Value);

                    // The validation state changes only after the value has reached
                    // SolutionManager. On a skipped refresh pass it is left as it was.
                    c.ValueValidate = ValueValidateType.Validate;
                    // Only SceneView is flagged, so this edit repaints the scene but not the
                    // timeline, unlike the motion-type combos further down.
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Closes a drag. If the drag left the value where it started, nothing is written or
            /// repainted.
            /// </summary>
            public void OnMouseUp(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Both sides are cast to int, which truncates any fraction. A drag that starts
                    // at 10 and ends at 10.6 counts as no change.
                    if ((int)c.DragBeginValue != (int)c.Value)
                    {
                        // The property is first put back to the drag-start value with false and
                        // then set to the final value with true, so the single true write spans
                        // the whole drag. For example, dragging from 10 to 25 writes each step
                        // with false, then 10 with false and 25 with true here.
                        SolutionManager.Instance.SetValue(false, "Texture2_Animation_TimeScale", (int)c.DragBeginValue);
                        SolutionManager.Instance.SetValue(true, "Texture2_Animation_TimeScale", (int)c.Value);

                        c.ValueValidate = ValueValidateType.Validate;
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                }
            }
        }

        /// <summary>
        /// Drives the start-time range number edit through its Edit field. It uses the same drag
        /// write, mouse-up commit and scene-only repaint as the time scale handler above.
        /// </summary>
        private sealed class StartTimeRangeEditHandler
        {
            /// <summary>
            /// The NumberEdit whose Value, DragBeginValue and InDragging the two handlers read. It
            /// must be assigned before either event fires.
            /// </summary>
            public NumberEdit Edit;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Truncated to int like the time scale. While dragging, the write uses false;
                    // outside a drag it uses true.
                    SolutionManager.Instance.SetValue(!Edit.InDragging, "Texture2_Animation_StartTime_Range", (int)Edit.Value);

                    Edit.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            public void OnMouseUp(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // An int comparison, so movement within the same whole number is ignored and
                    // leaves no commit pair.
                    if ((int)Edit.DragBeginValue != (int)Edit.Value)
                    {
                        // The drag-start value is restored with false before the final value is
                        // written with true, matching the time scale commit.
                        SolutionManager.Instance.SetValue(false, "Texture2_Animation_StartTime_Range", (int)Edit.DragBeginValue);
                        SolutionManager.Instance.SetValue(true, "Texture2_Animation_StartTime_Range", (int)Edit.Value);

                        Edit.ValueValidate = ValueValidateType.Validate;
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                }
            }
        }

        /// <summary>
        /// 텍스쳐 애니메이션 좌우 상하반전
        /// </summary>
        private sealed class ReverseXComboHandler
        {
            /// <summary>
            /// The combo whose selection maps to the horizontal reverse setting. It must be set
            /// before OnSelectedIndexChanged can run.
            /// </summary>
            public Fenvarex.Control.ComboBox Combo;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // A selection has no drag phase, so it is written once with true. The result
                    // of TypeConstIndexFromSelectedIndex is cast to SwitchStateType before it is
                    // stored.
                    SolutionManager.Instance.SetValue(true, "Texture2_Animation_ReverseX_SwitchStateType", (SwitchStateType)Combo.TypeConstIndexFromSelectedIndex());

                    // As with the number edits, the combo is marked validated only after the
                    // write, and the repaint covers the scene view alone.
                    Combo.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Same single-write pattern as ReverseXComboHandler, but stored under the ReverseY key.
        /// Both store a SwitchStateType.
        /// </summary>
        private sealed class ReverseYComboHandler
        {
            public Fenvarex.Control.ComboBox Combo;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Written with true on every user selection outside a refresh. No filter runs,
                    // because this combo controls no other rows.
                    SolutionManager.Instance.SetValue(true, "Texture2_Animation_ReverseY_SwitchStateType", (SwitchStateType)Combo.TypeConstIndexFromSelectedIndex());

                    Combo.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }
        #endregion

        #region  텍스쳐 레이어 크롭...
        // Crop 기본 정보
        private sealed class CropRandomCheckHandler
        {
            /// <summary>
            /// The checkbox whose Checked state is stored as the crop random flag.
            /// </summary>
            public Fenvarex.Control.CheckBox Check;

            public void OnCheckedChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The bool is stored as it stands and committed with true on each toggle. A
                    // checkbox has no intermediate states to hold back.
                    SolutionManager.Instance.SetValue(true, "Texture_Layer2_CropRandom", Check.Checked);

                    Check.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Stores the crop animation type. Unlike the motion-type combos, it neither filters rows
        /// nor touches the timeline.
        /// </summary>
        private sealed class CropAnimationTypeComboHandler
        {
            public Fenvarex.Control.ComboBox Combo;

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The result of TypeConstIndexFromSelectedIndex is cast to
                    // TextureCropAnimationType and written once with true.
                    SolutionManager.Instance.SetValue(true, "Texture_Layer2_TextureCropAnimationType", (TextureCropAnimationType)Combo.TypeConstIndexFromSelectedIndex());

                    Combo.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// 크롭 애니메이션 정보...
        /// </summary>
        private sealed class CropUnitTimeEditHandler
        {
            /// <summary>
            /// The NumberEdit for the crop unit time. It follows the same drag and commit sequence
            /// as the animation time edits, with int truncation.
            /// </summary>
            public NumberEdit Edit;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // While the mouse drags, InDragging keeps the first argument false. A typed
                    // value commits at once with true.
                    SolutionManager.Instance.SetValue(!Edit.InDragging, "Texture2_Animation_Crop_UnitTime", (int)Edit.Value);

                    Edit.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            public void OnMouseUp(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // A truncated int comparison. A drag that ends on the same whole number skips
                    // both writes.
                    if ((int)Edit.DragBeginValue != (int)Edit.Value)
                    {
                        // The restore-then-commit pair: the start value with false, then the
                        // current value with true.
                        SolutionManager.Instance.SetValue(false, "Texture2_Animation_Crop_UnitTime", (int)Edit.DragBeginValue);
                        SolutionManager.Instance.SetValue(true, "Texture2_Animation_Crop_UnitTime", (int)Edit.Value);

                        Edit.ValueValidate = ValueValidateType.Validate;
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Handles the RGB color-scale motion type. It stores the chosen MotionType, then runs the
        /// filter delegate against the owning panel so its rows follow the new type.
        /// </summary>
        private sealed class RgbMotionTypeComboHandler
        {
            public Fenvarex.Control.ComboBox Combo;
            /// <summary>
            /// The delegate invoked by all three callers below. Invoking it while it is null throws
            /// a NullReferenceException, so it must be assigned before the panel or combo raises
            /// any event.
            /// </summary>
            public System.Action<RollupControlGridPanel> type_filter;

            /// <summary>
            /// Constant enables only Initial, and CurveValue enables only Curve. NewtonDynamics and CurveSpeed
            /// disable both. Any other value, including one not listed, enables both.
            /// </summary>
            public void ApplyTypeFilter(RollupControlGridPanel panel)
            {
                switch ((MotionType)Combo.TypeConstIndexFromSelectedIndex())
                {
                    // Every branch sets both rows, so the result depends only on the current
                    // selection and not on what was enabled before.
                    case MotionType.Constant:
                        panel.SetControlEnabled("Texture2_Color_Scale_Rgb_Value_Initial", true);
                        panel.SetControlEnabled("Texture2_Color_Scale_Rgb_Value_Curve", false);
                        break;
                    case MotionType.NewtonDynamics:
                        panel.SetControlEnabled("Texture2_Color_Scale_Rgb_Value_Initial", false);
                        panel.SetControlEnabled("Texture2_Color_Scale_Rgb_Value_Curve", false);
                        break;
                    case MotionType.CurveValue:
                        panel.SetControlEnabled("Texture2_Color_Scale_Rgb_Value_Initial", false);
                        panel.SetControlEnabled("Texture2_Color_Scale_Rgb_Value_Curve", true);
                        break;
                    case MotionType.CurveSpeed:
                        panel.SetControlEnabled("Texture2_Color_Scale_Rgb_Value_Initial", false);
                        panel.SetControlEnabled("Texture2_Color_Scale_Rgb_Value_Curve", false);
                        break;
                    default:
                        panel.SetControlEnabled("Texture2_Color_Scale_Rgb_Value_Initial", true);
                        panel.SetControlEnabled("Texture2_Color_Scale_Rgb_Value_Curve", true);
                        break;
                }
                // Invalidate runs once, after both rows are set, so the panel redraws with the new
                // enabled states.
                panel.Invalidate();
            }

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The MotionType is stored before the filter runs, so the panel and the stored
                    // value agree when the repaint happens.
                    SolutionManager.Instance.SetValue(true, "Texture2_Color_Scale_Rgb_MotionType", (MotionType)Combo.TypeConstIndexFromSelectedIndex());

                    Combo.ValueValidate = ValueValidateType.Validate;
                    // Combo.Parent is cast directly to RollupControlGridPanel, so the combo must
                    // sit inside that panel type or the cast throws.
                    type_filter((RollupControlGridPanel)Combo.Parent);
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    // Unlike plain value edits, a motion-type change also flags the timeline and
                    // forces it to rebuild, not just repaint.
                    detail.TimelineView = true;
                    detail.TimelineViewForceRebuild = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// The panel hooks call the filter without the InRefreshInspectorContainer check. Rows
            /// are therefore re-enabled during panel setup and refresh, which the selection handler
            /// skips.
            /// </summary>
            public void OnPanelInitialize(RollupControlGridPanel p)
            {
                type_filter(p);
            }

            /// <summary>
            /// Reapplies the filter on refresh so the enabled rows match the combo after its
            /// selection is reloaded.
            /// </summary>
            public void OnPanelRefresh(RollupControlGridPanel p)
            {
                type_filter(p);
            }
        }

        /// <summary>
        /// Handles the initial RGB color button. Each DecimalColor component is cast to float to
        /// build the ColorRGBA that is stored.
        /// </summary>
        private sealed class RgbInitialColorHandler
        {
            public CustomColorSelectButton Button;

            public void OnColorChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    DecimalColor color = Button.Color;
                    // Every live color change is written with false, with no drag check. The true
                    // write happens only in OnColorCommitted.
                    SolutionManager.Instance.SetValue(false, "Texture2_Color_Scale_Rgb_Value_Initial", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));

                    Button.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Commits a color pick with two writes. There is no equality check, so committing an
            /// unchanged color still writes both.
            /// </summary>
            public void OnColorCommitted(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    DecimalColor begin = Button.PopupBeginColor;
                    DecimalColor color = Button.Color;
                    // The property is reset to PopupBeginColor with false, then set to the current
                    // color with true. For example, starting at (1,0,0,1) and ending at (0,0,1,1)
                    // writes red with false, then blue with true.
                    SolutionManager.Instance.SetValue(false, "Texture2_Color_Scale_Rgb_Value_Initial", new ColorRGBA((float)begin.R, (float)begin.G, (float)begin.B, (float)begin.A));
                    SolutionManager.Instance.SetValue(true, "Texture2_Color_Scale_Rgb_Value_Initial", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));

                    Button.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// Same two-stage color handling as RgbInitialColorHandler, bound to the RGB range key.
        /// </summary>
        private sealed class RgbRangeColorHandler
        {
            public CustomColorSelectButton Button;

            public void OnColorChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    DecimalColor color = Button.Color;
                    // Live changes to the range color are written with false only and are
                    // finalized by OnColorCommitted below.
                    SolutionManager.Instance.SetValue(false, "Texture2_Color_Scale_Rgb_Value_Range", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));

                    Button.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            public void OnColorCommitted(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    DecimalColor begin = Button.PopupBeginColor;
                    DecimalColor color = Button.Color;
                    // The begin color goes in first with false so that the following true write
                    // carries the change from PopupBeginColor to the final color.
                    SolutionManager.Instance.SetValue(false, "Texture2_Color_Scale_Rgb_Value_Range", new ColorRGBA((float)begin.R, (float)begin.G, (float)begin.B, (float)begin.A));
                    SolutionManager.Instance.SetValue(true, "Texture2_Color_Scale_Rgb_Value_Range", new ColorRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A));

                    Button.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }

        /// <summary>
        /// The alpha counterpart of RgbMotionTypeComboHandler. It stores the motion type and
        /// filters the alpha Initial and Curve rows.
        /// </summary>
        private sealed class AlphaMotionTypeComboHandler
        {
            public Fenvarex.Control.ComboBox Combo;
            /// <summary>
            /// Must be assigned before use. Selection, panel initialize and panel refresh all
            /// invoke it directly.
            /// </summary>
            public System.Action<RollupControlGridPanel> type_filter;

            public void ApplyTypeFilter(RollupControlGridPanel panel)
            {
                // Constant enables Initial only, and CurveValue enables Curve only. NewtonDynamics and CurveSpeed
                // disable both, and unlisted values enable both.
                switch ((MotionType)Combo.TypeConstIndexFromSelectedIndex())
                {
                    case MotionType.Constant:
                        panel.SetControlEnabled("Texture2_Color_Scale_Alpha_Value_Initial", true);
                        panel.SetControlEnabled("Texture2_Color_Scale_Alpha_Value_Curve", false);
                        break;
                    case MotionType.NewtonDynamics:
                        panel.SetControlEnabled("Texture2_Color_Scale_Alpha_Value_Initial", false);
                        panel.SetControlEnabled("Texture2_Color_Scale_Alpha_Value_Curve", false);
                        break;
                    case MotionType.CurveValue:
                        panel.SetControlEnabled("Texture2_Color_Scale_Alpha_Value_Initial", false);
                        panel.SetControlEnabled("Texture2_Color_Scale_Alpha_Value_Curve", true);
                        break;
                    case MotionType.CurveSpeed:
                        panel.SetControlEnabled("Texture2_Color_Scale_Alpha_Value_Initial", false);
                        panel.SetControlEnabled("Texture2_Color_Scale_Alpha_Value_Curve", false);
                        break;
                    default:
                        panel.SetControlEnabled("Texture2_Color_Scale_Alpha_Value_Initial", true);
                        panel.SetControlEnabled("Texture2_Color_Scale_Alpha_Value_Curve", true);
                        break;
                }
                // Redraws the panel after both alpha rows have their new enabled state.
                panel.Invalidate();
            }

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Written once with true and before the filter, as in the RGB combo.
                    SolutionManager.Instance.SetValue(true, "Texture2_Color_Scale_Alpha_MotionType", (MotionType)Combo.TypeConstIndexFromSelectedIndex());

                    Combo.ValueValidate = ValueValidateType.Validate;
                    // Requires the combo's parent to be a RollupControlGridPanel. The filter
                    // updates that panel before the scene and timeline repaint.
                    type_filter((RollupControlGridPanel)Combo.Parent);
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    detail.TimelineView = true;
                    // Forces a timeline rebuild, because the motion type of the alpha track
                    // changed.
                    detail.TimelineViewForceRebuild = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            /// <summary>
            /// Applies the filter during panel initialize, bypassing the refresh guard, so the rows
            /// start in a state that fits the stored type.
            /// </summary>
            public void OnPanelInitialize(RollupControlGridPanel p)
            {
                type_filter(p);
            }

            public void OnPanelRefresh(RollupControlGridPanel p)
            {
                type_filter(p);
            }
        }

        /// <summary>
        /// Alpha initial value, stored as float rather than int, with the same drag and commit
        /// sequence as the other number edits.
        /// </summary>
        private sealed class AlphaInitialEditHandler
        {
            public NumberEdit Edit;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The value is cast to float and written. The first argument is false while
                    // InDragging is true and true otherwise.
                    SolutionManager.Instance.SetValue(!Edit.InDragging, "Texture2_Color_Scale_Alpha_Value_Initial", (float)Edit.Value);

                    Edit.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            public void OnMouseUp(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Compared as floats, with no truncation, so a drag from 0.50 to 0.55 counts
                    // as a change and produces the commit pair.
                    if ((float)Edit.DragBeginValue != (float)Edit.Value)
                    {
                        // Restores the drag-start alpha with false, then writes the final alpha
                        // with true.
                        SolutionManager.Instance.SetValue(false, "Texture2_Color_Scale_Alpha_Value_Initial", (float)Edit.DragBeginValue);
                        SolutionManager.Instance.SetValue(true, "Texture2_Color_Scale_Alpha_Value_Initial", (float)Edit.Value);

                        Edit.ValueValidate = ValueValidateType.Validate;
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                }
            }
        }

        /// <summary>
        /// Alpha range value, handled exactly like AlphaInitialEditHandler but under the range key.
        /// </summary>
        private sealed class AlphaRangeEditHandler
        {
            public NumberEdit Edit;

            public void OnValueChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Each drag step goes in with false. A value typed outside a drag is written
                    // with true.
                    SolutionManager.Instance.SetValue(!Edit.InDragging, "Texture2_Color_Scale_Alpha_Value_Range", (float)Edit.Value);

                    Edit.ValueValidate = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            public void OnMouseUp(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // An exact float comparison. Only a drag that returns to the identical start
                    // value skips the commit.
                    if ((float)Edit.DragBeginValue != (float)Edit.Value)
                    {
                        // The start-then-final pair again, so the true write runs from the
                        // drag-start value to the current value.
                        SolutionManager.Instance.SetValue(false, "Texture2_Color_Scale_Alpha_Value_Range", (float)Edit.DragBeginValue);
                        SolutionManager.Instance.SetValue(true, "Texture2_Color_Scale_Alpha_Value_Range", (float)Edit.Value);

                        Edit.ValueValidate = ValueValidateType.Validate;
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                }
            }
        }

        #region   텍스쳐 이동
        // 텍스쳐 이동 정보
        private sealed class TranslateMotionTypeComboHandler
        {
            /// <summary>
            /// Translate motion-type combo. It stores the MotionType and filters eight translate
            /// rows covering value, speed and acceleration.
            /// </summary>
            public Fenvarex.Control.ComboBox Combo;
            /// <summary>
            /// The filter delegate, invoked on selection, initialize and refresh. It must not be
            /// null when any of these fire.
            /// </summary>
            public System.Action<RollupControlGridPanel> type_filter;

            public void ApplyTypeFilter(RollupControlGridPanel panel)
            {
                // Constant enables Initial and Range. NewtonDynamics adds both Speed fields and both
                // Acceleration fields. CurveValue enables Range and Curve. CurveSpeed enables Value
                // Initial and Range plus Speed Range and Speed Curve. Any other value enables
                // everything. Value Range is enabled in every case.
                switch ((MotionType)Combo.TypeConstIndexFromSelectedIndex())
                {
                    // Each case sets all eight rows explicitly, so switching types never leaves a
                    // row enabled from an earlier type.
                    case MotionType.Constant:
                        panel.SetControlEnabled("Texture2_Translate_Value_Initial", true);
                        panel.SetControlEnabled("Texture2_Translate_Value_Range", true);
                        panel.SetControlEnabled("Texture2_Translate_Value_Curve", false);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Initial", false);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Range", false);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Curve", false);
                        panel.SetControlEnabled("Texture2_Translate_Acceleration_Initial", false);
                        panel.SetControlEnabled("Texture2_Translate_Acceleration_Range", false);
                        break;
                    case MotionType.NewtonDynamics:
                        panel.SetControlEnabled("Texture2_Translate_Value_Initial", true);
                        panel.SetControlEnabled("Texture2_Translate_Value_Range", true);
                        panel.SetControlEnabled("Texture2_Translate_Value_Curve", false);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Initial", true);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Range", true);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Curve", false);
                        panel.SetControlEnabled("Texture2_Translate_Acceleration_Initial", true);
                        panel.SetControlEnabled("Texture2_Translate_Acceleration_Range", true);
                        break;
                    case MotionType.CurveValue:
                        panel.SetControlEnabled("Texture2_Translate_Value_Initial", false);
                        panel.SetControlEnabled("Texture2_Translate_Value_Range", true);
                        panel.SetControlEnabled("Texture2_Translate_Value_Curve", true);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Initial", false);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Range", false);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Curve", false);
                        panel.SetControlEnabled("Texture2_Translate_Acceleration_Initial", false);
                        panel.SetControlEnabled("Texture2_Translate_Acceleration_Range", false);
                        break;
                    case MotionType.CurveSpeed:
                        panel.SetControlEnabled("Texture2_Translate_Value_Initial", true);
                        panel.SetControlEnabled("Texture2_Translate_Value_Range", true);
                        panel.SetControlEnabled("Texture2_Translate_Value_Curve", false);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Initial", false);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Range", true);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Curve", true);
                        panel.SetControlEnabled("Texture2_Translate_Acceleration_Initial", false);
                        panel.SetControlEnabled("Texture2_Translate_Acceleration_Range", false);
                        break;
                    default:
                        panel.SetControlEnabled("Texture2_Translate_Value_Initial", true);
                        panel.SetControlEnabled("Texture2_Translate_Value_Range", true);
                        panel.SetControlEnabled("Texture2_Translate_Value_Curve", true);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Initial", true);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Range", true);
                        panel.SetControlEnabled("Texture2_Translate_Speed_Curve", true);
                        panel.SetControlEnabled("Texture2_Translate_Acceleration_Initial", true);
                        panel.SetControlEnabled("Texture2_Translate_Acceleration_Range", true);
                        break;
                }
                // One Invalidate after all eight SetControlEnabled calls redraws the panel once.
                panel.Invalidate();
            }

            public void OnSelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The new MotionType is written with true before the filter reads the
                    // selection and before the repaint.
                    SolutionManager.Instance.SetValue(true, "Texture2_Translate_MotionType", (MotionType)Combo.TypeConstIndexFromSelectedIndex());

                    Combo.ValueValidate = ValueValidateType.Validate;
                    // A direct cast of Combo.Parent. The handler assumes the combo lives in a
                    // RollupControlGridPanel.
                    type_filter((RollupControlGridPanel)Combo.Parent);
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    detail.TimelineView = true;
                    detail.TimelineViewForceRebuild = true;
                    // Scene and timeline are repainted together, with the timeline forced to
                    // rebuild for the new translate motion.
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            public void OnPanelInitialize(RollupControlGridPanel p)
            {
                type_filter(p);
            }

            public void OnPanelRefresh(RollupControlGridPanel p)
            {
                type_filter(p);
            }
        }

        /// <summary>
        /// One VectorEdit with a value-change and a mouse-up handler for each of the X, Y and Z
        /// axes. Each handler writes the whole Vector3 together with a mask naming its axis.
        /// </summary>
        private sealed class TranslateInitialVectorHandler
        {
            /// <summary>
            /// Supplies ValueX/Y/Z, the per-axis DragBeginValue and the per-axis ValueValidate
            /// states used below.
            /// </summary>
            public VectorEdit Edit;

            public void OnValueXChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The three bools after the vector mark which component this write is for,
                    // here X only. The current Y and Z are still passed in the vector.
                    SolutionManager.Instance.SetValue(!Edit.InDragging, "Texture2_Translate_Value_Initial", new Vector3((float)Edit.ValueX, (float)Edit.ValueY, (float)Edit.ValueZ), true, false, false);

                    // Only the X validation state is updated. Y and Z keep their own states.
                    Edit.ValueValidateX = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            public void OnMouseUpX(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The drag-start and current X are compared as floats. Movement on the other
                    // axes does not affect this check.
                    if ((float)Edit.DragBeginValueX != (float)Edit.ValueX)
                    {
                        // The rollback vector takes DragBeginValueX together with the current Y
                        // and Z. For example, dragging X of (1,2,3) to 4 writes (1,2,3) with
                        // false, then (4,2,3) with true.
                        SolutionManager.Instance.SetValue(false, "Texture2_Translate_Value_Initial", new Vector3((float)Edit.DragBeginValueX, (float)Edit.ValueY, (float)Edit.ValueZ), true, false, false);
                        SolutionManager.Instance.SetValue(true, "Texture2_Translate_Value_Initial", new Vector3((float)Edit.ValueX, (float)Edit.ValueY, (float)Edit.ValueZ), true, false, false);

                        Edit.ValueValidateX = ValueValidateType.Validate;
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                }
            }

            public void OnValueYChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The Y edit uses the mask false, true, false. The first argument follows
                    // !Edit.InDragging as on X.
                    SolutionManager.Instance.SetValue(!Edit.InDragging, "Texture2_Translate_Value_Initial", new Vector3((float)Edit.ValueX, (float)Edit.ValueY, (float)Edit.ValueZ), false, true, false);

                    Edit.ValueValidateY = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            public void OnMouseUpY(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    if ((float)Edit.DragBeginValueY != (float)Edit.ValueY)
                    {
                        // Rebuilds the start vector from DragBeginValueY and the current X and Z
                        // before the true write of the current vector.
                        SolutionManager.Instance.SetValue(false, "Texture2_Translate_Value_Initial", new Vector3((float)Edit.ValueX, (float)Edit.DragBeginValueY, (float)Edit.ValueZ), false, true, false);
                        SolutionManager.Instance.SetValue(true, "Texture2_Translate_Value_Initial", new Vector3((float)Edit.ValueX, (float)Edit.ValueY, (float)Edit.ValueZ), false, true, false);

                        Edit.ValueValidateY = ValueValidateType.Validate;
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                }
            }

            public void OnValueZChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // The Z write carries the mask false, false, true and the full current vector.
                    SolutionManager.Instance.SetValue(!Edit.InDragging, "Texture2_Translate_Value_Initial", new Vector3((float)Edit.ValueX, (float)Edit.ValueY, (float)Edit.ValueZ), false, false, true);

                    Edit.ValueValidateZ = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }

            public void OnMouseUpZ(object sender, MouseEventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    if ((float)Edit.DragBeginValueZ != (float)Edit.ValueZ)
                    {
                        // The Z rollback uses DragBeginValueZ, then commits the current vector
                        // with true.
                        SolutionManager.Instance.SetValue(false, "Texture2_Translate_Value_Initial", new Vector3((float)Edit.ValueX, (float)Edit.ValueY, (float)Edit.DragBeginValueZ), false, false, true);
                        SolutionManager.Instance.SetValue(true, "Texture2_Translate_Value_Initial", new Vector3((float)Edit.ValueX, (float)Edit.ValueY, (float)Edit.ValueZ), false, false, true);

                        Edit.ValueValidateZ = ValueValidateType.Validate;
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                }
            }
        }

        private sealed partial class Texture2TranslateValueRangeHandler
        {
            /// <summary>
            /// The VectorEdit bound to the translate value range. OnValueXChanged reads its X, Y
            /// and Z values and sets its X validation state.
            /// </summary>
            public VectorEdit c;

            public void OnValueXChanged(object sender, System.EventArgs e)
            {
                if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                {
                    // Writes the whole range vector with the X-only mask. The first argument is
                    // tied to !c.InDragging, like the other drag-capable edits.
                    SolutionManager.Instance.SetValue(!c.InDragging, "Texture2_Translate_Value_Range", new Vector3((float)c.ValueX, (float)c.ValueY, (float)c.ValueZ), true, false, false);

                    // Marks only the X component validated, then requests a scene-only repaint.
                    c.ValueValidateX = ValueValidateType.Validate;
                    RepaintDetail detail = new RepaintDetail();
                    detail.SceneView = true;
                    ApplicationManager.Instance.Repaint(detail);
                }
            }
        }
        #endregion
    }
}
