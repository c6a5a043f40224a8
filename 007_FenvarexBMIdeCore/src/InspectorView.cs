/*
 * User control that shows a toolbar, a label describing the node selection, and a container of
 * inspector groups. It rebuilds the groups through InspectorBuilder when asked. The constructor
 * creates one builder over ContainerPanel and registers the view with ApplicationManager, and
 * OnClose unregisters it. The overload of Refresh that takes a node list updates the label and,
 * for a non-empty selection, runs IdeNodeInspectorBuilder.Build inside a suspended layout with the
 * building flag set. MakeResIdeNodeForInspector prepares the parameters passed to that build by
 * merging the selected nodes' values. Toolbar buttons expand or collapse all groups, toggle
 * auto-expand and switch horizontal layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Fenvarex.Control;
using Fenvarex.Util;
using Fenvarex.BM.IDEParam;

namespace Fenvarex.BM.IdeCore
{
    using Control = System.Windows.Forms.Control;

    public partial class InspectorView : UserControl
    {
        private InspectorBuilder inspector_builder_;

        public InspectorView(InspectorViewForm parent_form)
        {
            InitializeComponent();

            // AutoExpand only reads the button here. Its setter calls inspector_builder_, so it
            // cannot run before this line.
            inspector_builder_ = new InspectorBuilder(ContainerPanel, AutoExpand);

            ApplicationManager.Instance.AddInspectorContainer(this);
            // Starts with the no-selection text.
            RefreshNodeSelectMessageLabel(null);

            // ̃C[W
            HorizonLayoutButton.Checked = ContainerPanel.IsHorizonLayout = ApplicationManager.Instance.IsHorizonLayout;
        }

        internal void SetBuildingFlag(bool enable)
        {
            inspector_builder_.SetBuildingFlag(enable);
        }

        /// <summary>
        /// Hides Control.Refresh and only calls it. The rebuild is the overload that takes a node
        /// list.
        /// </summary>
        new public void Refresh()
        {
            base.Refresh();
        }

        /// <summary>
        /// Stored as the toolbar button's checked state. Setting it also pushes the value to the
        /// builder, and the button's CheckedChanged handler pushes it again when the value changes.
        /// </summary>
        public bool AutoExpand
        {
            get { return AutoExpandButton.Checked; }
            set
            {
                AutoExpandButton.Checked = value;
                inspector_builder_.SetAutoExpand(AutoExpand);
            }
        }
        /// <summary>
        /// The getter lists the names of expanded groups in container order. The form saves this
        /// list and restores it through the setter.
        /// </summary>
        public List<string> ExpandPanelNameList
        {
            get
            {
                List<string> list = new List<string>();
                foreach (Control control in ContainerPanel.Controls)
                {
                    RollupControlGridPanel panel = control as RollupControlGridPanel;

                    if (panel != null && panel.Expand)
                    {
                        list.Add(panel.Name);
                    }
                }
                return list;
            }
            set
            {
                // The dictionary acts as a set, so duplicate names in the input do no harm.
                Dictionary<string, string> name_dict = new Dictionary<string, string>();
                foreach (string name in value)
                {
                    name_dict[name] = name;
                }

                foreach (Control control in ContainerPanel.Controls)
                {
                    RollupControlGridPanel panel = control as RollupControlGridPanel;
                    if (panel != null)
                    {
                        panel.EnableExpandChanged = false;
                        // Each group is expanded exactly when its name is in the list. Groups that
                        // are not named are collapsed, and names with no matching group are
                        // ignored.
                        panel.Expand = name_dict.ContainsKey(panel.Name);
                        panel.EnableExpandChanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// I̋OđİقɎ{ƁIO݂̍ɖ܂ꍇAO̍쐬JntO閳ɏAKꍇɂO̐ݒŁA
        /// \[XrɔIȃX^b`荞݂AR[hTCYpɔ{č\[XRſace[V{IȕpŎgľꍇ͏hĽ߂߂Ă
        /// </summary>
        public void InitializeContainerPanel()
        {
            // Builds the groups once with no selection (null names and null parameters) while
            // ForceVisible is on, then hides the container again. LockWindowUpdate freezes
            // painting of the container for the whole build and is released with a zero handle at
            // the end. DoEvents first lets pending messages run before the wait cursor appears.
            Application.DoEvents();
            using (new CursorChange(Cursors.WaitCursor))
            {
                Fenvarex.Util.Win32.LockWindowUpdate(ContainerPanel.Handle);
                this.ContainerPanel.Visible = true;
                this.ContainerPanel.Visible = true;
                inspector_builder_.ForceVisible = true;
                ContainerPanel.SuspendLayout();
                SetBuildingFlag(true);
                IdeNodeInspectorBuilder.Build(inspector_builder_, null, null);
                SetBuildingFlag(false);
                // ResumeLayout(false) followed by PerformLayout runs a single layout after the
                // build rather than one for each added control.
                ContainerPanel.ResumeLayout(false);
                ContainerPanel.PerformLayout();
                inspector_builder_.ForceVisible = false;
                this.ContainerPanel.Visible = false;
                Fenvarex.Util.Win32.LockWindowUpdate(System.IntPtr.Zero);
            }
        }

        /// <summary>
        /// p();LforTR[hɓo^
        /// </summary>
        public void OnClose()
        {
            ApplicationManager.Instance.RemoveInspectorContainer(this);
        }

        /// <summary>
        /// Chooses the label text from the selection size. A null or empty list shows the
        /// no-selection text, one node appends that node's name, and more than one node shows the
        /// multi-selection text in red.
        /// </summary>
        public void RefreshNodeSelectMessageLabel(List<NodeBase> selected_node_list)
        {
            if (selected_node_list == null || selected_node_list.Count == 0)
            {
                NodeSelectMessageLabel.ForeColor = SystemColors.ControlText;
                NodeSelectMessageLabel.Text = Resources.InstectorString.NoSelectNode;
            }
            else if (selected_node_list.Count == 1)
            {
                NodeSelectMessageLabel.ForeColor = SystemColors.ControlText;
                NodeSelectMessageLabel.Text = Resources.InstectorString.SingleSelectedNode + selected_node_list[0].Name;
            }
            else
            {
                NodeSelectMessageLabel.ForeColor = Color.Red;
                NodeSelectMessageLabel.Text = Resources.InstectorString.MultiSelectedNode;
            }
            NodeSelectMessagePanel.Refresh();
        }

        /// <summary>
        /// I(t@NVȊԎg)mۂꍇA]m[hꊇݒUIɔfB
        /// c/[hݒ肪Ĕfff[^ɔfȂs
        /// </summary>
        /// <param name="selected_node_list"></param>
        public void Refresh(List<NodeBase> selected_node_list, Dictionary<string, string> node_name_dict, ResIdeNodeForInspector for_inspector)
        {
            // Does nothing while the view has no parent. After the label update,
            // selected_node_list.Count is read directly, so the list must not be null.
            if (this.Parent == null)
            {
                return;
            }

            RefreshNodeSelectMessageLabel(selected_node_list);

            if (selected_node_list.Count == 0)
            {
                // An empty selection only hides the container, and the groups keep their controls
                // and expand state.
                ContainerPanel.Visible = false;
            }
            else
            {
                // Publishes the selection count and the first node's name through SeriarizeUtility
                // before the build.
                SeriarizeUtility.SelectedNodeCount = selected_node_list.Count;
                SeriarizeUtility.SelectedNodeName = selected_node_list[0].Name;

                // Both branches rebuild the same way. A hidden container is shown only after the
                // layout, so it appears already laid out.
                if (ContainerPanel.Visible)
                {
                    // SuspendLayout,ResumeLayout̊ԂĂ݂ÂBYTƂŕʓrBuildingɏoB
                    ContainerPanel.SuspendLayout();
                    SetBuildingFlag(true);
                    IdeNodeInspectorBuilder.Build(inspector_builder_, node_name_dict, for_inspector);
                    SetBuildingFlag(false);
                    ContainerPanel.ResumeLayout(false);
                    ContainerPanel.PerformLayout();
                }
                else
                {
                    ContainerPanel.SuspendLayout();
                    SetBuildingFlag(true);
                    IdeNodeInspectorBuilder.Build(inspector_builder_, node_name_dict, for_inspector);
                    SetBuildingFlag(false);
                    ContainerPanel.ResumeLayout(false);
                    ContainerPanel.PerformLayout();
                    ContainerPanel.Visible = true;
                }
            }
        }

        /// <summary>
        /// IO\
        /// </summary>
        public class ResIdeNodeForInspector
        {
            /// <summary>
            /// Parameter set that Build receives for the selection.
            /// </summary>
            public UberParamStorage UberParam { get; set; }
            /// <summary>
            /// Names of parameters whose values differ between the selected nodes, with each name
            /// as both key and value.
            /// </summary>
            public Dictionary<string, string> MultipleSelectionParamNameDict { get; set; }
        }
        /// <summary>
        /// m[h炱̃p[^IULX𐶐
        /// ʏ͑Iȃm[hp[^Xp[^IĂꍇ͂̃p[^
        /// }`Ipꍇ͑Iȃm[hSĂ݂ē͂vfXl𔽉fƂB
        /// ̃lꍇ͉̂̂[l(double͍ŏl)
        /// }`Ipʂŕ΂̂p[^̏ꍇA̓MtɎg(bool͐^ƂȂn)
        /// </summary>
        /// <param name="selected_node_list">IꂽmhXg</param>
        /// <returns></returns>
        static public ResIdeNodeForInspector MakeResIdeNodeForInspector(List<NodeBase> selected_node_list)
        {
            // With one node, the result shares that node's own UberParam object. With several
            // nodes, a new storage is filled one property at a time: each property tagged with
            // DataNodeParameterAttribute takes the value of the first node the attribute applies
            // to. If a later applicable node differs, the property falls back to the value of a
            // new UberParamStorage and its name is recorded. For example, Width values of 10, 10
            // and 20 give the default Width, and Width is listed. An empty list leaves every
            // property at its default.
            ResIdeNodeForInspector ret = new ResIdeNodeForInspector();
            ret.MultipleSelectionParamNameDict = new Dictionary<string, string>();

            if (selected_node_list.Count == 1)
            {
                ret.UberParam = selected_node_list[0].UberParam;
            }
            else
            {
                // fBt@NgUberParamStpɂāAʂf[^az
                ret.UberParam = new UberParamStorage();
                UberParamStorage default_param = new UberParamStorage();
                foreach (PropertyInfo p in typeof(UberParamStorage).GetProperties())
                {
                    DataNodeParameterAttribute[] attrs = DotNet.Instance.GetCustomAttributes<DataNodeParameterAttribute>(p);
                    foreach (DataNodeParameterAttribute attr in attrs)
                    {
                        // Reset for each attribute, so a property with several attributes is
                        // checked again for each of them.
                        bool is_first = true;
                        foreach (NodeBase node in selected_node_list)
                        {
                            if (attr.IsContains(node.DataNodeParameterString))
                            {
                                if (is_first)
                                {
                                    is_first = false;
                                    p.SetValue(ret.UberParam, p.GetValue(node.UberParam, null), null);
                                }
                                else
                                {
                                    if (!p.GetValue(ret.UberParam, null).Equals(p.GetValue(node.UberParam, null)))
                                    {
                                        p.SetValue(ret.UberParam, p.GetValue(default_param, null), null);
                                        ret.MultipleSelectionParamNameDict[p.Name] = p.Name;
                                        // Once a difference is found, the remaining nodes are
                                        // skipped for this attribute.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        //////////////////////////////////////////////////////////////////////////////////
        //
        // RgXgI̊́CEg[rhoIȂ

        private void AllOpenButton_Click(object sender, EventArgs e)
        {
            inspector_builder_.ExpandAll(true);
        }

        private void AllCloseButton_Click(object sender, EventArgs e)
        {
            inspector_builder_.ExpandAll(false);
        }

        /// <summary>
        /// Handles the auto-expand button and keeps the builder in step with it.
        /// </summary>
        private void toolStripButton1_CheckedChanged(object sender, EventArgs e)
        {
            inspector_builder_.SetAutoExpand(AutoExpand);
        }

        private void HorizonLayoutButton_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only on a real change. The constructor sets the container first and the button
            // second, so the event it raises there finds them equal and adds no layout.
            if (ContainerPanel.IsHorizonLayout != HorizonLayoutButton.Checked)
            {
                ContainerPanel.IsHorizonLayout = HorizonLayoutButton.Checked;
                ContainerPanel.RefreshLayout();
            }
        }
    }
}
