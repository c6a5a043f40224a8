/*
 * Builds a fixed-size modal folder prompt with a path box, a browse button, a check box, and OK
 * and Cancel buttons. The path box can be typed into or filled from a folder browser that opens at
 * the current text. The caller presets or reads ExportPath and ExcludeHeddenEmmiter around
 * ShowDialog, and both pass straight through to the controls.
 */
using System;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Asks for the folder the solution and its assets are exported to, and whether hidden emitters
    /// are left out. OK is taken only with an existing folder.
    /// </summary>
    public class ExportForm : Form
    {
        private readonly TextBox path_ = new TextBox();
        private readonly CheckBox exclude_hidden_ = new CheckBox();

        public ExportForm()
        {
            Text = "Export to folder";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 100);
            path_.Bounds = new System.Drawing.Rectangle(12, 12, 315, 21);
            Button browse = new Button { Text = "...", Bounds = new System.Drawing.Rectangle(333, 11, 75, 23) };
            browse.Click += (s, e) =>
            {
                // The browser opens at whatever path is typed; cancelling it leaves the text as it
                // was.
                using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = path_.Text })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK) path_.Text = dialog.SelectedPath;
                }
            };
            exclude_hidden_.Text = "Exclude hidden emitters";
            exclude_hidden_.Bounds = new System.Drawing.Rectangle(12, 40, 300, 20);
            Button ok = new Button { Text = "OK", Bounds = new System.Drawing.Rectangle(252, 68, 75, 23) };
            // OK has no DialogResult of its own. A click, or Enter through AcceptButton, with an
            // empty box or a path that is not an existing directory leaves the dialog open without
            // a message.
            ok.Click += (s, e) =>
            {
                if (System.IO.Directory.Exists(path_.Text))
                {
                    DialogResult = DialogResult.OK;
                }
            };
            // Cancel closes through its DialogResult and also answers Escape through CancelButton.
            Button cancel = new Button { Text = "Cancel", Bounds = new System.Drawing.Rectangle(333, 68, 75, 23), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new System.Windows.Forms.Control[] { path_, browse, exclude_hidden_, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string ExportPath
        {
            get { return path_.Text; }
            set { path_.Text = value; }
        }

        public bool ExcludeHeddenEmmiter
        {
            get { return exclude_hidden_.Checked; }
            set { exclude_hidden_.Checked = value; }
        }
    }
}
