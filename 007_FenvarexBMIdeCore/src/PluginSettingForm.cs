/*
 * The form builds one row per plug-in from PluginManager's enumeration. Each entry's Key is the
 * kind shown in the second column, and its Value holds the plug-ins of that kind. Each row keeps
 * its IPlugin in Tag, so the handlers act on the plug-in object directly. Changes take effect at
 * once; Close only dismisses the form and undoes nothing.
 */
using System;
using System.Windows.Forms;
using Fenvarex.BM.Plugin;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Lists the loaded plug-ins by kind; the check turns a plug-in's Enable on or off, and Settings
    /// opens the chosen plug-in's own dialog when it has one.
    /// </summary>
    public class PluginSettingForm : Form
    {
        private readonly ListView list_ = new ListView();
        private readonly Button config_ = new Button();

        public PluginSettingForm()
        {
            Text = "Plug-ins";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(520, 300);
            list_.SetBounds(12, 12, 496, 240);
            list_.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            list_.View = View.Details;
            list_.CheckBoxes = true;
            list_.FullRowSelect = true;
            list_.MultiSelect = false;
            list_.Columns.Add("Name", 180);
            list_.Columns.Add("Kind", 90);
            list_.Columns.Add("Version", 70);
            list_.Columns.Add("Description", 150);
            foreach (var kind in PluginManager.Instance.PlugsEnumerater())
            {
                foreach (IPlugin plugin in kind.Value)
                {
                    var item = new ListViewItem(new[] { plugin.DisplayName, kind.Key, plugin.PluginVersion, plugin.Description });
                    item.Tag = plugin;
                    // Checked is set before the ItemChecked handler is attached, so filling the
                    // list does not write Enable back to the plug-ins.
                    item.Checked = plugin.Enable;
                    list_.Items.Add(item);
                }
            }
            list_.ItemChecked += (s, e) => ((IPlugin)e.Item.Tag).Enable = e.Item.Checked;
            // Settings is enabled only while a row is selected and its plug-in has a config
            // dialog. With MultiSelect off, at most one row can be selected.
            list_.SelectedIndexChanged += (s, e) => config_.Enabled = Selected != null && Selected.HasConfigDialog;

            config_.Text = "Settings";
            config_.Enabled = false;
            config_.SetBounds(352, 264, 75, 25);
            config_.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // The button can only be clicked while enabled, which requires Selected to be
            // non-null.
            config_.Click += (s, e) => Selected.ShowConfigDialog();
            Button close = new Button { Text = "Close", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            close.SetBounds(433, 264, 75, 25);
            Controls.AddRange(new System.Windows.Forms.Control[] { list_, config_, close });
            CancelButton = close;
        }

        private IPlugin Selected
        {
            // Returns null when no row is selected.
            get { return list_.SelectedItems.Count > 0 ? (IPlugin)list_.SelectedItems[0].Tag : null; }
        }
    }
}
