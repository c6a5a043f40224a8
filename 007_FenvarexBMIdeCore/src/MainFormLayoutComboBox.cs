using System;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Toolbar combo box of the docking layouts. The first item is the built-in default layout, the
    /// others are user layouts saved under their item text. Choosing an item first saves the layout
    /// that was shown under its own name (unless it is the default), then applies the chosen one; a
    /// user layout never saved yet starts as a copy of the current arrangement.
    /// </summary>
    public class MainFormLayoutComboBox : ToolStripComboBox
    {
        private string layout_name_ = "";
        private bool is_updating_ = false;

        /// <summary>
        /// Name of the layout shown. Setting it selects the item of that name (none when absent)
        /// without applying a layout.
        /// </summary>
        public string LayoutName
        {
            get { return layout_name_; }
            set
            {
                layout_name_ = value ?? "";
                is_updating_ = true;
                SelectedIndex = Items.IndexOf(layout_name_);
                is_updating_ = false;
            }
        }

        /// <summary>
        /// Marks the default layout as shown, without applying it.
        /// </summary>
        public void SetDefaultLayoutName()
        {
            LayoutName = Items.Count > 0 ? Items[0].ToString() : "";
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (is_updating_ || SelectedIndex < 0)
            {
                return;
            }

            string name = Items[SelectedIndex].ToString();
            if (name == layout_name_)
            {
                return;
            }

            if (Items.IndexOf(layout_name_) > 0)
            {
                ApplicationSetting.SaveLayout(layout_name_);
            }

            if (SelectedIndex == 0)
            {
                ApplicationSetting.SetDefaultLayout();
            }
            else if (ApplicationSetting.IsExistLayout(name))
            {
                ApplicationSetting.SetLayoutFromName(name);
            }
            else
            {
                ApplicationSetting.SaveLayout(name);
            }
            layout_name_ = name;
        }
    }
}
