/*
 * Builds and lays out the collapsible group panels of an inspector inside a ColumnLayoutPanel, and
 * reuses each group panel by name on every rebuild. A caller brackets a rebuild with BeginAll and
 * EndAll, and inside it calls BeginGroup, then any of AddBreakLine, AddInputControl and
 * SetControlVisible, then EndGroup for each group. The add calls act on the group opened by the
 * last BeginGroup. The is_building_ flag, which can also be set from outside through
 * SetBuildingFlag, stops resize events from laying out the container in the middle of a build. The
 * container and every group panel share the same middle-button drag handlers, which scroll the
 * container, and group panels share one expand handler, which in auto-expand mode collapses the
 * other groups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenvarex.Control;
using Fenvarex.BM.IDEParam;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// I̋Oɂ̍쐬N饹
    /// </summary>
    public class InspectorBuilder
    {
        /// <summary>
        /// Group opened by the last BeginGroup. EndGroup sets it back to null, so the add and
        /// visibility calls need an open group.
        /// </summary>
        private RollupControlGridPanel current_;

        /// <summary>
        /// True while a build or a layout refresh runs. OnResize checks it so that a resize during
        /// either one does not start another RefreshLayout.
        /// </summary>
        private bool is_building_;

        /// <summary>
        /// Callback type that EndGroup runs with the group panel it has just finished.
        /// </summary>
        public delegate void PredicateDelegate(RollupControlGridPanel panel);
        /// <summary>
        /// Callbacks for the current group only. BeginGroup clears them, so SetOnEndGroupDelegate
        /// only takes effect when called after BeginGroup.
        /// </summary>
        private PredicateDelegate on_end_group_delegate_;

        /// <summary>
        /// 炩߃}ꂽI̋Oׂ邽߂̎
        /// </summary>
        private Dictionary<string, RollupControlGridPanel> group_dict_ = new Dictionary<string, RollupControlGridPanel>();

        /// <summary>
        /// Holds the group panels and is the control whose scroll values the middle-button drag
        /// changes.
        /// </summary>
        private ColumnLayoutPanel container_panel_;

        /// <summary>
        /// True between the main form's ResizeBegin and ResizeEnd. Container resizes during a
        /// window drag skip OnResize, and a single layout runs at ResizeEnd instead.
        /// </summary>
        private bool in_parent_form_resizeing_ = false;

        /// <summary>
        /// Controls suspended by BeginAll, so EndAll resumes each of them.
        /// </summary>
        private List<Control> suspended_controls_ = new List<Control>();

        /// <summary>
        /// SNX^bN
        /// </summary>
        private bool is_auto_expand_;

        /// <summary>
        /// Wires the container's resize and mouse events and the main form's resize begin and end
        /// events. The handlers are attached here once and nothing in this class detaches them.
        /// </summary>
        public InspectorBuilder(ColumnLayoutPanel container_panel, bool is_auto_expand)
        {
            SetAutoExpand(is_auto_expand);

            container_panel_ = container_panel;
            container_panel_.Resize += delegate(object param0, EventArgs param1) {
                if (!in_parent_form_resizeing_)
                {
                    OnResize();
                }
            };
            container_panel_.MouseDown += MouseDownEvent;
            container_panel_.MouseUp += MouseUpEvent;
            container_panel_.MouseMove += MouseMoveEvent;
            ApplicationManager.Instance.SetStatusMessage(container_panel_, Resources.InstectorString.ScrollMessage);

            ApplicationManager.Instance.MainForm.ResizeBegin += delegate(object param0, EventArgs param1) {
                in_parent_form_resizeing_ = true;
            };
            // Runs the layout that was skipped during the drag. OnResize still skips it if a build
            // is in progress.
            ApplicationManager.Instance.MainForm.ResizeEnd += delegate(object param0, EventArgs param1) {
                in_parent_form_resizeing_ = false;
                OnResize();
            };
        }

        /// <summary>
        /// Lets the view mark a build as running, so container resizes caused by that build do not
        /// trigger OnResize. EndAll also clears the flag.
        /// </summary>
        internal void SetBuildingFlag(bool enable)
        {
            is_building_ = enable;
        }

        /// <summary>
        /// Setting the flag around RefreshLayout stops a resize raised by that layout from
        /// recursing into another refresh.
        /// </summary>
        private void OnResize()
        {
            if (!is_building_)
            {
                is_building_ = true;
                container_panel_.RefreshLayout();
                is_building_ = false;
            }
        }

        /// <summary>
        /// Starts a full rebuild. It marks the builder as building and suspends layout on each
        /// visible child. It remembers those children so that EndAll resumes them. Hidden children
        /// are not suspended.
        /// </summary>
        public void BeginAll()
        {
            is_building_ = true;
            suspended_controls_.Clear();
            foreach (Control control in container_panel_.Controls)
            {
                if (control.Visible)
                {
                    control.SuspendLayout();
                    suspended_controls_.Add(control);
                }
            }
        }
        /// <summary>
        /// Finishes the rebuild. It puts back every known group panel that is no longer in the
        /// container, ends the container layout, resumes the children, and clears the building
        /// flag.
        /// </summary>
        public void EndAll()
        {
            container_panel_.BeginLayout();

            List<Control> unused_control_list = new List<Control>();
            foreach (KeyValuePair<string, RollupControlGridPanel> pair in group_dict_)
            {
                // Keeps the container holding every panel registered in group_dict_.
                if (!HasControl(container_panel_.Controls, pair.Value))
                {
                    unused_control_list.Add(pair.Value);
                }
            }
            if (unused_control_list.Count > 0)
            {
                foreach (Control control in unused_control_list)
                {
                    // Setting Parent adds the panel to container_panel_.Controls again.
                    control.Parent = container_panel_;
                }
            }

            container_panel_.EndLayout();
            foreach (Control control in container_panel_.Controls)
            {
                // Visible children are resumed as well as those suspended in BeginAll, so a group
                // that became visible during the build also gets a layout pass.
                if (control.Visible || suspended_controls_.Contains(control))
                {
                    control.ResumeLayout();
                }
            }
            suspended_controls_.Clear();

            is_building_ = false;
        }
        /// <summary>
        /// Searches the collection by reference, one item at a time. It returns false for an empty
        /// collection.
        /// </summary>
        private bool HasControl(Control.ControlCollection target, Control control)
        {
            foreach (Control item in target)
            {
                if (item == control)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Uses +=, so several callbacks can stack for the current group. The next BeginGroup
        /// discards all of them.
        /// </summary>
        public void SetOnEndGroupDelegate(PredicateDelegate predicate)
        {
            on_end_group_delegate_ += predicate;
        }
        
        /// <summary>
        /// 蓊p){邯;}ԂɐݒUIpl⠂肽Wbh`ICgXA蓊p{w肳RollupControlGridPanelݒUIێbhɐݒč郁\bhďoB
        /// ݒUIێbAc_ObhΏۂɐݒUIwđWbh`ICgXAҕWΏۂWbh`ICgXfB{ݒUIێbh炱̃\bhďoB
        /// 蓊p{w肳RollupControlGridPanelXgɓĂIꂾARollupControlGridPanel tHO̓𔽉fAĂIȂARollupControlGridPanel 邯
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RollupControlGridPanelExpandChanged(object sender, EventArgs e)
        {
            // In auto-expand mode, any change of one panel's expand state collapses every other
            // group panel, whichever direction the change went. The handler is detached around
            // each Expand assignment so the collapse does not re-enter it. Outside auto-expand
            // mode this only lays out the container again.
            if (is_auto_expand_)
            {
                container_panel_.BeginLayout();

                RollupControlGridPanel param = (RollupControlGridPanel)sender;
                foreach (Control control in container_panel_.Controls)
                {
                    RollupControlGridPanel panel = control as RollupControlGridPanel;
                    if (panel != null && panel != param)
                    {
                        panel.ExpandChanged -= RollupControlGridPanelExpandChanged;
                        panel.Expand = false;
                        panel.ExpandChanged += RollupControlGridPanelExpandChanged;
                    }
                }

                container_panel_.EndLayout();
            }
            else
            {
                container_panel_.RefreshLayout();
            }
        }


        /// <summary>
        /// Snapshot taken when the middle button is pressed: the screen cursor position and the
        /// container's scroll values at that moment. MouseMoveEvent scrolls by the offset from this
        /// snapshot.
        /// </summary>
        private class PanelMouseScroll
        {
            public int BeginX { get; set; }
            public int BeginX_Value { get; set; }

            public int BeginY { get; set; }
            public int BeginY_Value { get; set; }

            public PanelMouseScroll()
            {
            }
        }
        /// <summary>
        /// Stores the snapshot in the Tag of the control that was pressed, replacing any earlier
        /// Tag. Each control, whether the container or a group panel, therefore tracks its own
        /// drag.
        /// </summary>
        private void MouseDownEvent(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                Control control = (Control)sender;

                PanelMouseScroll info = new PanelMouseScroll();
                info.BeginX = Cursor.Position.X;
                info.BeginX_Value = container_panel_.HScrollValue;
                info.BeginY = Cursor.Position.Y;
                info.BeginY_Value = container_panel_.VScrollValue;

                control.Tag = info;

                Cursor.Current = Cursors.SizeAll;
            }
        }
        private void MouseUpEvent(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                Control control = (Control)sender;
                // Clearing Tag ends the drag, and MouseMoveEvent then ignores moves on this
                // control.
                control.Tag = null;
            }
        }
        private void MouseMoveEvent(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                Control control = (Control)sender;
                if (control.Tag != null)
                {
                    PanelMouseScroll info = (PanelMouseScroll)control.Tag;
                    // Content follows the cursor. For example, a press at screen Y 300 with
                    // VScrollValue 50 followed by a move to Y 260 gives 50 - 260 + 300 = 90, so
                    // moving up by 40 scrolls down by 40.
                    container_panel_.VScrollValue = info.BeginY_Value - Cursor.Position.Y + info.BeginY;
                    // Horizontal scroll follows the drag only in horizontal layout. Otherwise it
                    // is held at 0.
                    if (!container_panel_.IsHorizonLayout)
                    {
                        container_panel_.HScrollValue = 0;
                    }
                    else
                    {
                        container_panel_.HScrollValue = info.BeginX_Value - Cursor.Position.X + info.BeginX;
                    }
                }
            }
        }

        /// <summary>
        /// O̊Jnƌ̐ݒĂђOvȔhʂ̔\
        /// 炩߃}ꂽOpIO݂̍ɖ܂ꍇAO̍쐬JntO閳ɏAKꍇɂO̐ݒŁA\[XrɔIȃX^b`荞݂AR[hTCYpɔ{č\[XRſ
        /// ace[V{IȕpŎgľꍇ͏hĽ߂߂Ă
        /// </summary>
        /// <param name="header_name"></param>
        /// <param name="name"></param>
        /// <param name="header_icon_name"></param>
        public void BeginGroup(string header_name, string name, string header_icon_name)
        {
            // A name already built reuses its panel with its controls and state, so the header
            // text and icon passed later are ignored. Only a new name creates and styles a panel,
            // and EndGroup registers that panel in group_dict_.
            if (!group_dict_.TryGetValue(name, out current_))
            {
                current_ = new RollupControlGridPanel();
                // GetObject gives null for a missing resource name, which leaves the panel without
                // a header icon.
                current_.HeaderIcon = (Bitmap)Properties.Resources.ResourceManager.GetObject(header_icon_name, Properties.Resources.Culture);
                current_.EditIcon = Properties.Resources.Inspector_edit;
                current_.HeaderText = header_name;

                current_.Margin = new Padding(0);
                current_.Name = name;
                current_.HeaderTextColor = Color.White;
                current_.Expand = false;
                current_.Font = container_panel_.Font;
                // An optional companion resource named header_icon_name plus "_color" sets the
                // header background from its top-left pixel. Without that resource the default
                // header color stays.
                Bitmap color = (Bitmap)Properties.Resources.ResourceManager.GetObject(header_icon_name + "_color", Properties.Resources.Culture);
                if (color != null)
                {
                    current_.HeaderBackColor = color.GetPixel(0, 0);
                }

                // wb_IȂp`FbNΏۂƂ邽߁ARollupControlGridPanelGNXpChangedC[Wbh̒
                current_.ExpandChanged += RollupControlGridPanelExpandChanged;

                // }EX{^Du̒
                current_.AddMouseDownEvent(MouseDownEvent);
                current_.AddMouseUpEvent(MouseUpEvent);
                current_.AddMouseMoveEvent(MouseMoveEvent);

                ApplicationManager.Instance.SetStatusMessage(current_, Resources.InstectorString.ScrollMessage);
            }

            // {זɂ邤߁AێŗpBeginLayout
            current_.BeginLayout();

            // Drops callbacks left from the previous group, so each group only receives callbacks
            // registered after its own BeginGroup.
            on_end_group_delegate_ = null;
        }

        /// <summary>
        /// When true, EndGroup shows each group and all its children whatever their content.
        /// InspectorView sets it only during InitializeContainerPanel.
        /// </summary>
        public bool ForceVisible { get; set; }

        public void EndGroup()
        {
            // driverێ̂łꍇALayout̑Oɓo^B
            // ڎOpl̕1Sĉ̏ƁAێꂽI꒼ɕ\̂ŁA`揈ƊȗsꂷƂB
            if (!group_dict_.ContainsValue(current_))
            {
                // ContainsValue compares references, so a reused panel is registered only once.
                group_dict_[current_.Name] = current_;
            }

            // Closes the BeginLayout opened in BeginGroup.
            current_.EndLayout();

            // `揈͊ȗ݁Ax^
            if (ForceVisible)
            {
                current_.ForceSetChildControlVisible(true);

                current_.Enabled = true;
                current_.Visible = true;
                current_.IsDisplay = true;
            }
            else
            {
                // Unless visibility is forced, it follows content. Children are shown according to
                // their own settings, and the group is shown if the container shows all groups or
                // if at least one child is visible.
                current_.SuspendLayout();

                current_.SetChildControlVisible();

                // I[ȊOOɕ\ꍇ͈ɂ`B
                if (container_panel_.IsShowAllGroups)
                {
                    current_.Visible = true;
                    current_.IsDisplay = true;
                }
                else
                {
                    // TIInvisiblȅꍇA݃OSIɔ\ɂ
                    bool ret = !current_.IsChildControlAllInvisible();
                    current_.Visible = ret;
                    current_.IsDisplay = ret;
                }

                current_.ResumeLayout();
            }

            // OgJꍇɃCxgԂ(g[)
            if (on_end_group_delegate_ != null)
            {
                // Runs after the panel's visibility has been decided, so the callbacks see its
                // final state.
                on_end_group_delegate_(current_);
            }

            // Closes the group, so further add calls need a new BeginGroup.
            current_ = null;
        }

        public void AddBreakLine(string key, string label_text)
        {
            current_.AddBreakLine(key, label_text);
        }

        /// <summary>
        /// Always requests automatic width, and passes is_new by reference to the panel's own
        /// AddInputControl.
        /// </summary>
        public Control AddInputControl(string key, string label_text, Type control_type, ref bool is_new)
        {
            return current_.AddInputControl(key, label_text, control_type, RollupControlGridPanel.ControlWidthType.Auto, ref is_new);
        }
        public void SetControlVisible(string key, bool is_visible)
        {
            current_.SetControlVisible(key, is_visible);
        }


        /// <summary>
        /// SĂ̘LXgg[p̂̂ݑSJvɂ
        /// </summary>
        /// <param name="is_expand"></param>
        public void ExpandAll(bool is_expand)
        {
            // Sets every group's expand state at once, with one container layout at EndLayout. The
            // handler is detached around each change so that auto-expand does not collapse the
            // groups being opened.
            container_panel_.BeginLayout();

            foreach (Control control in container_panel_.Controls)
            {
                RollupControlGridPanel panel = control as RollupControlGridPanel;
                if (panel != null)
                {
                    panel.ExpandChanged -= RollupControlGridPanelExpandChanged;
                    panel.Expand = is_expand;
                    panel.ExpandChanged += RollupControlGridPanelExpandChanged;
                }
            }

            container_panel_.EndLayout();
        }
        /// <summary>
        /// Only stores the flag. The next expand change reads it.
        /// </summary>
        public void SetAutoExpand(bool is_auto_expand)
        {
            is_auto_expand_ = is_auto_expand;
        }
    }
}
