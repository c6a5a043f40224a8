/*
 * A small dialog for choosing the database folder. The combo box starts with the given folder as
 * its text and the history as its items, and the browse button opens a folder picker at the
 * current text. On OK, a non-blank entry is trimmed, given a trailing separator, and exposed
 * through DatabaseDir along with the reordered history. Cancel leaves both properties as they were
 * passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Chooses the database folder, typed, browsed or picked from the history. On OK the chosen
    /// folder heads the history (without repeats, at most HistoryMax entries).
    /// </summary>
    public class DatabaseAssignmentForm : Form
    {
        private const int HistoryMax = 10;
        private readonly ComboBox folder_ = new ComboBox();

        public DatabaseAssignmentForm(string database_dir, List<string> history)
        {
            Text = "Database";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 72);
            DatabaseDir = database_dir;
            // Copied, so the caller's list is not changed by the dialog. A null history starts
            // empty.
            DatabaseDirHistory = new List<string>(history ?? new List<string>());

            folder_.Bounds = new System.Drawing.Rectangle(12, 12, 315, 21);
            folder_.Items.AddRange(DatabaseDirHistory.ToArray());
            folder_.Text = database_dir;
            Button browse = new Button { Text = "...", Bounds = new System.Drawing.Rectangle(333, 11, 75, 23) };
            browse.Click += (s, e) =>
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = folder_.Text })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK) folder_.Text = dialog.SelectedPath;
                }
            };
            Button ok = new Button { Text = "OK", Bounds = new System.Drawing.Rectangle(252, 40, 75, 23) };
            ok.Click += (s, e) =>
            {
                // A blank entry leaves the dialog open, because DialogResult is not set.
                if (folder_.Text.Trim().Length == 0) return;
                // Ends with a separator, as DatabaseManager's sub-folder paths append to it.
                DatabaseDir = folder_.Text.Trim();
                // For example, "data\db" becomes "data\db\", while "data/db/" is kept as it is.
                if (!DatabaseDir.EndsWith("\\") && !DatabaseDir.EndsWith("/")) DatabaseDir += "\\";
                // Example: history [b\, a\, c\] with the choice a\ gives [a\, b\, c\], cut to ten
                // entries. Matching is by exact string, so "a\" and "A\" count as different.
                DatabaseDirHistory = new[] { DatabaseDir }.Concat(DatabaseDirHistory.Where(d => d != DatabaseDir)).Take(HistoryMax).ToList();
                DialogResult = DialogResult.OK;
            };
            Button cancel = new Button { Text = "Cancel", Bounds = new System.Drawing.Rectangle(333, 40, 75, 23), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new System.Windows.Forms.Control[] { folder_, browse, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Holds the folder that was passed in until OK stores the normalized choice.
        /// </summary>
        public string DatabaseDir { get; private set; }

        public List<string> DatabaseDirHistory { get; private set; }
    }
}
