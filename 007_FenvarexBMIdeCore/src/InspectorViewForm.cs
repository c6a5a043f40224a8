/*
 * Dockable form that hosts one InspectorView and saves its auto-expand setting and the names of
 * expanded groups. The parameter constructor restores auto-expand at once. It keeps the saved name
 * list until the Shown handler has run InitializeContainerPanel and can apply it. GetPersistString
 * writes both values back for the next session.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.Control;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    public partial class InspectorViewForm : DockingFormBase, NeedFormCloseReleaseInterface
    {
        private InspectorView view_;
        /// <summary>
        /// Held from construction until the first Shown, and null when there is nothing to restore.
        /// </summary>
        private Dictionary<string, string> param_dict_;

        public InspectorViewForm()
        {
            InitializeComponent();

            view_ = new InspectorView(this);
            view_.Dock = DockStyle.Fill;
            // The building flag is set while the view is docked into the form, so the resize that
            // causes does not trigger a container layout.
            view_.SetBuildingFlag(true);
            Controls.Add(view_);

            ApplicationManager.Instance.AddNeedFormCloseRelease(this);

            view_.SetBuildingFlag(false);

            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, false);
        }

        public InspectorViewForm(Dictionary<string, string> param_dict) : this()
        {
            string str;
            if (param_dict.TryGetValue("AutoExpand", out str))
            {
                // Any value other than bool.TrueString, which is "True", turns auto-expand off.
                view_.AutoExpand = str == bool.TrueString;
            }

            // oCǂ݂AInspectorView̐ݒĂêꏊi񂾁A
            // ܂݂ĂȂArollupPanel̏񖳂߁A͈ڂ߂ׂSĴŎgꏊ͈ŖȂInspectorViewForm
            // ɈϏQăRâB
            if (param_dict.ContainsKey("ExpandPanelNameList"))
            {
                param_dict_ = param_dict;
            }
        }

        protected override string GetPersistString()
        {
            Dictionary<string, string> param_dict = new Dictionary<string, string>();
            param_dict["AutoExpand"] = view_.AutoExpand.ToString();
            param_dict["ExpandPanelNameList"] = DockingFormManager.ToCsv(view_.ExpandPanelNameList);
            return base.GetPersistString() + DockingFormManager.MakeParamString(param_dict);
        }

        private void InspectorViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unregisters the view and then the form from ApplicationManager.
            view_.OnClose();
            ApplicationManager.Instance.RemoveNeedFormCloseRelease(this);
        }

        public void Release()
        {
            view_.OnClose();
        }

        private void InspectorViewForm_Shown(object sender, EventArgs e)
        {
            Refresh();
            view_.InitializeContainerPanel();

            if (param_dict_ != null)
            {
                // The indexer is safe here because param_dict_ is only kept when this key exists.
                string panel_name_list_csv = param_dict_["ExpandPanelNameList"];
                // An empty list leaves every group in its built state. The saved dictionary is
                // dropped after its first use.
                if (!string.IsNullOrEmpty(panel_name_list_csv))
                {
                    view_.ExpandPanelNameList = new List<string>(DockingFormManager.FromCsv(panel_name_list_csv));
                }
                param_dict_ = null;
            }

            ApplicationManager.Instance.RefreshInspectorContainer();
        }

        private void InspectorViewForm_Enter(object sender, EventArgs e)
        {
            view_.Invalidate();
        }
    }
}
