/*
 * Builds two rollup sections of the IDE node inspector for a texture effect: a colour-scale block
 * with colour and alpha rows, and a translation block with value, speed and acceleration vector
 * rows. Each builder reads current values from SolutionManager.Instance by string key, creates the
 * edit controls, places them in grid rows and wires handlers that write edits back under the same
 * key and ask ApplicationManager.Instance to repaint. Each builder has a mode combo that drives a
 * local filter, which enables or disables other controls by key; the filter runs once at build
 * time and again on first panel load, on event filter change and on mode change. Every handler
 * first returns when the inspector container is being refreshed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Fenvarex.BM.Enums;
using Fenvarex.Control;
using Fenvarex.Math;
using Fenvarex.Param;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// IDEノードインスペクタビルダー.
    /// </summary>
    public partial class IdeNodeInspectorBuilder
    {
        #region OnBuildTextureEffect

        #region OnBuildColorScaleEffect
        /// <summary>
        /// Appends the colour-scale and alpha sections to the given panel and returns that same
        /// panel. The incoming rowitem is overwritten by the first header row, and type_filter is
        /// not called here; the alpha section builds its own filter from its mode combo. Every
        /// control starts from a value read through GetValue(false, key) while the method runs.
        /// </summary>
        static internal RollupControlGridPanel OnBuildColorScaleEffect(RollupControlGridPanel panel, RollupControlGridPanel.RowItem rowitem, Action<RollupControlGridPanel> type_filter)
        {
            #region カラースケール
            // Collapsible header for the colour rows; its collapse state uses the key
            // Texture1_Color_Scale_Rollup, which the alpha header below also uses.
            rowitem = panel.AddRow().AddSplit(2)
                .DefineLabel("カラースケール")
                .EnableCollapse(0, "Texture1_Color_Scale_Rollup");
            #region 初期値
            // The label goes at rowitem.SplitCount + 0 and the colour button one split later, at
            // rowitem.SplitCount + 1.
            RollupControlGridPanel.RowItem rowitem1 = panel.AddRow().AddSplit(2, 3)
                .DefineLabel("初期値", rowitem.SplitCount + 0);
            // ColorRGBA components are multiplied by 255 when passed to DecimalColor, whose
            // constructor takes alpha first; a stored component of 0.5 becomes 127.5 in the
            // button.
            ColorRGBA color_initial = SolutionManager.Instance.GetValue(false, "Texture1_Color_Scale_Rgb_Value_Initial").CastTo<ColorRGBA>();
            // PopupLocation is computed once, from the cursor position at build time: 126 / 2 and
            // 240 / 2 are integer divisions giving 63 and 120, so a cursor at (500, 400) puts the
            // popup at (437, 280). PopupBeginColor is built from only the alpha of the value read
            // with GetValue(true, key). Tab indices in the 1000 range order the two colour
            // buttons.
            CustomColorSelectButton select_color_initial = new CustomColorSelectButton
            {
                Color = new DecimalColor(color_initial.A * 255, color_initial.R * 255, color_initial.G * 255, color_initial.B * 255),
                PopupBeginColor = new DecimalColor(SolutionManager.Instance.GetValue(true, "Texture1_Color_Scale_Rgb_Value_Initial").CastTo<ColorRGBA>().A * 255),
                PopupShowAlphaUi = true,
                PopupLocation = new Point(Cursor.Position.X - 126 / 2, Cursor.Position.Y - 240 / 2),
                TabIndex = 1000 + 1,
                TabStop = true,
            };
            // Binds the button to Texture1_Color_Scale_Rgb_Value_Initial with validation mode
            // DragBegin; the factory lambda returns the instance created above, so the handlers
            // attached below act on the control the row shows.
            rowitem1.DefineCustomColorSelectEdit(rowitem.SplitCount + 1, 1,
                true, true, 1, ValueValidateType.DragBegin, "Texture1_Color_Scale_Rgb_Value_Initial", () => select_color_initial);
            // The colour buttons register with false as the second argument, while the alpha and
            // translation controls further down pass no second argument.
            rowitem1.RegisterControlGroupContent(select_color_initial as System.Windows.Forms.Control, false);
            // On each colour change, writes the popup's starting colour with false and the current
            // colour with true under the same key, then repaints the scene view.
            select_color_initial.ColorChanged += new EventHandler((sender, e)=>{
                // Changes raised while ApplicationManager is refreshing the inspector container
                // are ignored, so values loaded into the button during a refresh are not written
                // back to the solution.
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // Components of the colour the popup began with, each cast to float.
                float a = (float)(select_color_initial.PopupBeginColor.A);
                float r = (float)(select_color_initial.PopupBeginColor.R);
                float g = (float)(select_color_initial.PopupBeginColor.G);
                float b = (float)(select_color_initial.PopupBeginColor.B);
                // Components of the colour the button shows now.
                float a2 = (float)(select_color_initial.Color.A);
                float r2 = (float)(select_color_initial.Color.R);
                float g2 = (float)(select_color_initial.Color.G);
                float b2 = (float)(select_color_initial.Color.B);
                // ColorRGBA takes red, green, blue, alpha in that order, so the locals are
                // reordered from the alpha-first DecimalColor layout. The false write carries the
                // starting colour, and the true write of the current colour comes second.
                SolutionManager.Instance.SetValue(false, "Texture1_Color_Scale_Rgb_Value_Initial", new ColorRGBA(r, g, b, a));
                SolutionManager.Instance.SetValue(true, "Texture1_Color_Scale_Rgb_Value_Initial", new ColorRGBA(r2, g2, b2, a2));
                // After a write through this handler, the button's validation is switched from the
                // DragBegin mode it was defined with to Never.
                select_color_initial.ValueValidate = ValueValidateType.Never;

                // Only the scene view is marked for repaint; colour edits do not request a
                // timeline repaint.
                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            #endregion
            #region 値幅
            // Row for the colour range, laid out like the initial-colour row with the label in the
            // first split and the button one split later.
            RollupControlGridPanel.RowItem rowitem2 = panel.AddRow().AddSplit(2,3)
                .DefineLabel("値幅", rowitem.SplitCount + 0);
            // Read with GetValue(false, key) and scaled by 255 like the initial colour; unlike
            // that button, this one is given no PopupBeginColor here.
            ColorRGBA color_refference = SolutionManager.Instance.GetValue(false, "Texture1_Color_Scale_Rgb_Value_Range").CastTo<ColorRGBA>();
            // Popup placement uses the same build-time cursor offset of 63 by 120 pixels; tab
            // index 1002 follows the initial-colour button.
            CustomColorSelectButton select_color_refference = new CustomColorSelectButton
            {
                Color = new DecimalColor(color_refference.A * 255, color_refference.R * 255, color_refference.G * 255, color_refference.B * 255),
                PopupShowAlphaUi = true,
                PopupLocation = new Point(Cursor.Position.X - 126 / 2, Cursor.Position.Y - 240 / 2),
                TabIndex = 1000 + 2,
                TabStop = true,
            };
            // Bound to Texture1_Color_Scale_Rgb_Value_Range in the same split position and
            // validation mode as the initial colour.
            rowitem2.DefineCustomColorSelectEdit(rowitem.SplitCount + 1, 1,
                true, true, 1, ValueValidateType.DragBegin, "Texture1_Color_Scale_Rgb_Value_Range", () => select_color_refference);
            rowitem2.RegisterControlGroupContent(select_color_refference as System.Windows.Forms.Control, false);
            // While the colour changes, only the current colour is written, with false; the paired
            // write with true happens when the popup closes.
            select_color_refference.ColorChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // Current colour components, cast to float and later passed in red, green, blue,
                // alpha order to ColorRGBA.
                float a = (float)(select_color_refference.Color.A);
                float r = (float)(select_color_refference.Color.R);
                float g = (float)(select_color_refference.Color.G);
                float b = (float)(select_color_refference.Color.B);
                SolutionManager.Instance.SetValue(false, "Texture1_Color_Scale_Rgb_Value_Range", new ColorRGBA(r, g, b, a));
                select_color_refference.ValueValidate = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // When the popup closes, writes the colour the popup began with under false and then
            // the final colour under true, so a range edit ends with the same write pair that the
            // initial-colour button makes on every change.
            select_color_refference.PopupEnd += new EventHandler<PopupEndEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // Starting colour of the popup, used for the false write.
                float a = (float)(select_color_refference.PopupBeginColor.A);
                float r = (float)(select_color_refference.PopupBeginColor.R);
                float g = (float)(select_color_refference.PopupBeginColor.G);
                float b = (float)(select_color_refference.PopupBeginColor.B);
                float a2 = (float)(select_color_refference.Color.A);
                float r2 = (float)(select_color_refference.Color.R);
                float g2 = (float)(select_color_refference.Color.G);
                float b2 = (float)(select_color_refference.Color.B);
                // Example: if the popup opened on a range of (10, 20, 30, 255) in R, G, B, A order
                // and closed on (40, 20, 30, 255), the first call stores the former with false and
                // the second stores the latter with true.
                SolutionManager.Instance.SetValue(false, "Texture1_Color_Scale_Rgb_Value_Range", new ColorRGBA(r, g, b, a));
                SolutionManager.Instance.SetValue(true, "Texture1_Color_Scale_Rgb_Value_Range", new ColorRGBA(r2, g2, b2, a2));
                select_color_refference.ValueValidate = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            #endregion
            #endregion
            #region アルファ
            // Alpha section header; it shares the collapse key Texture1_Color_Scale_Rollup with
            // the colour header and replaces rowitem, so the alpha rows below take their split
            // offsets from this header.
            rowitem = panel.AddRow().AddSplit(2)
                .DefineLabel("アルファ")
                .EnableCollapse(0, "Texture1_Color_Scale_Rollup");
            #region 変化モード
            // Mode row; the label and the combo are both given index rowitem.SplitCount, while the
            // value edits below sit at rowitem.SplitCount + 1.
            rowitem1 = panel.AddRow().AddSplit(2, 3)
                .DefineLabel("変化モード", rowitem.SplitCount + 0);
            // The combo maps between list position and mode through the two delegates set here;
            // tab indices in the 2000 range order the alpha controls.
            Fenvarex.Control.ComboBox motiontype = new Fenvarex.Control.ComboBox
            {
                TypeConstIndexFromSelectedIndex = ()=>{
                    // Reads the stored alpha mode from the solution, not the combo's own
                    // selection, and returns its distance from MotionType.k_none as an int; the
                    // filter switch and the write on selection change both go through this
                    // delegate.
                    return (int)((SolutionManager.Instance.GetValue(false, "Texture1_Color_Scale_Alpha_MotionType").CastTo<MotionType>() - MotionType.k_none));
                },
                CreateMenus = (int index)=>{
                    // セレクトメニューを作る
                    string[] temp = new string[] {
                        MotionTypeName.Taxt(MotionType.k_fixed)
                        , MotionTypeName.Taxt(MotionType.k_random_uniform)
                        , MotionTypeName.Taxt(MotionType.k_random_reciprocal_exp)
                        , MotionTypeName.Taxt(MotionType.k_dynamic)
                        , MotionTypeName.Taxt(MotionType.k_histgram)
                    };
                    // Five entries in fixed order, from fixed through histgram; the index argument
                    // is not used, so the list is the same on every call.
                    return temp;
                },
                TabIndex = 2000 + 1,
                TabStop = true,
            };
            // Defined with ValueValidateType.None and a null key, so the row does not bind the
            // combo to a solution value; the selection handler below writes the mode itself.
            rowitem1.DefineComboBox(rowitem.SplitCount, 1, true, true, 0, ValueValidateType.None, null, () => motiontype);
            rowitem1.RegisterControlGroupContent(motiontype as System.Windows.Forms.Control);
            //選択肢の生成と、値の場合の制限は、変化モードで合わせる
            Action<RollupControlGridPanel> type_filter2 = (RollupControlGridPanel panel2)=>
            {
                // Compares the delegate's offset from k_none with each MotionType constant cast to
                // int.
                switch (motiontype.TypeConstIndexFromSelectedIndex())
                {
                    // Fixed: the alpha initial value is editable and the curve control is
                    // disabled.
                    case (int)MotionType.k_fixed:
                        {
                            panel2.SetControlEnabled("Texture1_Color_Scale_Alpha_Value_Initial", true);
                            panel2.SetControlEnabled("Texture1_Color_Scale_Alpha_Value_Curve", false);
                            break;
                        }
                    // Uniform random: both the initial value and the curve are disabled. The alpha
                    // range edit is not among the keys this filter toggles, so it keeps its state
                    // in every mode.
                    case (int)MotionType.k_random_uniform:
                        {
                            panel2.SetControlEnabled("Texture1_Color_Scale_Alpha_Value_Initial", false);
                            panel2.SetControlEnabled("Texture1_Color_Scale_Alpha_Value_Curve", false);
                            break;
                        }
                    // Reciprocal exponential: the curve is enabled and the initial value disabled,
                    // the reverse of the fixed case.
                    case (int)MotionType.k_random_reciprocal_exp:
                        {
                            panel2.SetControlEnabled("Texture1_Color_Scale_Alpha_Value_Initial", false);
                            panel2.SetControlEnabled("Texture1_Color_Scale_Alpha_Value_Curve", true);
                            break;
                        }
                    // Dynamic: both controls are disabled, the same outcome as uniform random.
                    case (int)MotionType.k_dynamic:
                        {
                            panel2.SetControlEnabled("Texture1_Color_Scale_Alpha_Value_Initial", false);
                            panel2.SetControlEnabled("Texture1_Color_Scale_Alpha_Value_Curve", false);
                            break;
                        }
                    // Histgram and any value not matched above enable both controls.
                    default:
                        {
                            panel2.SetControlEnabled("Texture1_Color_Scale_Alpha_Value_Initial", true);
                            panel2.SetControlEnabled("Texture1_Color_Scale_Alpha_Value_Curve", true);
                            break;
                        }
                }
                // Invalidate so the changed enabled states are drawn.
                panel2.Invalidate();
            };
            // On a new selection, stores the mode with true, refilters the panel that now hosts
            // the combo and repaints the scene and timeline.
            motiontype.SelectedIndexChanged += new EventHandler((sender, e)=>{
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // The value written is the delegate's offset cast back to MotionType.
                SolutionManager.Instance.SetValue(true, "Texture1_Color_Scale_Alpha_MotionType", (MotionType)(motiontype.TypeConstIndexFromSelectedIndex()));
                motiontype.ValueValidate = ValueValidateType.Never;

                // Uses the combo's parent cast to the panel type rather than the captured panel,
                // so the filter acts on whichever panel holds the combo when the event fires.
                type_filter2(motiontype.Parent as RollupControlGridPanel);

                // Mode changes also mark the timeline view for repaint and force it to rebuild,
                // while value edits repaint only the scene view.
                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                detail.TimelineView = true;
                detail.TimelineViewForceRebuild = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Applies the filter once now so enabled states match the stored mode from the start;
            // the two subscriptions below repeat it on first panel load and on event filter
            // change.
            type_filter2(panel);
            panel.FirstPanelLoaded += (_panel) => { type_filter2(_panel); };
            panel.EventFilterChanged += (_panel) => { type_filter2(_panel); };
            #endregion
            #region 初期値
            // Alpha initial value row; the edit goes in the split after the label.
            rowitem1 = panel.AddRow().AddSplit(2, 3)
                .DefineLabel("初期値", rowitem.SplitCount + 0);
            // Starting value, also used as the first DragBeginValue so a drag that does not move
            // compares equal at drag end.
            float number_initial = SolutionManager.Instance.GetValue(false, "Texture1_Color_Scale_Alpha_Value_Initial").CastTo<float>();
            // Steps by 0.1 as a 32-bit float; tab index 2002 follows the mode combo.
            NumberEdit numberedit_initial = new NumberEdit
            {
                Increment = 0.1, Value = number_initial, DataType = DataForamtType.F32, DragBeginValue = number_initial,
                TabIndex = 2000 + 2,
                TabStop = true,
            };
            // Bound to Texture1_Color_Scale_Alpha_Value_Initial with DragBegin validation; this is
            // one of the keys the alpha mode filter enables or disables.
            rowitem1.DefineNumberEdit(rowitem.SplitCount + 1, 1, true, true, 0, ValueValidateType.DragBegin, "Texture1_Color_Scale_Alpha_Value_Initial", () => numberedit_initial);
            rowitem1.RegisterControlGroupContent(numberedit_initial as System.Windows.Forms.Control);
            // Writes on every value change; the first argument is the negation of InDragging, so
            // intermediate drag steps are written with false and a change outside a drag with
            // true.
            numberedit_initial.ValueChanged += new EventHandler((sender, e)=>{
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!numberedit_initial.InDragging, "Texture1_Color_Scale_Alpha_Value_Initial", (float)(numberedit_initial.Value));
                numberedit_initial.ValueValidate = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // At the end of a drag, writes the drag's starting value with false and then the final
            // value with true.
            numberedit_initial.DragEnd += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Both values are compared as float; when the drag ended where it began, for
                // example 0.5 to 0.5, nothing is written, validation is left unchanged and no
                // repaint is requested.
                if ((float)numberedit_initial.DragBeginValue == (float)numberedit_initial.Value)
                    return;

                // Example: a drag from 0.5 to 0.8 writes 0.5 with false here and 0.8 with true
                // next, after the ValueChanged handler has already written each step in between
                // with false.
                SolutionManager.Instance.SetValue(false, "Texture1_Color_Scale_Alpha_Value_Initial", (float)(numberedit_initial.DragBeginValue));
                SolutionManager.Instance.SetValue(true, "Texture1_Color_Scale_Alpha_Value_Initial", (float)(numberedit_initial.Value));
                numberedit_initial.ValueValidate = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            #endregion
            #region 値幅
            // Alpha range row, built the same way as the initial row with the key
            // Texture1_Color_Scale_Alpha_Value_Range and tab index 2003.
            rowitem1 = panel.AddRow().AddSplit(2, 3)
                .DefineLabel("値幅", rowitem.SplitCount + 0);
            // Read once at build time; the same number seeds both Value and DragBeginValue.
            float number_range = SolutionManager.Instance.GetValue(false, "Texture1_Color_Scale_Alpha_Value_Range").CastTo<float>();
            NumberEdit numberedit_range = new NumberEdit
            {
                Increment = 0.1, Value = number_range, DataType = DataForamtType.F32, DragBeginValue = number_range,
                TabIndex = 2000 + 3,
                TabStop = true,
            };
            // The range key is not among the keys the alpha mode filter toggles, so the selected
            // mode does not change this edit's enabled state.
            rowitem1.DefineNumberEdit(rowitem.SplitCount + 1, 1, true, true, 0, ValueValidateType.DragBegin, "Texture1_Color_Scale_Alpha_Value_Range", () => numberedit_range);
            rowitem1.RegisterControlGroupContent(numberedit_range as System.Windows.Forms.Control);
            // Same write rule as the initial value: false while dragging, true otherwise, followed
            // by a scene repaint.
            numberedit_range.ValueChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!numberedit_range.InDragging, "Texture1_Color_Scale_Alpha_Value_Range", (float)(numberedit_range.Value));
                numberedit_range.ValueValidate = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Drag end pairs the begin and final values under the range key.
            numberedit_range.DragEnd += new EventHandler<MouseEventArgs>((sender, e) =>
            {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // A drag that ends on its starting value returns before any write.
                if ((float)numberedit_range.DragBeginValue == (float)numberedit_range.Value)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Color_Scale_Alpha_Value_Range", (float)(numberedit_range.DragBeginValue));
                SolutionManager.Instance.SetValue(true, "Texture1_Color_Scale_Alpha_Value_Range", (float)(numberedit_range.Value));
                numberedit_range.ValueValidate = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            #endregion
            #endregion

            // Returns the panel passed in, now holding both the colour and alpha sections.
            return panel;
        }
        #endregion

        #region OnBuildOffsetEffect
        /// <summary>
        /// Appends the translation section: a mode combo and three groups of vector edits for
        /// value, speed and acceleration, each group split into an initial-value edit and a range
        /// edit. Each of the six vector edits gets one change handler and one drag-end handler per
        /// axis, following the write rules of the alpha number edits. As in the colour-scale
        /// builder, the incoming rowitem is overwritten and type_filter is not called.
        /// </summary>
        static internal RollupControlGridPanel OnBuildOffsetEffect(RollupControlGridPanel panel, RollupControlGridPanel.RowItem rowitem, Action<RollupControlGridPanel> type_filter)
        {
            #region 移動速度・加速度
            // Collapsible header keyed by Texture1_Translate_Rollup; its split count sets the
            // positions used by every row below.
            rowitem = panel.AddRow().AddSplit(2)
                .DefineLabel("移動速度・加速度")
                .EnableCollapse(0, "Texture1_Translate_Rollup");
            #region 変化モード
            // Mode row for the translation; the label and the combo share index
            // rowitem.SplitCount.
            RollupControlGridPanel.RowItem rowitem1 = panel.AddRow().AddSplit(2, 3)
                .DefineLabel("変化モード", rowitem.SplitCount + 0);
            // Same combo construction as the alpha mode, reading Texture1_Translate_MotionType,
            // with tab index 3001 opening the 3000 range of this section.
            Fenvarex.Control.ComboBox motiontype = new Fenvarex.Control.ComboBox
            {
                TypeConstIndexFromSelectedIndex = () => {
                    // Offset of the stored translation mode from k_none, computed as in the alpha
                    // combo.
                    return (int)((SolutionManager.Instance.GetValue(false, "Texture1_Translate_MotionType").CastTo<MotionType>() - MotionType.k_none));
                },
                CreateMenus = (int index) => {
                    // セレクトメニューを作る
                    string[] temp = new string[] {
                        MotionTypeName.Taxt(MotionType.k_fixed)
                        , MotionTypeName.Taxt(MotionType.k_random_uniform)
                        , MotionTypeName.Taxt(MotionType.k_random_reciprocal_exp)
                        , MotionTypeName.Taxt(MotionType.k_dynamic)
                        , MotionTypeName.Taxt(MotionType.k_histgram)
                    };
                    // Same five-entry list, in the same order, as the alpha mode combo.
                    return temp;
                },
                TabIndex = 3000 + 1,
                TabStop = true,
            };
            // Defined without a key; the mode is written by the selection handler below.
            rowitem1.DefineComboBox(rowitem.SplitCount, 1, true, true, 0, ValueValidateType.None, null, () => motiontype);
            rowitem1.RegisterControlGroupContent(motiontype as System.Windows.Forms.Control);
            //選択肢の生成と、値の場合の制限は、変化モードで合わせる
            Action<RollupControlGridPanel> type_filter2 = (RollupControlGridPanel panel2) =>
            {
                // Chooses which of eight translation keys are editable; no acceleration curve key
                // is among them.
                switch (motiontype.TypeConstIndexFromSelectedIndex())
                {
                    // Fixed: only the value's initial and range edits stay enabled; the value
                    // curve and all speed and acceleration controls are disabled.
                    case (int)MotionType.k_fixed:
                        {
                            panel2.SetControlEnabled("Texture1_Translate_Value_Initial", true);
                            panel2.SetControlEnabled("Texture1_Translate_Value_Range", true);
                            panel2.SetControlEnabled("Texture1_Translate_Value_Curve", false);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Initial", false);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Range", false);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Curve", false);
                            panel2.SetControlEnabled("Texture1_Translate_Acceleration_Initial", false);
                            panel2.SetControlEnabled("Texture1_Translate_Acceleration_Range", false);
                            break;
                        }
                    // Uniform random: every initial and range edit for value, speed and
                    // acceleration is enabled, while the value and speed curves are disabled.
                    case (int)MotionType.k_random_uniform:
                        {
                            panel2.SetControlEnabled("Texture1_Translate_Value_Initial", true);
                            panel2.SetControlEnabled("Texture1_Translate_Value_Range", true);
                            panel2.SetControlEnabled("Texture1_Translate_Value_Curve", false);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Initial", true);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Range", true);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Curve", false);
                            panel2.SetControlEnabled("Texture1_Translate_Acceleration_Initial", true);
                            panel2.SetControlEnabled("Texture1_Translate_Acceleration_Range", true);
                            break;
                        }
                    // Reciprocal exponential: only the value range and value curve stay enabled;
                    // the value initial and every speed and acceleration control are disabled.
                    case (int)MotionType.k_random_reciprocal_exp:
                        {
                            panel2.SetControlEnabled("Texture1_Translate_Value_Initial", false);
                            panel2.SetControlEnabled("Texture1_Translate_Value_Range", true);
                            panel2.SetControlEnabled("Texture1_Translate_Value_Curve", true);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Initial", false);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Range", false);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Curve", false);
                            panel2.SetControlEnabled("Texture1_Translate_Acceleration_Initial", false);
                            panel2.SetControlEnabled("Texture1_Translate_Acceleration_Range", false);
                            break;
                        }
                    // Dynamic: the value's initial and range plus the speed range and speed curve
                    // are enabled; the speed initial and both acceleration edits are disabled.
                    case (int)MotionType.k_dynamic:
                        {
                            panel2.SetControlEnabled("Texture1_Translate_Value_Initial", true);
                            panel2.SetControlEnabled("Texture1_Translate_Value_Range", true);
                            panel2.SetControlEnabled("Texture1_Translate_Value_Curve", false);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Initial", false);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Range", true);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Curve", true);
                            panel2.SetControlEnabled("Texture1_Translate_Acceleration_Initial", false);
                            panel2.SetControlEnabled("Texture1_Translate_Acceleration_Range", false);
                            break;
                        }
                    // Histgram and any unmatched value enable all eight controls.
                    default:
                        {
                            panel2.SetControlEnabled("Texture1_Translate_Value_Initial", true);
                            panel2.SetControlEnabled("Texture1_Translate_Value_Range", true);
                            panel2.SetControlEnabled("Texture1_Translate_Value_Curve", true);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Initial", true);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Range", true);
                            panel2.SetControlEnabled("Texture1_Translate_Speed_Curve", true);
                            panel2.SetControlEnabled("Texture1_Translate_Acceleration_Initial", true);
                            panel2.SetControlEnabled("Texture1_Translate_Acceleration_Range", true);
                            break;
                        }
                }
                // Redraws the panel with the new enabled states.
                panel2.Invalidate();
            };
            // Selecting a mode stores it, refilters the hosting panel and forces a timeline
            // rebuild along with the scene repaint.
            motiontype.SelectedIndexChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // Stored with true under Texture1_Translate_MotionType.
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_MotionType", (MotionType)(motiontype.TypeConstIndexFromSelectedIndex()));
                motiontype.ValueValidate = ValueValidateType.Never;

                // Refilters the combo's current parent panel.
                type_filter2(motiontype.Parent as RollupControlGridPanel);

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                detail.TimelineView = true;
                detail.TimelineViewForceRebuild = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Initial filter pass at build time, repeated on first panel load and on event filter
            // change by the next two subscriptions.
            type_filter2(panel);
            panel.FirstPanelLoaded += (_panel) => { type_filter2(_panel); };
            panel.EventFilterChanged += (_panel) => { type_filter2(_panel); };
            #endregion
            #region 値
            // Label-only row for the value group; rowitem1 is then replaced by the row that holds
            // the initial and range edits.
            rowitem1 = panel.AddRow().AddSplit(2, 3)
                .DefineLabel("値", rowitem.SplitCount + 0);
            // Three splits, with the labels 初期値 and 値幅 at offsets 0 and 1 from the header's split
            // count.
            rowitem1 = panel.AddRow().AddSplit(2, 3, 3)
                .DefineLabel("初期値", rowitem.SplitCount + 0)
                .DefineLabel("値幅", rowitem.SplitCount + 1);
            // Both vectors for the value group are read before either edit is created.
            Vector3 value_initial = SolutionManager.Instance.GetValue(false, "Texture1_Translate_Value_Initial").CastTo<Vector3>();
            Vector3 value_range = SolutionManager.Instance.GetValue(false, "Texture1_Translate_Value_Range").CastTo<Vector3>();
            // Each axis is seeded into both its value and its drag-begin value, so an axis left
            // unmoved by a drag compares equal at drag end; tab index 3002.
            VectorEdit vectoredit_value = new VectorEdit
            {
                Increments = 0.1, ValueX = value_initial.X, ValueY = value_initial.Y, ValueZ = value_initial.Z, DataType = DataForamtType.F32, DragBeginValueX = value_initial.X, DragBeginValueY = value_initial.Y, DragBeginValueZ = value_initial.Z,
                TabIndex = 3000 + 2,
                TabStop = true,
            };
            // Initial edit at index rowitem.SplitCount, bound to Texture1_Translate_Value_Initial;
            // it passes 2 and 0 where the range edit below passes 1 and 1.
            rowitem1.DefineVectorEdit(rowitem.SplitCount, 2, true, true, 0, ValueValidateType.DragBegin, "Texture1_Translate_Value_Initial", () => vectoredit_value);
            rowitem1.RegisterControlGroupContent(vectoredit_value as System.Windows.Forms.Control);
            // X change: writes the whole vector with the trailing flags true, false, false,
            // marking X as the changed axis; the Y and Z handlers set the flag in their own
            // position.
            vectoredit_value.ValueXChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                // The first argument follows the number-edit rule: false while the edit reports a
                // drag in progress, true otherwise.
                SolutionManager.Instance.SetValue(!vectoredit_value.InDragging, "Texture1_Translate_Value_Initial", new Vector3((float)vectoredit_value.ValueX, (float)vectoredit_value.ValueY, (float)vectoredit_value.ValueZ), true, false, false);
                vectoredit_value.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // X drag end: the false write takes only X from its drag-begin value, while Y and Z
            // keep their current values.
            vectoredit_value.DragEndX += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                // Only the X axis is compared, so an X drag that ended where it started writes
                // nothing.
                if ((float)vectoredit_value.DragBeginValueX == (float)vectoredit_value.ValueX)
                    return;

                // Example: begin (1, 2, 3) with X dragged to 1.5: the first call writes (1, 2, 3)
                // with false and the second (1.5, 2, 3) with true, both flagged for X.
                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Initial", new Vector3((float)vectoredit_value.DragBeginValueX, (float)vectoredit_value.ValueY, (float)vectoredit_value.ValueZ), true, false, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Initial", new Vector3((float)vectoredit_value.ValueX, (float)vectoredit_value.ValueY, (float)vectoredit_value.ValueZ), true, false, false);
                vectoredit_value.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Y change: same write as X with the flags false, true, false and Y's own validation
            // field reset.
            vectoredit_value.ValueYChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_value.InDragging, "Texture1_Translate_Value_Initial", new Vector3((float)vectoredit_value.ValueX, (float)vectoredit_value.ValueY, (float)vectoredit_value.ValueZ), false, true, false);
                vectoredit_value.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Y drag end compares and reverts only Y.
            vectoredit_value.DragEndY += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_value.DragBeginValueY == (float)vectoredit_value.ValueY)
                    return;

                // Example: Y dragged from 2 to 4 with X at 1 and Z at 3 writes (1, 2, 3) with
                // false, then (1, 4, 3) with true.
                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Initial", new Vector3((float)vectoredit_value.ValueX, (float)vectoredit_value.DragBeginValueY, (float)vectoredit_value.ValueZ), false, true, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Initial", new Vector3((float)vectoredit_value.ValueX, (float)vectoredit_value.ValueY, (float)vectoredit_value.ValueZ), false, true, false);
                vectoredit_value.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Z change: flags false, false, true.
            vectoredit_value.ValueZChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_value.InDragging, "Texture1_Translate_Value_Initial", new Vector3((float)vectoredit_value.ValueX, (float)vectoredit_value.ValueY, (float)vectoredit_value.ValueZ), false, false, true);
                vectoredit_value.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Z drag end: only Z is taken from DragBeginValueZ in the false write.
            vectoredit_value.DragEndZ += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_value.DragBeginValueZ == (float)vectoredit_value.ValueZ)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Initial", new Vector3((float)vectoredit_value.ValueX, (float)vectoredit_value.ValueY, (float)vectoredit_value.DragBeginValueZ), false, false, true);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Initial", new Vector3((float)vectoredit_value.ValueX, (float)vectoredit_value.ValueY, (float)vectoredit_value.ValueZ), false, false, true);
                vectoredit_value.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Range edit for the value group, seeded from value_range and placed in the same row
            // as the initial edit; tab index 3003.
            VectorEdit vectoredit_value_range = new VectorEdit
            {
                Increments = 0.1, ValueX = value_range.X, ValueY = value_range.Y, ValueZ = value_range.Z, DataType = DataForamtType.F32, DragBeginValueX = value_range.X, DragBeginValueY = value_range.Y, DragBeginValueZ = value_range.Z,
                TabIndex = 3000 + 3,
                TabStop = true,
            };
            // Bound to Texture1_Translate_Value_Range, which the translation filter disables only
            // in no mode: it stays enabled in all five branches.
            rowitem1.DefineVectorEdit(rowitem.SplitCount, 1, true, true, 1, ValueValidateType.DragBegin, "Texture1_Translate_Value_Range", () => vectoredit_value_range);
            rowitem1.RegisterControlGroupContent(vectoredit_value_range as System.Windows.Forms.Control);
            // The six handlers of this edit mirror those of the initial edit, writing under the
            // range key.
            vectoredit_value_range.ValueXChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_value_range.InDragging, "Texture1_Translate_Value_Range", new Vector3((float)vectoredit_value_range.ValueX, (float)vectoredit_value_range.ValueY, (float)vectoredit_value_range.ValueZ), true, false, false);
                vectoredit_value_range.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // X drag end under the range key; only X is compared.
            vectoredit_value_range.DragEndX += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)(vectoredit_value_range.DragBeginValueX) == (float)(vectoredit_value_range.ValueX))
                    return;

                // Example: range X dragged from 0.2 to 0.6 with Y 0.1 and Z 0 writes (0.2, 0.1, 0)
                // with false, then (0.6, 0.1, 0) with true.
                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Range", new Vector3((float)vectoredit_value_range.DragBeginValueX, (float)vectoredit_value_range.ValueY, (float)vectoredit_value_range.ValueZ), true, false, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Range", new Vector3((float)vectoredit_value_range.ValueX, (float)vectoredit_value_range.ValueY, (float)vectoredit_value_range.ValueZ), true, false, false);
                vectoredit_value_range.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Y change for the range key, flagged false, true, false.
            vectoredit_value_range.ValueYChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_value_range.InDragging, "Texture1_Translate_Value_Range", new Vector3((float)vectoredit_value_range.ValueX, (float)vectoredit_value_range.ValueY, (float)vectoredit_value_range.ValueZ), false, true, false);
                vectoredit_value_range.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Y drag end for the range key; Y alone is reverted in the false write.
            vectoredit_value_range.DragEndY += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_value_range.DragBeginValueY == (float)vectoredit_value_range.ValueY)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Range", new Vector3((float)vectoredit_value_range.ValueX, (float)vectoredit_value_range.DragBeginValueY, (float)vectoredit_value_range.ValueZ), false, true, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Range", new Vector3((float)vectoredit_value_range.ValueX, (float)vectoredit_value_range.ValueY, (float)vectoredit_value_range.ValueZ), false, true, false);
                vectoredit_value_range.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Z change for the range key, flagged false, false, true.
            vectoredit_value_range.ValueZChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_value_range.InDragging, "Texture1_Translate_Value_Range", new Vector3((float)vectoredit_value_range.ValueX, (float)vectoredit_value_range.ValueY, (float)vectoredit_value_range.ValueZ), false, false, true);
                vectoredit_value_range.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Z drag end for the range key; a Z drag that returns to its start writes nothing.
            vectoredit_value_range.DragEndZ += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_value_range.DragBeginValueZ == (float)vectoredit_value_range.ValueZ)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Value_Range", new Vector3((float)vectoredit_value_range.ValueX, (float)vectoredit_value_range.ValueY, (float)vectoredit_value_range.DragBeginValueZ), false, false, true);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Value_Range", new Vector3((float)vectoredit_value_range.ValueX, (float)vectoredit_value_range.ValueY, (float)vectoredit_value_range.ValueZ), false, false, true);
                vectoredit_value_range.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            #endregion
            #region 移動速度
            // Label-only row for the speed group, followed by a row carrying the initial and range
            // labels, as in the value group.
            rowitem1 = panel.AddRow().AddSplit(2, 3)
                .DefineLabel("移動速度", rowitem.SplitCount + 0);
            rowitem1 = panel.AddRow().AddSplit(2, 3, 3)
                .DefineLabel("初期値", rowitem.SplitCount + 0)
                .DefineLabel("値幅", rowitem.SplitCount + 1);
            // Speed initial and range are both read before the edits are built; speed_refference
            // seeds the range edit.
            Vector3 speed_initial = SolutionManager.Instance.GetValue(false, "Texture1_Translate_Speed_Initial").CastTo<Vector3>();
            Vector3 speed_refference = SolutionManager.Instance.GetValue(false, "Texture1_Translate_Speed_Range").CastTo<Vector3>();
            // Speed initial edit, tab index 3004, seeded per axis into value and drag-begin value.
            VectorEdit vectoredit_speed = new VectorEdit
            {
                Increments = 0.1, ValueX = speed_initial.X, ValueY = speed_initial.Y, ValueZ = speed_initial.Z, DataType = DataForamtType.F32, DragBeginValueX = speed_initial.X, DragBeginValueY = speed_initial.Y, DragBeginValueZ = speed_initial.Z,
                TabIndex = 3000 + 4,
                TabStop = true,
            };
            // Bound to Texture1_Translate_Speed_Initial, which the filter enables only in uniform
            // random and in histgram or unmatched modes.
            rowitem1.DefineVectorEdit(rowitem.SplitCount, 2, true, true, 0, ValueValidateType.DragBegin, "Texture1_Translate_Speed_Initial", () => vectoredit_speed);
            rowitem1.RegisterControlGroupContent(vectoredit_speed as System.Windows.Forms.Control);
            // Per-axis handlers follow the value group's pattern under the speed initial key.
            vectoredit_speed.ValueXChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_speed.InDragging, "Texture1_Translate_Speed_Initial", new Vector3((float)vectoredit_speed.ValueX, (float)vectoredit_speed.ValueY, (float)vectoredit_speed.ValueZ), true, false, false);
                vectoredit_speed.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // X drag end under the speed initial key.
            vectoredit_speed.DragEndX += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)(vectoredit_speed.DragBeginValueX) == (float)(vectoredit_speed.ValueX))
                    return;

                // Example: speed X dragged from 0 to -2 with Y 5 and Z 0 writes (0, 5, 0) with
                // false, then (-2, 5, 0) with true.
                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Initial", new Vector3((float)vectoredit_speed.DragBeginValueX, (float)vectoredit_speed.ValueY, (float)vectoredit_speed.ValueZ), true, false, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Initial", new Vector3((float)vectoredit_speed.ValueX, (float)vectoredit_speed.ValueY, (float)vectoredit_speed.ValueZ), true, false, false);
                vectoredit_speed.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Y change for speed initial, flagged false, true, false.
            vectoredit_speed.ValueYChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_speed.InDragging, "Texture1_Translate_Speed_Initial", new Vector3((float)vectoredit_speed.ValueX, (float)vectoredit_speed.ValueY, (float)vectoredit_speed.ValueZ), false, true, false);
                vectoredit_speed.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Y drag end for speed initial.
            vectoredit_speed.DragEndY += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_speed.DragBeginValueY == (float)vectoredit_speed.ValueY)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Initial", new Vector3((float)vectoredit_speed.ValueX, (float)vectoredit_speed.DragBeginValueY, (float)vectoredit_speed.ValueZ), false, true, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Initial", new Vector3((float)vectoredit_speed.ValueX, (float)vectoredit_speed.ValueY, (float)vectoredit_speed.ValueZ), false, true, false);
                vectoredit_speed.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Z change for speed initial, flagged false, false, true.
            vectoredit_speed.ValueZChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_speed.InDragging, "Texture1_Translate_Speed_Initial", new Vector3((float)vectoredit_speed.ValueX, (float)vectoredit_speed.ValueY, (float)vectoredit_speed.ValueZ), false, false, true);
                vectoredit_speed.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Z drag end for speed initial.
            vectoredit_speed.DragEndZ += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_speed.DragBeginValueZ == (float)vectoredit_speed.ValueZ)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Initial", new Vector3((float)vectoredit_speed.ValueX, (float)vectoredit_speed.ValueY, (float)vectoredit_speed.DragBeginValueZ), false, false, true);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Initial", new Vector3((float)vectoredit_speed.ValueX, (float)vectoredit_speed.ValueY, (float)vectoredit_speed.ValueZ), false, false, true);
                vectoredit_speed.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Speed range edit, tab index 3005, seeded from speed_refference.
            VectorEdit vectoredit_speed_range = new VectorEdit
            {
                Increments = 0.1, ValueX = speed_refference.X, ValueY = speed_refference.Y, ValueZ = speed_refference.Z, DataType = DataForamtType.F32, DragBeginValueX = speed_refference.X, DragBeginValueY = speed_refference.Y, DragBeginValueZ = speed_refference.Z,
                TabIndex = 3000 + 5,
                TabStop = true,
            };
            // Bound to Texture1_Translate_Speed_Range; the filter keeps it enabled in uniform
            // random, dynamic and histgram or unmatched modes.
            rowitem1.DefineVectorEdit(rowitem.SplitCount, 1, true, true, 1, ValueValidateType.DragBegin, "Texture1_Translate_Speed_Range", () => vectoredit_speed_range);
            rowitem1.RegisterControlGroupContent(vectoredit_speed_range as System.Windows.Forms.Control);
            // Change handlers for the speed range, one per axis, with the same flag pattern as the
            // other vector edits.
            vectoredit_speed_range.ValueXChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_speed_range.InDragging, "Texture1_Translate_Speed_Range", new Vector3((float)vectoredit_speed_range.ValueX, (float)vectoredit_speed_range.ValueY, (float)vectoredit_speed_range.ValueZ), true, false, false);
                vectoredit_speed_range.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // X drag end for the speed range.
            vectoredit_speed_range.DragEndX += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_speed_range.DragBeginValueX == (float)vectoredit_speed_range.ValueX)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Range", new Vector3((float)vectoredit_speed_range.DragBeginValueX, (float)vectoredit_speed_range.ValueY, (float)vectoredit_speed_range.ValueZ), true, false, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Range", new Vector3((float)vectoredit_speed_range.ValueX, (float)vectoredit_speed_range.ValueY, (float)vectoredit_speed_range.ValueZ), true, false, false);
                vectoredit_speed_range.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            vectoredit_speed_range.ValueYChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_speed_range.InDragging, "Texture1_Translate_Speed_Range", new Vector3((float)vectoredit_speed_range.ValueX, (float)vectoredit_speed_range.ValueY, (float)vectoredit_speed_range.ValueZ), false, true, false);
                vectoredit_speed_range.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Y drag end for the speed range.
            vectoredit_speed_range.DragEndY += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_speed_range.DragBeginValueY == (float)vectoredit_speed_range.ValueY)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Range", new Vector3((float)vectoredit_speed_range.ValueX, (float)vectoredit_speed_range.DragBeginValueY, (float)vectoredit_speed_range.ValueZ), false, true, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Range", new Vector3((float)vectoredit_speed_range.ValueX, (float)vectoredit_speed_range.ValueY, (float)vectoredit_speed_range.ValueZ), false, true, false);
                vectoredit_speed_range.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            vectoredit_speed_range.ValueZChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_speed_range.InDragging, "Texture1_Translate_Speed_Range", new Vector3((float)vectoredit_speed_range.ValueX, (float)vectoredit_speed_range.ValueY, (float)vectoredit_speed_range.ValueZ), false, false, true);
                vectoredit_speed_range.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Z drag end for the speed range.
            vectoredit_speed_range.DragEndZ += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_speed_range.DragBeginValueZ == (float)vectoredit_speed_range.ValueZ)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Speed_Range", new Vector3((float)vectoredit_speed_range.ValueX, (float)vectoredit_speed_range.ValueY, (float)vectoredit_speed_range.DragBeginValueZ), false, false, true);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Speed_Range", new Vector3((float)vectoredit_speed_range.ValueX, (float)vectoredit_speed_range.ValueY, (float)vectoredit_speed_range.ValueZ), false, false, true);
                vectoredit_speed_range.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            #endregion
            #region 加速度
            // Label-only row for the acceleration group, then a row with the initial and range
            // labels.
            rowitem1 = panel.AddRow().AddSplit(2, 3)
                .DefineLabel("加速度", rowitem.SplitCount + 0);
            rowitem1 = panel.AddRow().AddSplit(2, 3, 3)
                .DefineLabel("初期値", rowitem.SplitCount + 0)
                .DefineLabel("値幅", rowitem.SplitCount + 1);
            // Acceleration initial and range vectors are read from the solution before the edits
            // are created.
            Vector3 axel1_initial = SolutionManager.Instance.GetValue(false, "Texture1_Translate_Acceleration_Initial").CastTo<Vector3>();
            Vector3 axel1_refference = SolutionManager.Instance.GetValue(false, "Texture1_Translate_Acceleration_Range").CastTo<Vector3>();
            // Acceleration initial edit, tab index 3006.
            VectorEdit vectoredit_axel1 = new VectorEdit
            {
                Increments = 0.1, ValueX = axel1_initial.X, ValueY = axel1_initial.Y, ValueZ = axel1_initial.Z, DataType = DataForamtType.F32, DragBeginValueX = axel1_initial.X, DragBeginValueY = axel1_initial.Y, DragBeginValueZ = axel1_initial.Z,
                TabIndex = 3000 + 6,
                TabStop = true,
            };
            // Bound to Texture1_Translate_Acceleration_Initial; the filter enables it only in
            // uniform random and in histgram or unmatched modes.
            rowitem1.DefineVectorEdit(rowitem.SplitCount, 2, true, true, 0, ValueValidateType.DragBegin, "Texture1_Translate_Acceleration_Initial", () => vectoredit_axel1);
            rowitem1.RegisterControlGroupContent(vectoredit_axel1 as System.Windows.Forms.Control);
            // Per-axis writes under the acceleration initial key, with the same rules as the value
            // and speed edits.
            vectoredit_axel1.ValueXChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_axel1.InDragging, "Texture1_Translate_Acceleration_Initial", new Vector3((float)vectoredit_axel1.ValueX, (float)vectoredit_axel1.ValueY, (float)vectoredit_axel1.ValueZ), true, false, false);
                vectoredit_axel1.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // X drag end for acceleration initial.
            vectoredit_axel1.DragEndX += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_axel1.DragBeginValueX == (float)vectoredit_axel1.ValueX)
                    return;

                // Example: X dragged from 0.3 to 0.7 with Y 0 and Z -1 writes (0.3, 0, -1) with
                // false, then (0.7, 0, -1) with true; a drag back to 0.3 would have returned
                // above.
                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Initial", new Vector3((float)vectoredit_axel1.DragBeginValueX, (float)vectoredit_axel1.ValueY, (float)vectoredit_axel1.ValueZ), true, false, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Initial", new Vector3((float)vectoredit_axel1.ValueX, (float)vectoredit_axel1.ValueY, (float)vectoredit_axel1.ValueZ), true, false, false);
                vectoredit_axel1.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            vectoredit_axel1.ValueYChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_axel1.InDragging, "Texture1_Translate_Acceleration_Initial", new Vector3((float)vectoredit_axel1.ValueX, (float)vectoredit_axel1.ValueY, (float)vectoredit_axel1.ValueZ), false, true, false);
                vectoredit_axel1.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Y drag end for acceleration initial.
            vectoredit_axel1.DragEndY += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_axel1.DragBeginValueY == (float)vectoredit_axel1.ValueY)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Initial", new Vector3((float)vectoredit_axel1.ValueX, (float)vectoredit_axel1.DragBeginValueY, (float)vectoredit_axel1.ValueZ), false, true, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Initial", new Vector3((float)vectoredit_axel1.ValueX, (float)vectoredit_axel1.ValueY, (float)vectoredit_axel1.ValueZ), false, true, false);
                vectoredit_axel1.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            vectoredit_axel1.ValueZChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_axel1.InDragging, "Texture1_Translate_Acceleration_Initial", new Vector3((float)vectoredit_axel1.ValueX, (float)vectoredit_axel1.ValueY, (float)vectoredit_axel1.ValueZ), false, false, true);
                vectoredit_axel1.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Z drag end for acceleration initial.
            vectoredit_axel1.DragEndZ += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_axel1.DragBeginValueZ == (float)vectoredit_axel1.ValueZ)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Initial", new Vector3((float)vectoredit_axel1.ValueX, (float)vectoredit_axel1.ValueY, (float)vectoredit_axel1.DragBeginValueZ), false, false, true);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Initial", new Vector3((float)vectoredit_axel1.ValueX, (float)vectoredit_axel1.ValueY, (float)vectoredit_axel1.ValueZ), false, false, true);
                vectoredit_axel1.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Acceleration range edit, tab index 3007, the last in this section's 3000 range.
            VectorEdit vectoredit_axel1_range = new VectorEdit
            {
                Increments = 0.1, ValueX = axel1_refference.X, ValueY = axel1_refference.Y, ValueZ = axel1_refference.Z, DataType = DataForamtType.F32, DragBeginValueX = axel1_refference.X, DragBeginValueY = axel1_refference.Y, DragBeginValueZ = axel1_refference.Z,
                TabIndex = 3000 + 7,
                TabStop = true,
            };
            // Bound to Texture1_Translate_Acceleration_Range, which the filter enables in the same
            // modes as the acceleration initial edit.
            rowitem1.DefineVectorEdit(rowitem.SplitCount, 1, true, true, 1, ValueValidateType.DragBegin, "Texture1_Translate_Acceleration_Range", () => vectoredit_axel1_range);
            rowitem1.RegisterControlGroupContent(vectoredit_axel1_range as System.Windows.Forms.Control);
            // Per-axis change handlers for the acceleration range.
            vectoredit_axel1_range.ValueXChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_axel1_range.InDragging, "Texture1_Translate_Acceleration_Range", new Vector3((float)vectoredit_axel1_range.ValueX, (float)vectoredit_axel1_range.ValueY, (float)vectoredit_axel1_range.ValueZ), true, false, false);
                vectoredit_axel1_range.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // X drag end for the acceleration range.
            vectoredit_axel1_range.DragEndX += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_axel1_range.DragBeginValueX == (float)vectoredit_axel1_range.ValueX)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Range", new Vector3((float)vectoredit_axel1_range.DragBeginValueX, (float)vectoredit_axel1_range.ValueY, (float)vectoredit_axel1_range.ValueZ), true, false, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Range", new Vector3((float)vectoredit_axel1_range.ValueX, (float)vectoredit_axel1_range.ValueY, (float)vectoredit_axel1_range.ValueZ), true, false, false);
                vectoredit_axel1_range.ValueValidateX = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            vectoredit_axel1_range.ValueYChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_axel1_range.InDragging, "Texture1_Translate_Acceleration_Range", new Vector3((float)vectoredit_axel1_range.ValueX, (float)vectoredit_axel1_range.ValueY, (float)vectoredit_axel1_range.ValueZ), false, true, false);
                vectoredit_axel1_range.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Y drag end for the acceleration range.
            vectoredit_axel1_range.DragEndY += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_axel1_range.DragBeginValueY == (float)vectoredit_axel1_range.ValueY)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Range", new Vector3((float)vectoredit_axel1_range.ValueX, (float)vectoredit_axel1_range.DragBeginValueY, (float)vectoredit_axel1_range.ValueZ), false, true, false);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Range", new Vector3((float)vectoredit_axel1_range.ValueX, (float)vectoredit_axel1_range.ValueY, (float)vectoredit_axel1_range.ValueZ), false, true, false);
                vectoredit_axel1_range.ValueValidateY = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            vectoredit_axel1_range.ValueZChanged += new EventHandler((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;

                SolutionManager.Instance.SetValue(!vectoredit_axel1_range.InDragging, "Texture1_Translate_Acceleration_Range", new Vector3((float)vectoredit_axel1_range.ValueX, (float)vectoredit_axel1_range.ValueY, (float)vectoredit_axel1_range.ValueZ), false, false, true);
                vectoredit_axel1_range.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            // Z drag end for the acceleration range, the last handler this method attaches.
            vectoredit_axel1_range.DragEndZ += new EventHandler<MouseEventArgs>((sender, e) => {
                if (ApplicationManager.Instance.InRefreshInspectorContainer)
                    return;
                if ((float)vectoredit_axel1_range.DragBeginValueZ == (float)vectoredit_axel1_range.ValueZ)
                    return;

                SolutionManager.Instance.SetValue(false, "Texture1_Translate_Acceleration_Range", new Vector3((float)vectoredit_axel1_range.ValueX, (float)vectoredit_axel1_range.ValueY, (float)vectoredit_axel1_range.DragBeginValueZ), false, false, true);
                SolutionManager.Instance.SetValue(true, "Texture1_Translate_Acceleration_Range", new Vector3((float)vectoredit_axel1_range.ValueX, (float)vectoredit_axel1_range.ValueY, (float)vectoredit_axel1_range.ValueZ), false, false, true);
                vectoredit_axel1_range.ValueValidateZ = ValueValidateType.Never;

                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint(detail);
            });
            #endregion
            #endregion

            // Returns the panel passed in, with the translation section appended.
            return panel;
        }
        #endregion

        #endregion
    }
}
