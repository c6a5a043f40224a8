/*
 * Builds the inspector controls for a node's basic, parent-influence and generation settings, and
 * connects each control to the value stored in the solution. Each attribute has a SetAttribute
 * method and an Action method. The SetAttribute method adds a control to a RollupControlGridPanel
 * under a key string and marks it with ValueType.Global. The Action method looks that control up
 * by the same key and subscribes handlers to it. Most handlers do nothing during an inspector
 * refresh, store the value through SolutionManager.Instance.SetValue, then rebuild the effect,
 * update the current play frame and request a repaint. The generate-type combo box stores nothing
 * and only switches which generation controls are enabled.
 */
using System;
using System.Windows.Forms;
using Fenvarex.BM.Enums;
using Fenvarex.BM.CoreData;
using Fenvarex.Control;
using Fenvarex.App;
using CheckBox = Fenvarex.Control.CheckBox;
using ComboBox = Fenvarex.Control.ComboBox;

namespace Fenvarex.BM.IdeCore
{
    public partial class IdeNodeInspectorBuilder
    {
        /// <summary>
        /// Adds a number edit under the key "Basic_Basic_ActiveStart" and marks it
        /// ValueType.Global. The handlers in the matching Action method read its value as an int.
        /// Action_Basic_ActiveStart looks the control up by this exact string, so a change to the
        /// key has to be made in both methods.
        /// </summary>
        public void SetAttribute_Basic_ActiveStart(RollupControlGridPanel panel)
        {
            { NumberEdit c = panel.AddNumberEdit_Normal("Basic_Basic_ActiveStart"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Subscribes two handlers to the ActiveStart edit: one for typed input ending and one for
        /// mouse release after a drag. Each call adds further subscriptions with +=, so calling it
        /// twice on the same panel makes every edit store, rebuild and repaint twice.
        /// </summary>
        public void Action_Basic_ActiveStart(RollupControlGridPanel panel)
        {
            {
                // The lookup uses the Normal getter and the same key string as the matching Add
                // call, so the edit created in SetAttribute_Basic_ActiveStart is the one that gets
                // wired.
                NumberEdit c = panel.GetNumberEdit_Normal("Basic_Basic_ActiveStart");
                // When the lookup yields null the method returns before any subscription, so the
                // edit, if it exists elsewhere, stays unconnected to the stored value.
                if (c == null) return;
                // Runs when input on the edit ends. The first SetValue argument is the negation of
                // InDragging: it is false when input ends while a drag is still in progress and
                // true otherwise. The mouse-up handler below covers the end of a drag.
                c.InputEndEvent += delegate (object sender, EventArgs e) {
                    // While ApplicationManager reports InRefreshInspectorContainer, the whole body
                    // is skipped: nothing is stored, rebuilt or repainted for this event.
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // The int cast drops any fractional part of Value, so a value of 12.7 is
                        // stored as 12. The key passed to SetValue is the same string as the
                        // control key, so the control and the stored setting share one name.
                        SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_ActiveStart", (int) c.Value);
                        // Every handler in this file that stores a value sets ValueValidate to
                        // NoValidate directly after the SetValue call.
                        c.ValueValidate = ValueValidateType.NoValidate;
                        // The value is stored before RebuildEffect, UpdateCurrentFrame and Repaint
                        // run, so all three calls follow a store that is already done.
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        // This integer edit asks for both the scene view and the timeline view to
                        // be repainted. The float edits and check boxes further down set only
                        // SceneView.
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        detail.TimelineView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                // Runs on mouse release over the edit, including plain clicks. The inequality test
                // below is what keeps a release without a change from storing or repainting
                // anything.
                c.MouseUp += delegate (object sender, MouseEventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // Both sides are cast to int before comparing. A drag from 3.2 to 3.8
                        // compares 3 with 3 and does nothing. A drag from 3 to 5 stores 3 with
                        // false and then 5 with true.
                        if ((int) c.DragBeginValue != (int) c.Value) {
                            // The starting value goes in first, with false. The final value
                            // follows with true, so the last SetValue call for this key carries
                            // the value shown in the edit.
                            SolutionManager.Instance.SetValue(false, "Basic_Basic_ActiveStart", (int) c.DragBeginValue);
                            SolutionManager.Instance.SetValue(true, "Basic_Basic_ActiveStart", (int) c.Value);
                            c.ValueValidate = ValueValidateType.NoValidate;
                            // The rebuild, frame update and repaint happen only when the truncated
                            // start and end values differ. Otherwise the release leaves the effect
                            // and the views untouched.
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();
                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            detail.TimelineView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds the ActiveStartRange number edit under "Basic_Basic_ActiveStartRange" with
        /// ValueType.Global. Its Action method repeats the ActiveStart handlers with only the key
        /// changed.
        /// </summary>
        public void SetAttribute_Basic_ActiveStartRange(RollupControlGridPanel panel)
        {
            { NumberEdit c = panel.AddNumberEdit_Normal("Basic_Basic_ActiveStartRange"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Wires the ActiveStartRange edit with the same typed-input and mouse-up handlers as
        /// Action_Basic_ActiveStart, including the repaint of both scene and timeline views.
        /// </summary>
        public void Action_Basic_ActiveStartRange(RollupControlGridPanel panel)
        {
            {
                NumberEdit c = panel.GetNumberEdit_Normal("Basic_Basic_ActiveStartRange");
                if (c == null) return;
                // The delegate closes over c, so Value and InDragging are read when the event
                // fires, not when the subscription is made.
                c.InputEndEvent += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // When InDragging is true this store is made with false. A later mouse-up
                        // stores the drag's start and end values again as a pair, if they differ
                        // as ints.
                        SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_ActiveStartRange", (int) c.Value);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        detail.TimelineView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                // A release on the edit without a preceding drag leaves DragBeginValue and Value
                // equal as ints, so this handler does nothing in that case.
                c.MouseUp += delegate (object sender, MouseEventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        if ((int) c.DragBeginValue != (int) c.Value) {
                            // A drag from 0 to 20 stores 0 with false, then 20 with true, before
                            // rebuilding and repainting both views.
                            SolutionManager.Instance.SetValue(false, "Basic_Basic_ActiveStartRange", (int) c.DragBeginValue);
                            SolutionManager.Instance.SetValue(true, "Basic_Basic_ActiveStartRange", (int) c.Value);
                            c.ValueValidate = ValueValidateType.NoValidate;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();
                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            detail.TimelineView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds the RootLife number edit under "Basic_Basic_RootLife" with ValueType.Global. Like
        /// the other Normal number edits, its handlers read it back as an int.
        /// </summary>
        public void SetAttribute_Basic_RootLife(RollupControlGridPanel panel)
        {
            { NumberEdit c = panel.AddNumberEdit_Normal("Basic_Basic_RootLife"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Wires RootLife with the same two integer handlers used for ActiveStart. Only the key
        /// string differs.
        /// </summary>
        public void Action_Basic_RootLife(RollupControlGridPanel panel)
        {
            {
                NumberEdit c = panel.GetNumberEdit_Normal("Basic_Basic_RootLife");
                // Returning on null keeps the subscriptions below from being made on a missing
                // control.
                if (c == null) return;
                c.InputEndEvent += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // A typed value of 30 is stored as 30 with true, because typed input ends
                        // with InDragging false.
                        SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_RootLife", (int) c.Value);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        detail.TimelineView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                c.MouseUp += delegate (object sender, MouseEventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // As in the other integer edits, the int cast on both sides means only
                        // whole-number differences count as a change.
                        if ((int) c.DragBeginValue != (int) c.Value) {
                            SolutionManager.Instance.SetValue(false, "Basic_Basic_RootLife", (int) c.DragBeginValue);
                            SolutionManager.Instance.SetValue(true, "Basic_Basic_RootLife", (int) c.Value);
                            c.ValueValidate = ValueValidateType.NoValidate;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();
                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            detail.TimelineView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds the Life number edit under "Basic_Basic_Life" with ValueType.Global. Its value is
        /// read as an int by the handlers in Action_Basic_Life.
        /// </summary>
        public void SetAttribute_Basic_Life(RollupControlGridPanel panel)
        {
            { NumberEdit c = panel.AddNumberEdit_Normal("Basic_Basic_Life"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Wires Life with the typed-input and drag-release handlers shared by all integer edits in
        /// this file.
        /// </summary>
        public void Action_Basic_Life(RollupControlGridPanel panel)
        {
            {
                NumberEdit c = panel.GetNumberEdit_Normal("Basic_Basic_Life");
                if (c == null) return;
                c.InputEndEvent += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // Storing comes before RebuildEffect so the rebuild runs after the new
                        // Life value has been handed to SolutionManager.
                        SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_Life", (int) c.Value);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        detail.TimelineView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                c.MouseUp += delegate (object sender, MouseEventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // Compared as ints: a drag from 60 to 90 stores 60 with false and 90 with
                        // true, then rebuilds and repaints the scene and timeline views.
                        if ((int) c.DragBeginValue != (int) c.Value) {
                            SolutionManager.Instance.SetValue(false, "Basic_Basic_Life", (int) c.DragBeginValue);
                            SolutionManager.Instance.SetValue(true, "Basic_Basic_Life", (int) c.Value);
                            c.ValueValidate = ValueValidateType.NoValidate;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();
                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            detail.TimelineView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds the LifeRange number edit under "Basic_Basic_LifeRange" with ValueType.Global, read
        /// as an int.
        /// </summary>
        public void SetAttribute_Basic_LifeRange(RollupControlGridPanel panel)
        {
            { NumberEdit c = panel.AddNumberEdit_Normal("Basic_Basic_LifeRange"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Wires LifeRange with the same handlers as Life. The key string is the only difference.
        /// </summary>
        public void Action_Basic_LifeRange(RollupControlGridPanel panel)
        {
            {
                NumberEdit c = panel.GetNumberEdit_Normal("Basic_Basic_LifeRange");
                if (c == null) return;
                c.InputEndEvent += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // The fractional part of Value is dropped here as well, so 4.9 is stored
                        // as 4.
                        SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_LifeRange", (int) c.Value);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        detail.TimelineView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                c.MouseUp += delegate (object sender, MouseEventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // Both the begin value and the current value are truncated before the
                        // test, so a drag that stays inside one whole number stores nothing on
                        // release.
                        if ((int) c.DragBeginValue != (int) c.Value) {
                            SolutionManager.Instance.SetValue(false, "Basic_Basic_LifeRange", (int) c.DragBeginValue);
                            SolutionManager.Instance.SetValue(true, "Basic_Basic_LifeRange", (int) c.Value);
                            c.ValueValidate = ValueValidateType.NoValidate;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();
                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            detail.TimelineView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a check box under "Basic_Basic_LifeEndlessRepeat" marked ValueType.Global. Its
        /// state is stored as the bool Checked.
        /// </summary>
        public void SetAttribute_Basic_LifeEndlessRepeat(RollupControlGridPanel panel)
        {
            { CheckBox c = panel.AddCheckBox_Normal("Basic_Basic_LifeEndlessRepeat"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Check boxes have no drag, so one CheckedChanged handler does all the work. There is no
        /// mouse-up pairing like the number edits have.
        /// </summary>
        public void Action_Basic_LifeEndlessRepeat(RollupControlGridPanel panel)
        {
            {
                CheckBox c = panel.GetCheckBox_Normal("Basic_Basic_LifeEndlessRepeat");
                if (c == null) return;
                c.CheckedChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // The first SetValue argument is always true here, and the stored value is
                        // c.Checked at the moment the event fires.
                        SolutionManager.Instance.SetValue(true, "Basic_Basic_LifeEndlessRepeat", c.Checked);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        // Only SceneView is flagged, so the timeline view is not asked to repaint
                        // after this toggle, unlike after the integer edits above.
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a combo box under "Basic_Basic_ExpirationType", passing typeof(ExpirationType). The
        /// handler in the Action method casts the selection back to that same enum.
        /// </summary>
        public void SetAttribute_Basic_ExpirationType(RollupControlGridPanel panel)
        {
            { ComboBox c = panel.AddComboBox_Type("Basic_Basic_ExpirationType", typeof(ExpirationType)); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Subscribes a single SelectedIndexChanged handler that stores the chosen ExpirationType.
        /// </summary>
        public void Action_Basic_ExpirationType(RollupControlGridPanel panel)
        {
            {
                ComboBox c = panel.GetComboBox_Type("Basic_Basic_ExpirationType");
                if (c == null) return;
                c.SelectedIndexChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // TypeConstIndexFromSelectedIndex turns the selected list position into a
                        // number, which is then cast to ExpirationType. A C# enum cast does not
                        // check that the number names a member, so any number is stored as given.
                        SolutionManager.Instance.SetValue(true, "Basic_Basic_ExpirationType", (ExpirationType) c.TypeConstIndexFromSelectedIndex());
                        // This handler stops after setting ValueValidate. Unlike the other storing
                        // handlers here, it does not call RebuildEffect, UpdateCurrentFrame or
                        // Repaint after the change.
                        c.ValueValidate = ValueValidateType.NoValidate;
                    }
                };
            }
        }
        
        /// <summary>
        /// Uses the FloatNormal add call, and the Action method reads Value as float rather than
        /// int, so fractional priorities are kept.
        /// </summary>
        public void SetAttribute_Basic_SortPriority(RollupControlGridPanel panel)
        {
            { NumberEdit c = panel.AddNumberEdit_FloatNormal("Basic_Basic_SortPriority"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Wires SortPriority with the same typed-input and drag-release pair as the integer edits.
        /// The values are cast to float, and only SceneView is repainted.
        /// </summary>
        public void Action_Basic_SortPriority(RollupControlGridPanel panel)
        {
            {
                // The getter must be the FloatNormal one to match AddNumberEdit_FloatNormal in
                // SetAttribute_Basic_SortPriority.
                NumberEdit c = panel.GetNumberEdit_FloatNormal("Basic_Basic_SortPriority");
                if (c == null) return;
                c.InputEndEvent += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // Same InDragging rule as the integer edits: false while a drag is in
                        // progress, true when input ends otherwise.
                        SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_SortPriority", (float) c.Value);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        // Only SceneView is flagged here. The timeline view is not included for
                        // this setting.
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                c.MouseUp += delegate (object sender, MouseEventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // The test is exact float equality. Any change that survives the float
                        // cast, such as 1.0 to 1.05, counts and triggers the paired store. Only a
                        // release at exactly the starting value does nothing.
                        if ((float) c.DragBeginValue != (float) c.Value) {
                            SolutionManager.Instance.SetValue(false, "Basic_Basic_SortPriority", (float) c.DragBeginValue);
                            SolutionManager.Instance.SetValue(true, "Basic_Basic_SortPriority", (float) c.Value);
                            c.ValueValidate = ValueValidateType.NoValidate;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();
                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a check box under "Basic_Basic_ZSort" marked ValueType.Global.
        /// </summary>
        public void SetAttribute_Basic_ZSort(RollupControlGridPanel panel)
        {
            { CheckBox c = panel.AddCheckBox_Normal("Basic_Basic_ZSort"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Subscribes one CheckedChanged handler that stores the ZSort state and rebuilds and
        /// repaints the scene view.
        /// </summary>
        public void Action_Basic_ZSort(RollupControlGridPanel panel)
        {
            {
                CheckBox c = panel.GetCheckBox_Normal("Basic_Basic_ZSort");
                if (c == null) return;
                c.CheckedChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // Stores c.Checked with true as the first argument, like every check box
                        // handler in this file.
                        SolutionManager.Instance.SetValue(true, "Basic_Basic_ZSort", c.Checked);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds the AdvancedFrame number edit under "Basic_Basic_AdvancedFrame" with
        /// ValueType.Global, read as an int.
        /// </summary>
        public void SetAttribute_Basic_AdvancedFrame(RollupControlGridPanel panel)
        {
            { NumberEdit c = panel.AddNumberEdit_Normal("Basic_Basic_AdvancedFrame"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Wires AdvancedFrame with the integer handler pair. Both scene and timeline views are
        /// repainted after a store.
        /// </summary>
        public void Action_Basic_AdvancedFrame(RollupControlGridPanel panel)
        {
            {
                NumberEdit c = panel.GetNumberEdit_Normal("Basic_Basic_AdvancedFrame");
                if (c == null) return;
                c.InputEndEvent += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // A value typed while no drag is active is stored with true. During a drag
                        // the same store is made with false.
                        SolutionManager.Instance.SetValue(!c.InDragging, "Basic_Basic_AdvancedFrame", (int) c.Value);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        detail.TimelineView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                c.MouseUp += delegate (object sender, MouseEventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // A drag from 10 to 14 stores 10 with false and then 14 with true before
                        // the rebuild and repaint.
                        if ((int) c.DragBeginValue != (int) c.Value) {
                            SolutionManager.Instance.SetValue(false, "Basic_Basic_AdvancedFrame", (int) c.DragBeginValue);
                            SolutionManager.Instance.SetValue(true, "Basic_Basic_AdvancedFrame", (int) c.Value);
                            c.ValueValidate = ValueValidateType.NoValidate;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();
                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            detail.TimelineView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a check box under "Basic_Basic_WholeZSort" marked ValueType.Global.
        /// </summary>
        public void SetAttribute_Basic_WholeZSort(RollupControlGridPanel panel)
        {
            { CheckBox c = panel.AddCheckBox_Normal("Basic_Basic_WholeZSort"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Same single-handler wiring as ZSort, under the WholeZSort key.
        /// </summary>
        public void Action_Basic_WholeZSort(RollupControlGridPanel panel)
        {
            {
                CheckBox c = panel.GetCheckBox_Normal("Basic_Basic_WholeZSort");
                if (c == null) return;
                c.CheckedChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // The stored value is the check box state at the time CheckedChanged
                        // fires.
                        SolutionManager.Instance.SetValue(true, "Basic_Basic_WholeZSort", c.Checked);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a check box under "Basic_Basic_PrioritySort" marked ValueType.Global.
        /// </summary>
        public void SetAttribute_Basic_PrioritySort(RollupControlGridPanel panel)
        {
            { CheckBox c = panel.AddCheckBox_Normal("Basic_Basic_PrioritySort"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Same single-handler wiring as the other check boxes, under the PrioritySort key.
        /// </summary>
        public void Action_Basic_PrioritySort(RollupControlGridPanel panel)
        {
            {
                CheckBox c = panel.GetCheckBox_Normal("Basic_Basic_PrioritySort");
                if (c == null) return;
                c.CheckedChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // The store is skipped during an inspector refresh, so a refresh that sets
                        // Checked stores nothing from here.
                        SolutionManager.Instance.SetValue(true, "Basic_Basic_PrioritySort", c.Checked);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a check box under the key string "Basic_Basic_Version1_5", marked ValueType.Global.
        /// </summary>
        public void SetAttribute_Basic_Version1_5(RollupControlGridPanel panel)
        {
            { CheckBox c = panel.AddCheckBox_Normal("Basic_Basic_Version1_5"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Wires the Version1_5 check box with the common check box handler: store, rebuild, update
        /// the frame, repaint the scene view.
        /// </summary>
        public void Action_Basic_Version1_5(RollupControlGridPanel panel)
        {
            {
                CheckBox c = panel.GetCheckBox_Normal("Basic_Basic_Version1_5");
                if (c == null) return;
                c.CheckedChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // The key string here must match the one in the lookup above, character
                        // for character.
                        SolutionManager.Instance.SetValue(true, "Basic_Basic_Version1_5", c.Checked);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a check box under the key string "Basic_Basic_Version1_6", marked ValueType.Global.
        /// </summary>
        public void SetAttribute_Basic_Version1_6(RollupControlGridPanel panel)
        {
            { CheckBox c = panel.AddCheckBox_Normal("Basic_Basic_Version1_6"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Wires the Version1_6 check box the same way as Version1_5.
        /// </summary>
        public void Action_Basic_Version1_6(RollupControlGridPanel panel)
        {
            {
                CheckBox c = panel.GetCheckBox_Normal("Basic_Basic_Version1_6");
                if (c == null) return;
                c.CheckedChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // Each toggle stores the new state and triggers a full rebuild of the
                        // effect.
                        SolutionManager.Instance.SetValue(true, "Basic_Basic_Version1_6", c.Checked);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds an InspectorViewResourceSelectBox through the NodeName add call, under
        /// "Basic_Basic_ReferenceNodeName" with ValueType.Global.
        /// </summary>
        public void SetAttribute_Basic_ReferenceNodeName(RollupControlGridPanel panel)
        {
            { InspectorViewResourceSelectBox c = panel.AddNodeViewResourceSelectBox_NodeName("Basic_Basic_ReferenceNodeName"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Subscribes a TextChanged handler that stores the box's text as the reference node name.
        /// </summary>
        public void Action_Basic_ReferenceNodeName(RollupControlGridPanel panel)
        {
            {
                // The getter is the NodeName variant, matching
                // AddNodeViewResourceSelectBox_NodeName in the SetAttribute method.
                InspectorViewResourceSelectBox c = panel.GetNodeViewResourceSelectBox_NodeName("Basic_Basic_ReferenceNodeName");
                if (c == null) return;
                // The handler runs each time Text changes. Every such change stores the string,
                // rebuilds the effect and repaints, rather than waiting for input to end.
                c.TextChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // c.Text is passed to SetValue as it stands. No check against existing
                        // node names is made here.
                        SolutionManager.Instance.SetValue(true, "Basic_Basic_ReferenceNodeName", c.Text);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// The parent-influence keys start with "Basic_ParentNodeInfluence_" even though the method
        /// names start with ParentNodeInfluence_. The lookup and the store use the string, not the
        /// method name.
        /// </summary>
        public void SetAttribute_ParentNodeInfluence_TranslateParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            { ComboBox c = panel.AddComboBox_Type("Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType", typeof(TranslateParentNodeInfluenceType)); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Subscribes a SelectedIndexChanged handler that stores the selection as a
        /// TranslateParentNodeInfluenceType and then rebuilds and repaints the scene view.
        /// </summary>
        public void Action_ParentNodeInfluence_TranslateParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            {
                ComboBox c = panel.GetComboBox_Type("Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType");
                if (c == null) return;
                c.SelectedIndexChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // The selection is turned into a type constant index and cast to
                        // TranslateParentNodeInfluenceType, the same enum given to
                        // AddComboBox_Type.
                        SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType", (TranslateParentNodeInfluenceType) c.TypeConstIndexFromSelectedIndex());
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a combo box filled from RotateParentNodeInfluenceType under the rotate
        /// parent-influence key.
        /// </summary>
        public void SetAttribute_ParentNodeInfluence_RotateParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            { ComboBox c = panel.AddComboBox_Type("Basic_ParentNodeInfluence_RotateParentNodeInfluenceType", typeof(RotateParentNodeInfluenceType)); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Same combo box wiring as the translate case, under the rotate key and enum.
        /// </summary>
        public void Action_ParentNodeInfluence_RotateParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            {
                ComboBox c = panel.GetComboBox_Type("Basic_ParentNodeInfluence_RotateParentNodeInfluenceType");
                if (c == null) return;
                c.SelectedIndexChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // If the enum passed to AddComboBox_Type and the enum used in this cast
                        // ever differ, the stored value would be read with the wrong type. Both
                        // currently name RotateParentNodeInfluenceType.
                        SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_RotateParentNodeInfluenceType", (RotateParentNodeInfluenceType) c.TypeConstIndexFromSelectedIndex());
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a combo box filled from ScaleParentNodeInfluenceType under the scale
        /// parent-influence key.
        /// </summary>
        public void SetAttribute_ParentNodeInfluence_ScaleParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            { ComboBox c = panel.AddComboBox_Type("Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType", typeof(ScaleParentNodeInfluenceType)); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Same combo box wiring as the translate and rotate cases, under the scale key and enum.
        /// </summary>
        public void Action_ParentNodeInfluence_ScaleParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            {
                ComboBox c = panel.GetComboBox_Type("Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType");
                if (c == null) return;
                c.SelectedIndexChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // The store is skipped during an inspector refresh, so setting the
                        // selection while filling the inspector stores nothing.
                        SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType", (ScaleParentNodeInfluenceType) c.TypeConstIndexFromSelectedIndex());
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a combo box filled from MatrixParentNodeInfluenceType under the matrix
        /// parent-influence key.
        /// </summary>
        public void SetAttribute_ParentNodeInfluence_MatrixParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            { ComboBox c = panel.AddComboBox_Type("Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType", typeof(MatrixParentNodeInfluenceType)); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Stores the chosen MatrixParentNodeInfluenceType and rebuilds, updates the frame and
        /// repaints the scene view.
        /// </summary>
        public void Action_ParentNodeInfluence_MatrixParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            {
                ComboBox c = panel.GetComboBox_Type("Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType");
                if (c == null) return;
                c.SelectedIndexChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType", (MatrixParentNodeInfluenceType) c.TypeConstIndexFromSelectedIndex());
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// The key says FieldTranslateParentNodeInfluenceType, while the enum is
        /// TranslateFieldParentNodeInfluenceType. The handler below casts to that same enum.
        /// </summary>
        public void SetAttribute_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            { ComboBox c = panel.AddComboBox_Type("Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType", typeof(TranslateFieldParentNodeInfluenceType)); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Same combo box wiring as the other parent-influence types, under the field translate
        /// key.
        /// </summary>
        public void Action_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            {
                ComboBox c = panel.GetComboBox_Type("Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType");
                if (c == null) return;
                c.SelectedIndexChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType", (TranslateFieldParentNodeInfluenceType) c.TypeConstIndexFromSelectedIndex());
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Fills the combo box from RotateFieldParentNodeInfluenceType under the field rotate key.
        /// </summary>
        public void SetAttribute_ParentNodeInfluence_FieldRotateParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            { ComboBox c = panel.AddComboBox_Type("Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType", typeof(RotateFieldParentNodeInfluenceType)); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Same combo box wiring, under the field rotate key and enum.
        /// </summary>
        public void Action_ParentNodeInfluence_FieldRotateParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            {
                ComboBox c = panel.GetComboBox_Type("Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType");
                if (c == null) return;
                c.SelectedIndexChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType", (RotateFieldParentNodeInfluenceType) c.TypeConstIndexFromSelectedIndex());
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Fills the combo box from ScaleFieldParentNodeInfluenceType under the field scale key.
        /// </summary>
        public void SetAttribute_ParentNodeInfluence_FieldScaleParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            { ComboBox c = panel.AddComboBox_Type("Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType", typeof(ScaleFieldParentNodeInfluenceType)); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Same combo box wiring, under the field scale key and enum.
        /// </summary>
        public void Action_ParentNodeInfluence_FieldScaleParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            {
                ComboBox c = panel.GetComboBox_Type("Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType");
                if (c == null) return;
                c.SelectedIndexChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType", (ScaleFieldParentNodeInfluenceType) c.TypeConstIndexFromSelectedIndex());
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Fills the combo box from AlphaParentNodeInfluenceType under the alpha parent-influence
        /// key.
        /// </summary>
        public void SetAttribute_ParentNodeInfluence_AlphaParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            { ComboBox c = panel.AddComboBox_Type("Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType", typeof(AlphaParentNodeInfluenceType)); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Stores the chosen AlphaParentNodeInfluenceType, then rebuilds, updates the frame and
        /// repaints the scene view.
        /// </summary>
        public void Action_ParentNodeInfluence_AlphaParentNodeInfluenceType(RollupControlGridPanel panel)
        {
            {
                ComboBox c = panel.GetComboBox_Type("Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType");
                if (c == null) return;
                c.SelectedIndexChanged += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType", (AlphaParentNodeInfluenceType) c.TypeConstIndexFromSelectedIndex());
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a FloatNormal number edit under "Basic_ParentNodeInfluence_ParentAlphaRate", so
        /// fractional rates are kept.
        /// </summary>
        public void SetAttribute_ParentNodeInfluence_ParentAlphaRate(RollupControlGridPanel panel)
        {
            { NumberEdit c = panel.AddNumberEdit_FloatNormal("Basic_ParentNodeInfluence_ParentAlphaRate"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Wires ParentAlphaRate with the float handler pair used for SortPriority: typed input
        /// plus drag release, with only the scene view repainted.
        /// </summary>
        public void Action_ParentNodeInfluence_ParentAlphaRate(RollupControlGridPanel panel)
        {
            {
                NumberEdit c = panel.GetNumberEdit_FloatNormal("Basic_ParentNodeInfluence_ParentAlphaRate");
                if (c == null) return;
                c.InputEndEvent += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // Stored as float, with the InDragging rule deciding the first argument.
                        SolutionManager.Instance.SetValue(!c.InDragging, "Basic_ParentNodeInfluence_ParentAlphaRate", (float) c.Value);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                c.MouseUp += delegate (object sender, MouseEventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // Exact float comparison: a drag from 0.5 to 0.75 stores 0.5 with false
                        // and then 0.75 with true. A release back at 0.5 stores nothing.
                        if ((float) c.DragBeginValue != (float) c.Value) {
                            SolutionManager.Instance.SetValue(false, "Basic_ParentNodeInfluence_ParentAlphaRate", (float) c.DragBeginValue);
                            SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_ParentAlphaRate", (float) c.Value);
                            c.ValueValidate = ValueValidateType.NoValidate;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();
                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds a FloatNormal number edit under "Basic_ParentNodeInfluence_ParentColorRate".
        /// </summary>
        public void SetAttribute_ParentNodeInfluence_ParentColorRate(RollupControlGridPanel panel)
        {
            { NumberEdit c = panel.AddNumberEdit_FloatNormal("Basic_ParentNodeInfluence_ParentColorRate"); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Same float handler pair as ParentAlphaRate, under the ParentColorRate key.
        /// </summary>
        public void Action_ParentNodeInfluence_ParentColorRate(RollupControlGridPanel panel)
        {
            {
                NumberEdit c = panel.GetNumberEdit_FloatNormal("Basic_ParentNodeInfluence_ParentColorRate");
                if (c == null) return;
                c.InputEndEvent += delegate (object sender, EventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        SolutionManager.Instance.SetValue(!c.InDragging, "Basic_ParentNodeInfluence_ParentColorRate", (float) c.Value);
                        c.ValueValidate = ValueValidateType.NoValidate;
                        ApplicationManager.Instance.RebuildEffect();
                        PlayManager.Instance.UpdateCurrentFrame();
                        RepaintDetail detail = new RepaintDetail();
                        detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(detail);
                    }
                };
                c.MouseUp += delegate (object sender, MouseEventArgs e) {
                    if (!ApplicationManager.Instance.InRefreshInspectorContainer) {
                        // Only a float difference between the drag's start and the current value
                        // leads to the paired store and the rebuild.
                        if ((float) c.DragBeginValue != (float) c.Value) {
                            SolutionManager.Instance.SetValue(false, "Basic_ParentNodeInfluence_ParentColorRate", (float) c.DragBeginValue);
                            SolutionManager.Instance.SetValue(true, "Basic_ParentNodeInfluence_ParentColorRate", (float) c.Value);
                            c.ValueValidate = ValueValidateType.NoValidate;
                            ApplicationManager.Instance.RebuildEffect();
                            PlayManager.Instance.UpdateCurrentFrame();
                            RepaintDetail detail = new RepaintDetail();
                            detail.SceneView = true;
                            ApplicationManager.Instance.Repaint(detail);
                        }
                    }
                };
            }
        }
        
        /// <summary>
        /// Adds the generation-type combo box under "Basic_Generate_GenerateType", filled from
        /// GenerateType. Its counterpart is Action_GenerateType, whose name is spelled differently
        /// from this one.
        /// </summary>
        public void SetAttribute_GenaerateType(RollupControlGridPanel panel)
        {
            { ComboBox c = panel.AddComboBox_Type("Basic_Generate_GenerateType", typeof(GenerateType)); c.SetValueType(ValueType.Global); }
        }
        
        /// <summary>
        /// Unlike the other Action methods, this one stores nothing through SolutionManager. It
        /// only switches which generation controls on the panel are enabled. The type_filter
        /// parameter is given a new delegate inside the method, and the change handler below
        /// captures and runs that delegate.
        /// </summary>
        public void Action_GenerateType(RollupControlGridPanel panel, Action<RollupControlGridPanel> type_filter)
        {
            {
                ComboBox c = panel.GetComboBox_Type("Basic_Generate_GenerateType");
                if (c == null) return;
                // The filter reads the combo box's current selection each time it runs, so the
                // enabled states follow the selection at the moment of the change.
                type_filter = delegate (RollupControlGridPanel target) {
                    // Ten controls are toggled by name: seven Generate_Constant_ ones and three
                    // Generate_Timing_ ones. Each case sets all ten, so no state is left over from
                    // a previous selection.
                    switch ((GenerateType) c.TypeConstIndexFromSelectedIndex()) {
                        // Constant turns the seven constant controls on and the three timing
                        // controls off.
                        case GenerateType.Constant:
                        target.SetControlEnabled("Generate_Constant_GenerateCount", true);
                        target.SetControlEnabled("Generate_Constant_GenerateInterval", true);
                        target.SetControlEnabled("Generate_Constant_GenerateTime", true);
                        target.SetControlEnabled("Generate_Constant_EndlessRepeat", true);
                        target.SetControlEnabled("Generate_Constant_RepeatTime", true);
                        target.SetControlEnabled("Generate_Constant_Interval", true);
                        target.SetControlEnabled("Generate_Constant_IntervalRange", true);
                        target.SetControlEnabled("Generate_Timing_EndlessRepeat", false);
                        target.SetControlEnabled("Generate_Timing_RepeatCount", false);
                        target.SetControlEnabled("Generate_Timing_Timing", false);
                        break;
                        // Timing is the reverse of Constant: the seven constant controls off and
                        // the three timing controls on.
                        case GenerateType.Timing:
                        target.SetControlEnabled("Generate_Constant_GenerateCount", false);
                        target.SetControlEnabled("Generate_Constant_GenerateInterval", false);
                        target.SetControlEnabled("Generate_Constant_GenerateTime", false);
                        target.SetControlEnabled("Generate_Constant_EndlessRepeat", false);
                        target.SetControlEnabled("Generate_Constant_RepeatTime", false);
                        target.SetControlEnabled("Generate_Constant_Interval", false);
                        target.SetControlEnabled("Generate_Constant_IntervalRange", false);
                        target.SetControlEnabled("Generate_Timing_EndlessRepeat", true);
                        target.SetControlEnabled("Generate_Timing_RepeatCount", true);
                        target.SetControlEnabled("Generate_Timing_Timing", true);
                        break;
                        // Kill disables all ten, so none of the generation settings can be edited
                        // while it is selected.
                        case GenerateType.Kill:
                        target.SetControlEnabled("Generate_Constant_GenerateCount", false);
                        target.SetControlEnabled("Generate_Constant_GenerateInterval", false);
                        target.SetControlEnabled("Generate_Constant_GenerateTime", false);
                        target.SetControlEnabled("Generate_Constant_EndlessRepeat", false);
                        target.SetControlEnabled("Generate_Constant_RepeatTime", false);
                        target.SetControlEnabled("Generate_Constant_Interval", false);
                        target.SetControlEnabled("Generate_Constant_IntervalRange", false);
                        target.SetControlEnabled("Generate_Timing_EndlessRepeat", false);
                        target.SetControlEnabled("Generate_Timing_RepeatCount", false);
                        target.SetControlEnabled("Generate_Timing_Timing", false);
                        break;
                        // Any other value, including a number with no named GenerateType member,
                        // enables all ten controls.
                        default:
                        target.SetControlEnabled("Generate_Constant_GenerateCount", true);
                        target.SetControlEnabled("Generate_Constant_GenerateInterval", true);
                        target.SetControlEnabled("Generate_Constant_GenerateTime", true);
                        target.SetControlEnabled("Generate_Constant_EndlessRepeat", true);
                        target.SetControlEnabled("Generate_Constant_RepeatTime", true);
                        target.SetControlEnabled("Generate_Constant_Interval", true);
                        target.SetControlEnabled("Generate_Constant_IntervalRange", true);
                        target.SetControlEnabled("Generate_Timing_EndlessRepeat", true);
                        target.SetControlEnabled("Generate_Timing_RepeatCount", true);
                        target.SetControlEnabled("Generate_Timing_Timing", true);
                        break;
                    }
                    // Invalidate is called once, after the switch, so the panel is redrawn with
                    // every enabled state already set.
                    target.Invalidate();
                };
                // The handler runs the filter on this same panel. It has no
                // InRefreshInspectorContainer check, so it also runs when a refresh changes the
                // selection. This method never runs the filter itself; the enabled states change
                // only when SelectedIndexChanged fires.
                c.SelectedIndexChanged += delegate (object sender, EventArgs e) {
                    type_filter(panel);
                };
            }
        }
    }
}
