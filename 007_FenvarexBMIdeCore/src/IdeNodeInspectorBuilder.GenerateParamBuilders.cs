/*
 * Builds the inspector rows for a particle node's generation settings and wires each control back
 * to the solution's parameter store. Each of the five builders adds rows to a
 * RollupControlGridPanel in a fixed order. For each row it creates an accessor from the node type,
 * node ID and a parameter key, adds a control, marks project-dependent parameters with an icon,
 * and pads the panel height around the row. Every handler first checks the inspector-refresh flag,
 * then writes through SolutionManager.SetValue with an undo flag, marks the control validated and
 * asks ApplicationManager for a repaint. Rows that change emission counts or timing also rebuild
 * the effect. Numeric rows pair ValueChanged with MouseUp so a drag becomes one undo step, and the
 * shape builder enables or disables rows by their parameter names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvarex.Control;
using Fenvarex.Enums;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IdeCore;
using MType = Fenvarex.Type;
using Consts = Fenvarex.BM.Constants;
using ComboBox = Fenvarex.Control.ComboBox;
using CheckBox = Fenvarex.Control.CheckBox;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    ///  [IdeNodeInspectorBuilder : Inspectorノード画面構築クラス]
    /// 
    /// @since	2014/10/21
    /// 
    /// <pre>
    /// 処理概要
    /// ・Inspector上に各ノードパラメタGUIを構築するクラス
    /// </pre>
    /// </summary>
    public partial class IdeNodeInspectorBuilder
    {
        /// <summary>
        /// Builds the generate-type, random-seed-type and random-seed rows for a node. Each row is
        /// bound through an accessor keyed by node type, node ID and parameter name.
        /// </summary>
        public static void BuildParamGenerateBasic(IdeNode node, RollupControlGridPanel panel)
        {
            SolutionProjectIndexer indexer = SolutionManager.Instance.ProjectIndexer;
            // Clears the panel passed in and runs this builder on it again. The generate-type
            // handler passes the combo box's parent panel, so changing the type rebuilds these
            // rows.
            Action<RollupControlGridPanel> type_filter = (p) =>
            {
                // The builder only adds controls and height, so without this clear a second set of
                // rows would be added below the first. p must not be null. The call site passes
                // c.Parent through an as cast, which yields null when the parent is some other
                // control type, and this line would then throw NullReferenceException.
                p.ClearChildControl();
                // The recursive call reuses the node captured from the outer call, so the rebuilt
                // rows bind to the same node type and ID. Each rebuild creates a fresh type_filter
                // for its own new combo box, so a later change on the rebuilt panel rebuilds again
                // in the same way.
                BuildParamGenerateBasic(node, p);
            };

            // GenerateType
            if (true)
            {
                // The accessor name must match the key given to SetValue in the handler below, or
                // the control would show one parameter and write another.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "Generate_Basic_GenerateType"
                );
                // The accessor passed to the control uses the same key that the handler below
                // writes, which keeps the shown and the stored generate type on one parameter. The
                // selection index is converted back to a GenerateType only in the handler.
                ComboBox c = ControlUtil.AddTL_ComboBox_ParamGenerateType
                (
                    panel,
                    "ジェネレートタイプ",
                    accessor
                );
                // Behavior is optional. Without it the row is built with no project-dependence
                // mark.
                if (accessor.Behavior != null)
                {
                    // The double cast through object compiles for any static type. It throws
                    // InvalidCastException at run time if the entry is not a BoolVariableParam.
                    // The lookup key pairs the parameter name with its CLR type name, so "String"
                    // here must match how this enum parameter is registered.
                    BoolVariableParam p = 
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("GenerateType","String")];
                    // A project-dependent parameter gets a marker icon beside its control.
                    if (p.ProjectDepend == true)
                    {
                        // The icon comes from the shared image set, so every project-dependent row
                        // in this file carries the same mark. A parameter that is not
                        // project-dependent gets no icon, and nothing here clears an icon that was
                        // set earlier.
                        c.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }

                // Top and bottom margins bracket each row, so the panel height grows by both
                // margins per parameter.
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                // The handler closes over c and type_filter. Both are local to this call, so each
                // rebuilt panel gets handlers bound to its own combo box and not to one from an
                // earlier build.
                c.ValueChanged += delegate(object sender, EventArgs e)
                {
                    // Skips writes while the inspector is being refreshed from stored values.
                    // Otherwise filling the controls would record edits and trigger rebuilds.
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The leading true records this change as an undoable step. A combo box
                        // has no drag, so every selection is one step.
                        SolutionManager.Instance.SetValue
                        (
                            true,
                            "Generate_Basic_GenerateType",
                            (GenerateType)c.TypeConstIndexFromSelectedIndex()
                        );
                        // Marks the value as accepted, after the store has taken it.
                        c.ValueValidate = ValueValidateType.Complete;

                        // The new type can change which rows apply, so the panel is rebuilt from
                        // this builder after the value is stored.
                        type_filter.Invoke(c.Parent as RollupControlGridPanel);
                        // The effect is rebuilt before the current frame is updated, so playback
                        // shows particles from the new generate type.
                        ApplicationManager.Instance.RebuildEffect();
                        // type_filter has already replaced the rows by this point. The rest of
                        // this handler only calls the application and play managers and does not
                        // touch c or panel, so it does not depend on the old controls still being
                        // in place.
                        PlayManager.Instance.UpdateCurrentFrame();

                        // One RepaintDetail collects every view to refresh, so a single Repaint
                        // call covers both the scene and the timeline.
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        detail.TimelineView = true;
                        // Forces a full timeline rebuild rather than a plain redraw, because the
                        // generate type can change what the timeline lists.
                        detail.TimelineViewForceRebuild = true;
                        // Repaint comes last, after the value, panel, effect and frame have all
                        // been updated, so the views draw the final state and not one from partway
                        // through the change.
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // RandomSeedType
            if (true)
            {
                // The random seed type has its own key. It is written by its own handler and is
                // not read by the generate-type rebuild above, so changing one does not reset the
                // other.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "Generate_Basic_RandomSeedType"
                );
                // The seed type only affects how the scene is drawn here, so the handler repaints
                // the scene without rebuilding the effect.
                ComboBox c = ControlUtil.AddTL_ComboBox_ParamRandomSeedType
                (
                    panel,
                    "乱数列",
                    accessor
                );
                if (accessor.Behavior != null)
                {
                    // The seed type is an enum shown in a combo box, so its registration is looked
                    // up with String as the type name, as for GenerateType.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("RandomSeedType", "String")];
                    if (p.ProjectDepend == true)
                    {
                        c.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                c.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The stored value is the enum cast of TypeConstIndexFromSelectedIndex,
                        // not of the raw selected index. The write is undoable at once, since a
                        // combo box selection is one discrete change.
                        SolutionManager.Instance.SetValue
                        (
                            true,
                            "Generate_Basic_RandomSeedType",
                            (RandomSeedType)c.TypeConstIndexFromSelectedIndex()
                        );
                        c.ValueValidate = ValueValidateType.Complete;

                        // Only the scene view is flagged. The timeline is neither redrawn nor
                        // rebuilt, unlike after a generate-type change.
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // RandomSeed
            if (true)
            {
                // The seed row uses a NumberEdit with a half-width field. Its handlers cast the
                // control value to Int32, the type under which RandomSeed is registered.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "Generate_Basic_RandomSeed"
                );
                // Seed range is 0 to Int32.MaxValue in steps of 1. Negative seeds cannot be
                // entered.
                NumberEdit n = ControlUtil.AddTL_NumberEdit
                (
                    panel,
                    "乱数",
                    0,
                    Int32.MaxValue,
                    1,
                    ControlUtil.ROLLUP_GENERAL_WIDTH_L / 2,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // The seed is registered as Int32, so the lookup pairs RandomSeed with Int32.
                    // A mismatch between this type name and the registration would look up a
                    // different key.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("RandomSeed", "Int32")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                // While dragging, InDragging is true, so each intermediate value is written
                // without an undo step. A typed or stepped change with no drag is recorded at
                // once.
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The value is cast to Int32 before the write. With a step of 1 and a
                        // lower bound of 0, the written seed is a whole number from 0 upward.
                        SolutionManager.Instance.SetValue
                        (
                            !n.InDragging,
                            "Generate_Basic_RandomSeed",
                            (Int32)n.Value
                        );
                        // ValueValidate is set right after SetValue on both the typed path and the
                        // drag-release path, so the mark always follows a completed write.
                        n.ValueValidate = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                // On release after a drag, the start value is written silently and then the final
                // value is written as one undoable step. Undo therefore returns to the value from
                // before the drag, not to the last intermediate value.
                n.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    // The refresh check is repeated here because MouseUp is a separate event. A
                    // release during an inspector refresh must not write the drag values back.
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // Comparing as Int32 means a drag that ends where it began adds no undo
                        // step. For example, 5 to 9 and back to 5 leaves no entry.
                        if ((Int32)n.DragBeginValue != (Int32)n.Value)
                        {
                            // This write must come first. It sets the stored value back to the
                            // drag start so the next undoable write records the change from start
                            // to final.
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "Generate_Basic_RandomSeed",
                                (Int32)n.DragBeginValue
                            );
                            // Worked case: a drag from 5 to 9 passes 6, 7 and 8. ValueChanged
                            // wrote 6, 7, 8 and 9 without undo steps. Here 5 is written silently,
                            // then 9 with an undo step, so one undo goes from 9 straight back to
                            // 5.
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "Generate_Basic_RandomSeed",
                                (Int32)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;

                            // The repaint runs only when a step was recorded. A release with no
                            // change leaves the scene as the last ValueChanged drew it.
                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }
        }

        /// <summary>
        /// Builds the rows for constant emission: count, interval, time, endless repeat and repeat
        /// count. Each change rebuilds the effect and refreshes the current frame, because these
        /// values alter how many particles exist.
        /// </summary>
        public static void BuildParamGenerateConstant(IdeNode node, RollupControlGridPanel panel)
        {
            SolutionProjectIndexer indexer = SolutionManager.Instance.ProjectIndexer;

            // GenerateCount
            {
                // Constant-mode accessors use the Generate_Constant_ prefix followed by the
                // parameter name. The lookup below uses only the short name GenerateCount, so the
                // two strings must be kept in step by hand.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "Generate_Constant_GenerateCount"
                );
                // Count runs from 1 to 1000, so a constant emitter always emits at least one
                // particle per emission.
                NumberEdit n = ControlUtil.AddTL_NumberEdit
                (
                    panel,
                    "生成数",
                    1,
                    1000,
                    1,
                    ControlUtil.ROLLUP_GENERAL_WIDTH_L / 4,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // GenerateCount is registered as Int32, which matches the Int32 cast in both
                    // of its handlers.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("GenerateCount", "Int32")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                // During a drag this handler runs for every intermediate count. Each run rebuilds
                // the effect and updates the frame, so the scene follows the drag as it moves, at
                // the cost of one rebuild per value.
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !n.InDragging,
                            "Generate_Constant_GenerateCount",
                            (Int32)n.Value
                        );
                        n.ValueValidate = ValueValidateType.Complete;
                        // The rebuild must follow SetValue, because the effect is built from the
                        // stored value, not from the control.
                        ApplicationManager.Instance.RebuildEffect();
                        // Updating the current frame after the rebuild makes the scene reflect the
                        // new count without needing playback to advance.
                        PlayManager.Instance.UpdateCurrentFrame();

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                // Same drag pattern as the seed. Any intermediate writes leave no undo entry, and
                // release collapses the drag into one step from DragBeginValue to Value.
                n.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    // The refresh flag is checked again on release. A MouseUp that arrives while
                    // the inspector is refilling its controls must not rewrite the count or
                    // rebuild the effect.
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Int32)n.DragBeginValue != (Int32)n.Value)
                        {
                            // Example: a drag of the count from 10 to 25 writes 10 here without an
                            // undo step, then 25 with one, so undo returns the count to 10 in a
                            // single step.
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "Generate_Constant_GenerateCount",
                                (Int32)n.DragBeginValue
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "Generate_Constant_GenerateCount",
                                (Int32)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;
                            // Release rebuilds again even though the last ValueChanged already
                            // rebuilt with the same final count. This rebuild follows the silent
                            // start-value write and the undoable final write, so the effect ends
                            // built from the final value.
                            ApplicationManager.Instance.RebuildEffect();
                            // UpdateCurrentFrame follows RebuildEffect here too, in the same order
                            // as the change handler, so the frame is computed from the rebuilt
                            // effect.
                            PlayManager.Instance.UpdateCurrentFrame();

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // GenerateInterval
            {
                // The interval row keeps its own key, Generate_Constant_GenerateInterval. The
                // command builder's Interval row is a different key with an integer type.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "Generate_Constant_GenerateInterval"
                );
                // Interval is a float from 0 to 1000 in steps of 0.1, unlike the integer time and
                // count rows.
                NumberEdit n = ControlUtil.AddTL_NumberEdit
                (
                    panel,
                    "生成間隔",
                    0,
                    1000,
                    0.1f,
                    ControlUtil.ROLLUP_GENERAL_WIDTH_L / 4,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // The interval is registered as Single, matching the Single casts in its
                    // handlers. The count and time rows use Int32 instead.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("GenerateInterval", "Single")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // A step of 0.1 in float cannot hold most tenths exactly; 0.3, for
                        // instance, is stored as the nearest float. The value is written exactly
                        // as the control holds it, with no rounding here.
                        SolutionManager.Instance.SetValue
                        (
                            !n.InDragging,
                            "Generate_Constant_GenerateInterval",
                            (Single)n.Value
                        );
                        n.ValueValidate = ValueValidateType.Complete;
                        // Interval changes rebuild the effect and refresh the frame in the same
                        // order as the count, because the effect is built from the stored values.
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                n.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // Compared as Single, so any drift in the float, however small, counts as
                        // a change and records an undo step.
                        if ((Single)n.DragBeginValue != (Single)n.Value)
                        {
                            // Example: a drag from 1.0 to 2.5 writes 1.0 without undo, then 2.5
                            // with undo, and the effect is rebuilt from 2.5.
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "Generate_Constant_GenerateInterval",
                                (Single)n.DragBeginValue
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "Generate_Constant_GenerateInterval",
                                (Single)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // GenerateTime
            {
                // Generate time is stored under Generate_Constant_GenerateTime with an integer
                // step, while the interval beside it takes tenths.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "Generate_Constant_GenerateTime"
                );
                // Generate time is an integer from 0 to 1000.
                NumberEdit n = ControlUtil.AddTL_NumberEdit
                (
                    panel,
                    "生成時間",
                    0,
                    1000,
                    1,
                    ControlUtil.ROLLUP_GENERAL_WIDTH_L / 4,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // GenerateTime is looked up with Int32, so its registration type and the Int32
                    // casts in its handlers must agree.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("GenerateTime", "Int32")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !n.InDragging,
                            "Generate_Constant_GenerateTime",
                            (Int32)n.Value
                        );
                        n.ValueValidate = ValueValidateType.Complete;
                        // Time changes rebuild the effect and refresh the frame exactly as count
                        // and interval do, so all three constant emission rows keep the scene in
                        // step with the store.
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                n.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // Example: a drag from 30 to 40 and back to 30 writes nothing on release
                        // and records no step, even though the drag itself already wrote each
                        // value from 31 to 40 and back.
                        if ((Int32)n.DragBeginValue != (Int32)n.Value)
                        {
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "Generate_Constant_GenerateTime",
                                (Int32)n.DragBeginValue
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "Generate_Constant_GenerateTime",
                                (Int32)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // 無限リピートする場合。
            // EndlessRepeat
            {
                // The constant-mode repeat flag lives under Generate_Constant_EndlessRepeat and is
                // toggled only by this check box.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "Generate_Constant_EndlessRepeat"
                );
                // A check box has no drag state, so each toggle is written as an undoable step at
                // once.
                CheckBox c = ControlUtil.AddTL_CheckBox
                (
                    panel,
                    "繰り返し",
                    accessor
                );
                if (accessor.Behavior != null)
                {
                    // The lookup uses the short name EndlessRepeat with Boolean, the same pair the
                    // timing builder looks up. Which entry it finds depends on the Behavior this
                    // accessor returns.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("EndlessRepeat", "Boolean")];
                    if (p.ProjectDepend == true)
                    {
                        c.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                c.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // c.Checked is written as a bool. No MouseUp handler is attached to the
                        // check box, so this single write is its only path into the store.
                        SolutionManager.Instance.SetValue
                        (
                            true,
                            "Generate_Constant_EndlessRepeat",
                            c.Checked
                        );
                        c.ValueValidate = ValueValidateType.Complete;
                        // Toggling endless repeat rebuilds the effect, because it changes whether
                        // emission stops.
                        ApplicationManager.Instance.RebuildEffect();
                        // The frame is updated after the rebuild, so the current frame reflects
                        // whether emission now repeats.
                        PlayManager.Instance.UpdateCurrentFrame();

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // 無限リピートしない場合。
            if (true)
            {
                // RepeatTime
                {
                    // The repeat count keeps its own Generate_Constant_RepeatTime key. Nothing
                    // here ties its enabled state to the endless-repeat check box, so the count
                    // stays editable while the box is checked.
                    IdeParamAccessor accessor = IdeParamAccessor.Create
                    (
                        node.Type.ToString(),
                        node.ID,
                        "Generate_Constant_RepeatTime"
                    );
                    // The repeat count row is always built, whether or not endless repeat is
                    // checked. Its range is 0 to 1000.
                    NumberEdit n = ControlUtil.AddTL_NumberEdit
                    (
                        panel,
                        "繰り返し回数",
                        0,
                        1000,
                        1,
                        ControlUtil.ROLLUP_GENERAL_WIDTH_S / 2,
                        accessor
                        );
                    if (accessor.Behavior != null)
                    {
                        // RepeatTime is registered as Int32. Its field uses the narrower
                        // small-width constant halved, unlike the large-width fields of the other
                        // constant rows.
                        BoolVariableParam p =
                            (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("RepeatTime", "Int32")];
                        if (p.ProjectDepend == true)
                        {
                            n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                        }
                    }
                    panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                    // Each repeat count passed during a drag is written without an undo step and
                    // rebuilds the effect, as the other constant rows do.
                    n.ValueChanged += delegate(object sender, EventArgs e)
                    {
                        if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                        {
                            SolutionManager.Instance.SetValue
                            (
                                !n.InDragging,
                                "Generate_Constant_RepeatTime",
                                (Int32)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    };
                    n.MouseUp += delegate(object sender, MouseEventArgs e)
                    {
                        if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                        {
                            // Example: a drag from 3 to 7 yields one undo step from 3 to 7, plus
                            // one more rebuild of the effect after the rebuilds already done
                            // during the drag.
                            if ((Int32)n.DragBeginValue != (Int32)n.Value)
                            {
                                SolutionManager.Instance.SetValue
                                (
                                    false,
                                    "Generate_Constant_RepeatTime",
                                    (Int32)n.DragBeginValue
                                );
                                SolutionManager.Instance.SetValue
                                (
                                    true,
                                    "Generate_Constant_RepeatTime",
                                    (Int32)n.Value
                                );
                                n.ValueValidate = ValueValidateType.Complete;
                                ApplicationManager.Instance.RebuildEffect();
                                PlayManager.Instance.UpdateCurrentFrame();

                                RepaintDetail detail = new RepaintDetail();
                                detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(detail);
                            }
                        }
                    };

                    panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
                }
            }
        }

        /// <summary>
        /// Builds the command-driven interval rows. These handlers only repaint the scene and do
        /// not rebuild the effect.
        /// </summary>
        public static void BuildParamGenerateCommand(IdeNode node, RollupControlGridPanel panel)
        {
            SolutionProjectIndexer indexer = SolutionManager.Instance.ProjectIndexer;

            // Interval
            {
                // Both rows here write Generate_Constant_* keys, the same prefix the constant
                // builder uses, so the parameter names must stay in step with that store.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "Generate_Constant_Interval"
                );
                // The label comes from a shared constant rather than a literal, so renaming it
                // there changes this row.
                NumberEdit n = ControlUtil.AddTL_NumberEdit
                (
                    panel,
                    Consts.BasicCommandGenerateTimeParamName,
                    0,
                    1000,
                    1,
                    ControlUtil.ROLLUP_GENERAL_WIDTH_L / 4,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // Interval is looked up as Int32 here, while the constant-mode
                    // GenerateInterval is Single. They are separate parameters with different
                    // stored types.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("Interval", "Int32")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                // During a drag each intermediate interval is written and the scene repainted, but
                // no undo step is recorded until release.
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !n.InDragging,
                            "Generate_Constant_Interval",
                            (Int32)n.Value
                        );
                        n.ValueValidate = ValueValidateType.Complete;
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                n.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // Example: a drag from 10 to 16 writes 10 silently, then 16 with undo. A
                        // drag from 10 to 16 and back to 10 writes nothing on release.
                        if ((Int32)n.DragBeginValue != (Int32)n.Value)
                        {
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "Generate_Constant_Interval",
                                (Int32)n.DragBeginValue
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "Generate_Constant_Interval",
                                (Int32)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // IntervalRange
            {
                // The range row sits directly after Interval and writes
                // Generate_Constant_IntervalRange, so both command values are edited together in
                // one panel.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "Generate_Constant_IntervalRange"
                );
                // IntervalRange is an integer from 0 to 1000, stored separately from Interval. The
                // two are never validated against each other here.
                NumberEdit n = ControlUtil.AddTL_NumberEdit
                (
                    panel,
                    Consts.BasicCommandGenerateTimeRangeParamName,
                    0,
                    1000,
                    1,
                    ControlUtil.ROLLUP_GENERAL_WIDTH_L / 4,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // IntervalRange is registered as Int32, like Interval, so both rows cast their
                    // values the same way.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("IntervalRange", "Int32")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                // IntervalRange follows Interval's write pattern exactly, and only the key and the
                // lookup name differ. A change to one handler usually needs the same change in the
                // other.
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !n.InDragging,
                            "Generate_Constant_IntervalRange",
                            (Int32)n.Value
                        );
                        n.ValueValidate = ValueValidateType.Complete;
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                n.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Int32)n.DragBeginValue != (Int32)n.Value)
                        {
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "Generate_Constant_IntervalRange",
                                (Int32)n.DragBeginValue
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "Generate_Constant_IntervalRange",
                                (Int32)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }
        }

        /// <summary>
        /// Builds the timing-mode repeat rows. They write Generate_Timing_* keys, which are
        /// separate from the constant-mode keys of the same name.
        /// </summary>
        public static void BuildParamGenerateTiming(IdeNode node, RollupControlGridPanel panel)
        {
            SolutionProjectIndexer indexer = SolutionManager.Instance.ProjectIndexer;

            // 無限リピートする場合。
            {
                // Timing mode stores its repeat flag under Generate_Timing_EndlessRepeat. The
                // check box writes it as one undoable step on each toggle.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "Generate_Timing_EndlessRepeat"
                );
                // Toggling endless repeat rebuilds the effect and refreshes the frame, as in
                // constant mode.
                CheckBox c = ControlUtil.AddTL_CheckBox
                (
                    panel,
                    "繰り返し",
                    accessor
                );
                if (accessor.Behavior != null)
                {
                    // This lookup uses the same short name and type, EndlessRepeat and Boolean, as
                    // the constant builder. The accessor's Behavior decides which registration the
                    // name refers to.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("EndlessRepeat", "Boolean")];
                    if (p.ProjectDepend == true)
                    {
                        c.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                c.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            true,
                            "Generate_Timing_EndlessRepeat",
                            c.Checked
                        );
                        c.ValueValidate = ValueValidateType.Complete;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // 無限リピートしない場合。
            {
                // RepeatCount
                {
                    // Timing mode calls this count RepeatCount, while constant mode calls it
                    // RepeatTime. Both lookups use Int32, so the names, not the types, tell them
                    // apart.
                    IdeParamAccessor accessor = IdeParamAccessor.Create
                    (
                        node.Type.ToString(),
                        node.ID,
                        "Generate_Timing_RepeatCount"
                    );
                    // The repeat count row is built unconditionally. Its range is 0 to 1000.
                    NumberEdit n = ControlUtil.AddTL_NumberEdit
                    (
                        panel,
                        "繰り返し回数",
                        0,
                        1000,
                        1,
                        ControlUtil.ROLLUP_GENERAL_WIDTH_S / 2,
                        accessor
                        );
                    if (accessor.Behavior != null)
                    {
                        BoolVariableParam p =
                            (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("RepeatCount", "Int32")];
                        if (p.ProjectDepend == true)
                        {
                            n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                        }
                    }
                    panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                    n.ValueChanged += delegate(object sender, EventArgs e)
                    {
                        if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                        {
                            // During a drag the count is written without undo and the effect is
                            // rebuilt for each value, matching the constant-mode repeat row.
                            SolutionManager.Instance.SetValue
                            (
                                !n.InDragging,
                                "Generate_Timing_RepeatCount",
                                (Int32)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    };
                    n.MouseUp += delegate(object sender, MouseEventArgs e)
                    {
                        if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                        {
                            if ((Int32)n.DragBeginValue != (Int32)n.Value)
                            {
                                // Example: a drag from 0 to 4 stores 0 silently, then 4 with undo,
                                // and rebuilds the effect from 4.
                                SolutionManager.Instance.SetValue
                                (
                                    false,
                                    "Generate_Timing_RepeatCount",
                                    (Int32)n.DragBeginValue
                                );
                                SolutionManager.Instance.SetValue
                                (
                                    true,
                                    "Generate_Timing_RepeatCount",
                                    (Int32)n.Value
                                );
                                n.ValueValidate = ValueValidateType.Complete;
                                ApplicationManager.Instance.RebuildEffect();
                                PlayManager.Instance.UpdateCurrentFrame();

                                RepaintDetail detail = new RepaintDetail();
                                detail.SceneView = true;
                                ApplicationManager.Instance.Repaint(detail);
                            }
                        }
                    };

                    panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
                }
            }
        }

        /// <summary>
        /// Builds the emission-shape rows. It then enables or disables each shape-specific row by
        /// name, according to the selected shape, the command or timing mode, and the stored shape
        /// type.
        /// </summary>
        public static void BuildParamGenerateShapeBasic(IdeNode node, RollupControlGridPanel panel)
        {
            // The indexer is read once here. Its OnCommand and OnTiming flags are checked only
            // after all rows exist, near the end of this method.
            SolutionProjectIndexer indexer = SolutionManager.Instance.ProjectIndexer;
            // Declared before the filter so the lambda can capture it. The lambda reads c when it
            // runs, so it must only be invoked after c is assigned below; the only call site is
            // c's own handler.
            ComboBox c = null;
            // Maps each shape to the rows that apply to it. Display is always enabled;
            // PickedPointType and ModelName only for Model; area inside, outside and slope for
            // Cube, Cylinder and Sphere; Scale only for Model; horizontal angles for Cylinder and
            // Sphere; vertical angles only for Cylinder.
            Action<RollupControlGridPanel> type_filter = (p) =>
            {
                // The switch reads the combo's current selection, not the stored value. It
                // therefore matches what the user just chose, and the handler runs it after
                // SetValue has stored that same choice.
                switch ((GenerateShapeType)c.TypeConstIndexFromSelectedIndex())
                {
                    // Each case sets all twelve rows, so the result never depends on the states
                    // left by the previously selected shape.
                    case GenerateShapeType.Point:
                        p.SetControlEnabled("GenerateShape_Basic_Display", true);
                        p.SetControlEnabled("GenerateShape_Basic_PickedPointType", false);
                        // Normal is off only for Point. Every other named shape, and the default
                        // branch, turns it on.
                        p.SetControlEnabled("GenerateShape_Basic_Normal", false);
                        p.SetControlEnabled("GenerateShape_Basic_ModelName", false);
                        p.SetControlEnabled("GenerateShape_Area_Inside", false);
                        p.SetControlEnabled("GenerateShape_Area_Outside", false);
                        p.SetControlEnabled("GenerateShape_Area_Slope", false);
                        p.SetControlEnabled("GenerateShape_Area_Scale", false);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", false);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", false);
                        p.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", false);
                        p.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", false);
                        break;
                    case GenerateShapeType.Cube:
                        p.SetControlEnabled("GenerateShape_Basic_Display", true);
                        p.SetControlEnabled("GenerateShape_Basic_PickedPointType", false);
                        p.SetControlEnabled("GenerateShape_Basic_Normal", true);
                        p.SetControlEnabled("GenerateShape_Basic_ModelName", false);
                        p.SetControlEnabled("GenerateShape_Area_Inside", true);
                        p.SetControlEnabled("GenerateShape_Area_Outside", true);
                        p.SetControlEnabled("GenerateShape_Area_Slope", true);
                        p.SetControlEnabled("GenerateShape_Area_Scale", false);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", false);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", false);
                        p.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", false);
                        p.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", false);
                        break;
                    // Cylinder is the only named shape that enables the vertical angle pair. It
                    // turns on nine of the twelve rows, more than any other named shape.
                    case GenerateShapeType.Cylinder:
                        p.SetControlEnabled("GenerateShape_Basic_Display", true);
                        p.SetControlEnabled("GenerateShape_Basic_PickedPointType", false);
                        p.SetControlEnabled("GenerateShape_Basic_Normal", true);
                        p.SetControlEnabled("GenerateShape_Basic_ModelName", false);
                        p.SetControlEnabled("GenerateShape_Area_Inside", true);
                        p.SetControlEnabled("GenerateShape_Area_Outside", true);
                        p.SetControlEnabled("GenerateShape_Area_Slope", true);
                        p.SetControlEnabled("GenerateShape_Area_Scale", false);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", true);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", true);
                        p.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", true);
                        p.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", true);
                        break;
                    case GenerateShapeType.Sphere:
                        p.SetControlEnabled("GenerateShape_Basic_Display", true);
                        p.SetControlEnabled("GenerateShape_Basic_PickedPointType", false);
                        p.SetControlEnabled("GenerateShape_Basic_Normal", true);
                        p.SetControlEnabled("GenerateShape_Basic_ModelName", false);
                        p.SetControlEnabled("GenerateShape_Area_Inside", true);
                        p.SetControlEnabled("GenerateShape_Area_Outside", true);
                        p.SetControlEnabled("GenerateShape_Area_Slope", true);
                        p.SetControlEnabled("GenerateShape_Area_Scale", false);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", true);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", true);
                        p.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", false);
                        p.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", false);
                        break;
                    // Model enables the model rows and Scale but disables Inside, Outside and
                    // Slope. It shares only Display and Normal with the volume shapes.
                    case GenerateShapeType.Model:
                        p.SetControlEnabled("GenerateShape_Basic_Display", true);
                        p.SetControlEnabled("GenerateShape_Basic_PickedPointType", true);
                        p.SetControlEnabled("GenerateShape_Basic_Normal", true);
                        p.SetControlEnabled("GenerateShape_Basic_ModelName", true);
                        p.SetControlEnabled("GenerateShape_Area_Inside", false);
                        p.SetControlEnabled("GenerateShape_Area_Outside", false);
                        p.SetControlEnabled("GenerateShape_Area_Slope", false);
                        p.SetControlEnabled("GenerateShape_Area_Scale", true);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", false);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", false);
                        p.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", false);
                        p.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", false);
                        break;
                    // Any other value, including ALL, enables every row.
                    default:
                        p.SetControlEnabled("GenerateShape_Basic_Display", true);
                        p.SetControlEnabled("GenerateShape_Basic_PickedPointType", true);
                        p.SetControlEnabled("GenerateShape_Basic_Normal", true);
                        p.SetControlEnabled("GenerateShape_Basic_ModelName", true);
                        p.SetControlEnabled("GenerateShape_Area_Inside", true);
                        p.SetControlEnabled("GenerateShape_Area_Outside", true);
                        p.SetControlEnabled("GenerateShape_Area_Slope", true);
                        p.SetControlEnabled("GenerateShape_Area_Scale", true);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", true);
                        p.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", true);
                        p.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", true);
                        p.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", true);
                        break;
                }
                // Invalidate forces a redraw, so enabled-state changes show without waiting for
                // another paint.
                p.Invalidate();
            };

            // GenerateShapeType
            if (true)
            {
                // The shape type key is read back with Get at the end of this method, so this
                // accessor and that Get must use the same name.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_Basic_GenerateShapeType"
                );
                // The assignment targets the outer c, not a new local, because the filter reads
                // that same variable when it runs.
                c = ControlUtil.AddTL_ComboBox_ParamGenerateShapeType
                (
                    panel,
                    "範囲形状",
                    accessor
                );
                if (accessor.Behavior != null)
                {
                    // The shape type is an enum, so its registration is looked up with String as
                    // the type name, like the other combo rows.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("GenerateShapeType", "String")];
                    if (p.ProjectDepend == true)
                    {
                        c.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                c.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The shape is stored before the filter runs. The filter reads the combo,
                        // so this order does not change which rows it enables, but the stored
                        // value is what the chain at the end of this method reads on the next
                        // build.
                        SolutionManager.Instance.SetValue
                        (
                            true,
                            "GenerateShape_Basic_GenerateShapeType",
                            (GenerateShapeType)c.TypeConstIndexFromSelectedIndex()
                        );
                        c.ValueValidate = ValueValidateType.Complete;

                        // The filter is applied to the combo box's current parent panel after the
                        // value is stored, so the enabled rows follow the new shape.
                        type_filter.Invoke(c.Parent as RollupControlGridPanel);

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        // The shape change also forces a timeline rebuild, as the generate-type
                        // change does.
                        detail.TimelineView = true;
                        detail.TimelineViewForceRebuild = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // Display
            {
                // Display is built for every shape and is enabled in every case of the filter and
                // of the stored-type chain.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_Basic_Display"
                );
                // Display, Normal and ModelName are written as undoable steps at once, since their
                // controls have no drag state.
                CheckBox n = ControlUtil.AddTL_CheckBox
                (
                    panel,
                    "表示",
                    accessor
                );
                if (accessor.Behavior != null)
                {
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("Display", "Boolean")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // A Display toggle only repaints the scene. It neither rebuilds the effect
                        // nor changes which rows are enabled.
                        SolutionManager.Instance.SetValue
                        (
                            true,
                            "GenerateShape_Basic_Display",
                            n.Checked
                        );
                        n.ValueValidate = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // PickedPointType
            {
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_Basic_PickedPointType"
                );
                // Named d because c in this method is the captured shape combo. A second local c
                // in a nested block would not compile. This combo's handler does not run the shape
                // filter, so changing it never alters which rows are enabled.
                ComboBox d = ControlUtil.AddTL_ComboBox_ParamGenerateShapePickedPoint
                (
                    panel,
                    "ピックポイント",
                    accessor
                );
                if (accessor.Behavior != null)
                {
                    // The picked-point type is an enum looked up with String, like the shape type
                    // above it.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("PickedPointType", "String")];
                    if (p.ProjectDepend == true)
                    {
                        d.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                d.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The value is cast to GenerateShapePickedPointType from
                        // TypeConstIndexFromSelectedIndex, and the write is undoable at once.
                        SolutionManager.Instance.SetValue
                        (
                            true,
                            "GenerateShape_Basic_PickedPointType",
                            (GenerateShapePickedPointType)d.TypeConstIndexFromSelectedIndex()
                        );
                        d.ValueValidate = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // Normal
            {
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_Basic_Normal"
                );
                CheckBox n = ControlUtil.AddTL_CheckBox
                (
                    panel,
                    "法線使用",
                    accessor
                );
                if (accessor.Behavior != null)
                {
                    // Normal is looked up as Boolean, matching the check box's Checked value that
                    // its handler writes.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("Normal", "Boolean")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            true,
                            "GenerateShape_Basic_Normal",
                            n.Checked
                        );
                        n.ValueValidate = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // ModelName
            {
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_Basic_ModelName"
                );
                // The model box is built for every shape. Only its enabled state changes, on for
                // Model and in the default branch.
                InspectorViewResourceSelectBox n = ControlUtil.AddTL_ResourceSelectBox_Model
                (
                    panel,
                    "範囲指定モデル",
                    accessor
                );
                if (accessor.Behavior != null)
                {
                    // ModelName is looked up with String, the type of the text its handler stores.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("ModelName", "String")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The model is stored by the text shown in the selection box.
                        SolutionManager.Instance.SetValue
                        (
                            true,
                            "GenerateShape_Basic_ModelName",
                            n.Text
                        );
                        n.ValueValidate = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // Inside
            {
                // The Area rows drop the Area_ part in their lookup names, so Inside is looked up
                // as Inside, not Area_Inside. Each lookup name must be copied from its
                // registration, not derived from the key.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_Area_Inside"
                );
                // Inside is a non-negative float, capped at half of float.MaxValue.
                NumberEdit n = ControlUtil.AddTL_NumberEdit
                (
                    panel,
                    "内側範囲",
                    0,
                    float.MaxValue / 2.0f,
                    0.1f,
                    (ControlUtil.ROLLUP_GENERAL_WIDTH_L - 18) / 5,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("Inside", "Single")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // Inside is a single Single, not a vector. Its handlers follow the
                        // one-value drag pattern without an effect rebuild, so only the scene
                        // repaints.
                        SolutionManager.Instance.SetValue
                        (
                            !n.InDragging,
                            "GenerateShape_Area_Inside",
                            (Single)n.Value
                        );
                        n.ValueValidate = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                n.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Single)n.DragBeginValue != (Single)n.Value)
                        {
                            // Example: a drag from 2.0 to 5.5 writes 2.0 silently, then 5.5 with
                            // undo.
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_Area_Inside",
                                (Single)n.DragBeginValue
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_Area_Inside",
                                (Single)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // Outside
            {
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_Area_Outside"
                );
                // Each axis of the outside range goes from half of float.MinValue to half of
                // float.MaxValue.
                VectorEdit v = ControlUtil.AddTL_VectorEdit
                (
                    panel,
                    "外側範囲",
                    float.MinValue / 2.0f,
                    float.MaxValue / 2.0f,
                    0.1f,
                    (ControlUtil.ROLLUP_GENERAL_WIDTH_L - 40) / 15,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // Vector rows use Vector3 as the lookup type name, because the whole vector is
                    // one parameter even though each axis is edited on its own.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("Outside", "Vector3")];
                    if (p.ProjectDepend == true)
                    {
                        v.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                v.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The three trailing booleans mark which axis the write comes from, in X,
                        // Y, Z order. The per-axis handlers below pass one true in the matching
                        // slot.
                        SolutionManager.Instance.SetValue
                        (
                            !v.InDragging,
                            "GenerateShape_Area_Outside",
                            new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                            true, false, false
                        );
                        // This handler only marks X as validated. Y and Z are marked by their own
                        // handlers.
                        v.ValueValidateX = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                // Reverts only the dragged axis to its start value and keeps the other two
                // current, then writes the full vector as one undoable step. A drag on X therefore
                // never undoes edits made to Y or Z.
                v.XMouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // Compared per axis, so releasing X without moving it adds no undo entry
                        // even if Y or Z changed earlier.
                        if ((Single)v.DragBeginValueX != (Single)v.ValueX)
                        {
                            // Example: X is dragged from 1.0 to 3.0 while Y is 2.0 and Z is 5.0.
                            // First (1.0, 2.0, 5.0) is written silently, then (3.0, 2.0, 5.0) with
                            // undo, so undo restores only X to 1.0.
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_Area_Outside",
                                new Math.Vector3((Single)v.DragBeginValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                true, false, false
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_Area_Outside",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                true, false, false
                            );
                            v.ValueValidateX = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
                // Y has its own change event. Its write passes the full current vector with the Y
                // flag, so X and Z are taken from the control, not from the store.
                v.ValueChangedY += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !v.InDragging,
                            "GenerateShape_Area_Outside",
                            new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                            false, true, false
                        );
                        v.ValueValidateY = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                // Same pattern as X, using DragBeginValueY in the Y slot.
                v.YMouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Single)v.DragBeginValueY != (Single)v.ValueY)
                        {
                            // The Y revert keeps the current X and Z and puts only DragBeginValueY
                            // in the middle slot, so edits to the other axes survive an undo of
                            // this drag.
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_Area_Outside",
                                new Math.Vector3((Single)v.ValueX, (Single)v.DragBeginValueY, (Single)v.ValueZ),
                                false, true, false
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_Area_Outside",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                false, true, false
                            );
                            v.ValueValidateY = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
                // Z mirrors Y: the flags false, false, true mark the Z slot, and the validated
                // mark goes to ValueValidateZ.
                v.ValueChangedZ += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !v.InDragging,
                            "GenerateShape_Area_Outside",
                            new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                            false, false, true
                        );
                        v.ValueValidateZ = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                // Same pattern as X, using DragBeginValueZ in the Z slot.
                v.ZMouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Single)v.DragBeginValueZ != (Single)v.ValueZ)
                        {
                            // Example: Z dragged from 0.0 to 1.5 with X at 4.0 and Y at 2.0 writes
                            // (4.0, 2.0, 0.0) silently, then (4.0, 2.0, 1.5) with undo.
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_Area_Outside",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.DragBeginValueZ),
                                false, false, true
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_Area_Outside",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                false, false, true
                            );
                            v.ValueValidateZ = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // Slope
            {
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_Area_Slope"
                );
                // Slope uses the same halved float range and 0.1 step as Outside, and each axis
                // has its own change and release events.
                VectorEdit v = ControlUtil.AddTL_VectorEdit
                (
                    panel,
                    "傾斜範囲",
                    float.MinValue / 2.0f,
                    float.MaxValue / 2.0f,
                    0.1f,
                    (ControlUtil.ROLLUP_GENERAL_WIDTH_L - 40) / 15,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // The slope lookup pairs Slope with Vector3. As with Inside and Outside, the
                    // Area_ part of the key is not part of the lookup name.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("Slope", "Vector3")];
                    if (p.ProjectDepend == true)
                    {
                        v.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                v.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // X's handler passes the X flag, as the Y and Z handlers pass theirs.
                        SolutionManager.Instance.SetValue
                        (
                            !v.InDragging,
                            "GenerateShape_Area_Slope",
                            new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                            true, false, false
                        );
                        v.ValueValidateX = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                // On release, X is reverted to its drag start and the whole vector is then written
                // as one undoable step, as for the outside range.
                v.XMouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Single)v.DragBeginValueX != (Single)v.ValueX)
                        {
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_Area_Slope",
                                new Math.Vector3((Single)v.DragBeginValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                true, false, false
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_Area_Slope",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                true, false, false
                            );
                            v.ValueValidateX = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
                v.ValueChangedY += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !v.InDragging,
                            "GenerateShape_Area_Slope",
                            new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                            false, true, false
                        );
                        v.ValueValidateY = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                v.YMouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Single)v.DragBeginValueY != (Single)v.ValueY)
                        {
                            // Example for Y: X 0.0, Y dragged from 1.0 to 4.0, Z 0.0 writes (0, 1,
                            // 0) silently, then (0, 4, 0) with undo.
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_Area_Slope",
                                new Math.Vector3((Single)v.ValueX, (Single)v.DragBeginValueY, (Single)v.ValueZ),
                                false, true, false
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_Area_Slope",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                false, true, false
                            );
                            v.ValueValidateY = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
                v.ValueChangedZ += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !v.InDragging,
                            "GenerateShape_Area_Slope",
                            new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                            false, false, true
                        );
                        v.ValueValidateZ = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                v.ZMouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Single)v.DragBeginValueZ != (Single)v.ValueZ)
                        {
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_Area_Slope",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.DragBeginValueZ),
                                false, false, true
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_Area_Slope",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                false, false, true
                            );
                            v.ValueValidateZ = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // Scale
            {
                // Scale is the only Area row enabled for Model, and the volume shapes disable it,
                // so it is edited on its own for model emission.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_Area_Scale"
                );
                // Scale uses the same unbounded-half range and axis pattern as slope. Negative and
                // zero scales are not blocked by the control.
                VectorEdit v = ControlUtil.AddTL_VectorEdit
                (
                    panel,
                    "範囲スケール",
                    float.MinValue / 2.0f,
                    float.MaxValue / 2.0f,
                    0.1f,
                    (ControlUtil.ROLLUP_GENERAL_WIDTH_L - 40) / 15,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // Scale is looked up as Vector3 under its short name, like Outside and Slope.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("Scale", "Vector3")];
                    if (p.ProjectDepend == true)
                    {
                        v.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                // Scale's X handler carries the flags true, false, false, as Slope's and Outside's
                // do. The Y and Z events below are attached separately, and all three write the
                // same key.
                v.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !v.InDragging,
                            "GenerateShape_Area_Scale",
                            new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                            true, false, false
                        );
                        v.ValueValidateX = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                v.XMouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Single)v.DragBeginValueX != (Single)v.ValueX)
                        {
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_Area_Scale",
                                new Math.Vector3((Single)v.DragBeginValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                true, false, false
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_Area_Scale",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                true, false, false
                            );
                            v.ValueValidateX = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
                v.ValueChangedY += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !v.InDragging,
                            "GenerateShape_Area_Scale",
                            new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                            false, true, false
                        );
                        v.ValueValidateY = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                v.YMouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Single)v.DragBeginValueY != (Single)v.ValueY)
                        {
                            // Reverts only Y to its drag start and keeps the current X and Z, then
                            // writes the full vector as one undoable step.
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_Area_Scale",
                                new Math.Vector3((Single)v.ValueX, (Single)v.DragBeginValueY, (Single)v.ValueZ),
                                false, true, false
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_Area_Scale",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                false, true, false
                            );
                            v.ValueValidateY = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
                v.ValueChangedZ += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !v.InDragging,
                            "GenerateShape_Area_Scale",
                            new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                            false, false, true
                        );
                        v.ValueValidateZ = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                v.ZMouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Single)v.DragBeginValueZ != (Single)v.ValueZ)
                        {
                            // Reverts only Z to its drag start, keeping X and Y as they now are,
                            // before the undoable write of the final vector.
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_Area_Scale",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.DragBeginValueZ),
                                false, false, true
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_Area_Scale",
                                new Math.Vector3((Single)v.ValueX, (Single)v.ValueY, (Single)v.ValueZ),
                                false, false, true
                            );
                            v.ValueValidateZ = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // HorizontalArea_StartAngle
            {
                // The angle rows are single Single values, not vectors, so each uses the plain
                // MouseUp pattern of the number fields.
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_HorizontalArea_StartAngle"
                );
                // Angles are unbounded, apart from the half float.MaxValue cap, and are not
                // wrapped to a single turn or checked against their end angle.
                NumberEdit n = ControlUtil.AddTL_NumberEdit
                (
                    panel,
                    "水平開始角度",
                    float.MinValue / 2.0f,
                    float.MaxValue / 2.0f,
                    0.1f,
                    ControlUtil.ROLLUP_GENERAL_WIDTH_L / 5,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // The angle lookup keeps the HorizontalArea_ part, as in
                    // HorizontalArea_StartAngle, while the Area rows drop Area_. The naming
                    // follows each registration, not one rule.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("HorizontalArea_StartAngle", "Single")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !n.InDragging,
                            "GenerateShape_HorizontalArea_StartAngle",
                            (Single)n.Value
                        );
                        n.ValueValidate = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                n.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // Example: dragging the start angle from 0 to 90 writes 0 silently and
                        // then 90 with undo. The end angle is left as it was, whatever its value.
                        if ((Single)n.DragBeginValue != (Single)n.Value)
                        {
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_HorizontalArea_StartAngle",
                                (Single)n.DragBeginValue
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_HorizontalArea_StartAngle",
                                (Single)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // HorizontalArea_EndAngle
            {
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_HorizontalArea_EndAngle"
                );
                NumberEdit n = ControlUtil.AddTL_NumberEdit
                (
                    panel,
                    "水平終了角度",
                    float.MinValue / 2.0f,
                    float.MaxValue / 2.0f,
                    0.1f,
                    ControlUtil.ROLLUP_GENERAL_WIDTH_L / 5,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // The end angle has its own key and lookup, so it is written on its own and
                    // never together with the start angle.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("HorizontalArea_EndAngle", "Single")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !n.InDragging,
                            "GenerateShape_HorizontalArea_EndAngle",
                            (Single)n.Value
                        );
                        n.ValueValidate = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                n.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // Compared as Single: a drag from 45.0 back to 45.0 writes nothing, while
                        // ending at 45.1 records one step.
                        if ((Single)n.DragBeginValue != (Single)n.Value)
                        {
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_HorizontalArea_EndAngle",
                                (Single)n.DragBeginValue
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_HorizontalArea_EndAngle",
                                (Single)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // VerticalArea_StartAngle
            {
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_VerticalArea_StartAngle"
                );
                NumberEdit n = ControlUtil.AddTL_NumberEdit
                (
                    panel,
                    "垂直開始角度",
                    float.MinValue / 2.0f,
                    float.MaxValue / 2.0f,
                    0.1f,
                    ControlUtil.ROLLUP_GENERAL_WIDTH_L / 5,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    // The vertical pair is enabled only for Cylinder and the default branch. For
                    // every other shape these rows are still built, but disabled.
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("VerticalArea_StartAngle", "Single")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !n.InDragging,
                            "GenerateShape_VerticalArea_StartAngle",
                            (Single)n.Value
                        );
                        n.ValueValidate = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                n.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        // The vertical start angle is restored to its drag start, then written at
                        // its final value as one undo step, as the horizontal angles are.
                        if ((Single)n.DragBeginValue != (Single)n.Value)
                        {
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_VerticalArea_StartAngle",
                                (Single)n.DragBeginValue
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_VerticalArea_StartAngle",
                                (Single)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // VerticalArea_EndAngle
            {
                IdeParamAccessor accessor = IdeParamAccessor.Create
                (
                    node.Type.ToString(),
                    node.ID,
                    "GenerateShape_VerticalArea_EndAngle"
                );
                // The vertical end angle follows the same range and drag-to-undo pattern as the
                // other angles.
                NumberEdit n = ControlUtil.AddTL_NumberEdit
                (
                    panel,
                    "垂直終了角度",
                    float.MinValue / 2.0f,
                    float.MaxValue / 2.0f,
                    0.1f,
                    ControlUtil.ROLLUP_GENERAL_WIDTH_L / 5,
                    accessor
                    );
                if (accessor.Behavior != null)
                {
                    BoolVariableParam p =
                        (BoolVariableParam)(object)accessor.Behavior.VariableParams[WordUtility.Id("VerticalArea_EndAngle", "Single")];
                    if (p.ProjectDepend == true)
                    {
                        n.AddonIcon = AssetLoader.Images[IdeImages.ProjectDependMark];
                    }
                }
                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_TOP);
                n.ValueChanged += delegate(object sender, EventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        SolutionManager.Instance.SetValue
                        (
                            !n.InDragging,
                            "GenerateShape_VerticalArea_EndAngle",
                            (Single)n.Value
                        );
                        n.ValueValidate = ValueValidateType.Complete;

                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                n.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer)
                    {
                        if ((Single)n.DragBeginValue != (Single)n.Value)
                        {
                            SolutionManager.Instance.SetValue
                            (
                                false,
                                "GenerateShape_VerticalArea_EndAngle",
                                (Single)n.DragBeginValue
                            );
                            SolutionManager.Instance.SetValue
                            (
                                true,
                                "GenerateShape_VerticalArea_EndAngle",
                                (Single)n.Value
                            );
                            n.ValueValidate = ValueValidateType.Complete;

                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };

                panel.AddHeight(ControlUtil.ROLLUP_GENERAL_MARGIN_BOTTOM);
            }

            // CommandGenerateShapeTypeはDisable
            {
                // In command mode every shape-specific row is disabled. The stored-type chain
                // below runs afterwards, so for ALL, Point, Cube, Cylinder, Sphere and Model its
                // settings replace these ones.
                if (indexer.OnCommand == true)
                {
                    // These calls act on panel, the panel just filled, not on c.Parent, because
                    // the combo filter has not run during this build.
                    panel.SetControlEnabled("GenerateShape_Basic_Display", false);
                    panel.SetControlEnabled("GenerateShape_Basic_PickedPointType", false);
                    panel.SetControlEnabled("GenerateShape_Basic_Normal", false);
                    panel.SetControlEnabled("GenerateShape_Basic_ModelName", false);
                    panel.SetControlEnabled("GenerateShape_Area_Inside", false);
                    panel.SetControlEnabled("GenerateShape_Area_Outside", false);
                    panel.SetControlEnabled("GenerateShape_Area_Slope", false);
                    panel.SetControlEnabled("GenerateShape_Area_Scale", false);
                    panel.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", false);
                    panel.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", false);
                    panel.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", false);
                    panel.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", false);
                }
            }
            // TimingGenerateShapeTypeはDisable
            {
                // Timing mode disables the same rows, with the same override by the chain below.
                if (indexer.OnTiming == true)
                {
                    // If both OnCommand and OnTiming are true, both blocks run with the same
                    // result: all twelve rows disabled.
                    panel.SetControlEnabled("GenerateShape_Basic_Display", false);
                    panel.SetControlEnabled("GenerateShape_Basic_PickedPointType", false);
                    panel.SetControlEnabled("GenerateShape_Basic_Normal", false);
                    panel.SetControlEnabled("GenerateShape_Basic_ModelName", false);
                    panel.SetControlEnabled("GenerateShape_Area_Inside", false);
                    panel.SetControlEnabled("GenerateShape_Area_Outside", false);
                    panel.SetControlEnabled("GenerateShape_Area_Slope", false);
                    panel.SetControlEnabled("GenerateShape_Area_Scale", false);
                    panel.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", false);
                    panel.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", false);
                    panel.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", false);
                    panel.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", false);
                }
            }

            // Sets the initial enabled state from the stored shape type, using the same table as
            // the filter above, with ALL enabling every row. A type matched by no branch leaves
            // the states set before this point.
            if (SolutionManager.Instance.Get<GenerateShapeType>("GenerateShape_Basic_GenerateShapeType") == GenerateShapeType.ALL)
            {
                // Each branch reads the stored shape again with Get. The value does not change
                // between reads, so at most one branch runs.
                panel.SetControlEnabled("GenerateShape_Basic_Display", true);
                panel.SetControlEnabled("GenerateShape_Basic_PickedPointType", true);
                panel.SetControlEnabled("GenerateShape_Basic_Normal", true);
                panel.SetControlEnabled("GenerateShape_Basic_ModelName", true);
                panel.SetControlEnabled("GenerateShape_Area_Inside", true);
                panel.SetControlEnabled("GenerateShape_Area_Outside", true);
                panel.SetControlEnabled("GenerateShape_Area_Slope", true);
                panel.SetControlEnabled("GenerateShape_Area_Scale", true);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", true);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", true);
                panel.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", true);
                panel.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", true);
            }
            else if (SolutionManager.Instance.Get<GenerateShapeType>("GenerateShape_Basic_GenerateShapeType") == GenerateShapeType.Point)
            {
                // A stored Point gives the same states as the filter's Point case, so a rebuilt
                // panel matches what the combo change produced.
                panel.SetControlEnabled("GenerateShape_Basic_Display", true);
                panel.SetControlEnabled("GenerateShape_Basic_PickedPointType", false);
                panel.SetControlEnabled("GenerateShape_Basic_Normal", false);
                panel.SetControlEnabled("GenerateShape_Basic_ModelName", false);
                panel.SetControlEnabled("GenerateShape_Area_Inside", false);
                panel.SetControlEnabled("GenerateShape_Area_Outside", false);
                panel.SetControlEnabled("GenerateShape_Area_Slope", false);
                panel.SetControlEnabled("GenerateShape_Area_Scale", false);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", false);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", false);
                panel.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", false);
                panel.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", false);
            }
            else if (SolutionManager.Instance.Get<GenerateShapeType>("GenerateShape_Basic_GenerateShapeType") == GenerateShapeType.Cube)
            {
                panel.SetControlEnabled("GenerateShape_Basic_Display", true);
                panel.SetControlEnabled("GenerateShape_Basic_PickedPointType", false);
                panel.SetControlEnabled("GenerateShape_Basic_Normal", true);
                panel.SetControlEnabled("GenerateShape_Basic_ModelName", false);
                panel.SetControlEnabled("GenerateShape_Area_Inside", true);
                panel.SetControlEnabled("GenerateShape_Area_Outside", true);
                panel.SetControlEnabled("GenerateShape_Area_Slope", true);
                panel.SetControlEnabled("GenerateShape_Area_Scale", false);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", false);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", false);
                panel.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", false);
                panel.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", false);
            }
            else if (SolutionManager.Instance.Get<GenerateShapeType>("GenerateShape_Basic_GenerateShapeType") == GenerateShapeType.Cylinder)
            {
                // A stored Cylinder enables nine rows, the same as the filter's Cylinder case,
                // including both vertical angles.
                panel.SetControlEnabled("GenerateShape_Basic_Display", true);
                panel.SetControlEnabled("GenerateShape_Basic_PickedPointType", false);
                panel.SetControlEnabled("GenerateShape_Basic_Normal", true);
                panel.SetControlEnabled("GenerateShape_Basic_ModelName", false);
                panel.SetControlEnabled("GenerateShape_Area_Inside", true);
                panel.SetControlEnabled("GenerateShape_Area_Outside", true);
                panel.SetControlEnabled("GenerateShape_Area_Slope", true);
                panel.SetControlEnabled("GenerateShape_Area_Scale", false);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", true);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", true);
                panel.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", true);
                panel.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", true);
            }
            else if (SolutionManager.Instance.Get<GenerateShapeType>("GenerateShape_Basic_GenerateShapeType") == GenerateShapeType.Sphere)
            {
                panel.SetControlEnabled("GenerateShape_Basic_Display", true);
                panel.SetControlEnabled("GenerateShape_Basic_PickedPointType", false);
                panel.SetControlEnabled("GenerateShape_Basic_Normal", true);
                panel.SetControlEnabled("GenerateShape_Basic_ModelName", false);
                panel.SetControlEnabled("GenerateShape_Area_Inside", true);
                panel.SetControlEnabled("GenerateShape_Area_Outside", true);
                panel.SetControlEnabled("GenerateShape_Area_Slope", true);
                panel.SetControlEnabled("GenerateShape_Area_Scale", false);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", true);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", true);
                panel.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", false);
                panel.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", false);
            }
            else if (SolutionManager.Instance.Get<GenerateShapeType>("GenerateShape_Basic_GenerateShapeType") == GenerateShapeType.Model)
            {
                // A stored Model enables Display, PickedPointType, Normal, ModelName and Scale,
                // matching the filter's Model case.
                panel.SetControlEnabled("GenerateShape_Basic_Display", true);
                panel.SetControlEnabled("GenerateShape_Basic_PickedPointType", true);
                panel.SetControlEnabled("GenerateShape_Basic_Normal", true);
                panel.SetControlEnabled("GenerateShape_Basic_ModelName", true);
                panel.SetControlEnabled("GenerateShape_Area_Inside", false);
                panel.SetControlEnabled("GenerateShape_Area_Outside", false);
                panel.SetControlEnabled("GenerateShape_Area_Slope", false);
                panel.SetControlEnabled("GenerateShape_Area_Scale", true);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_StartAngle", false);
                panel.SetControlEnabled("GenerateShape_HorizontalArea_EndAngle", false);
                panel.SetControlEnabled("GenerateShape_VerticalArea_StartAngle", false);
                panel.SetControlEnabled("GenerateShape_VerticalArea_EndAngle", false);
            }
            // This Invalidate covers the initial states. When the shape changes later, the combo
            // filter invalidates its own panel.
            panel.Invalidate();
        }
    }
}
