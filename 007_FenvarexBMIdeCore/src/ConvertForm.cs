/*
 * A fixed dialog with four drop-down rows that converts the saved solution file. Load selects the
 * stored indices. Convert writes the current indices back, builds an option string from them, and
 * runs each converter plug-in in turn inside ApplicationManager's Lock and Unlock while collecting
 * error messages. A single message box then shows either the output path or the errors, and the
 * dialog ends with OK.
 */
using System;
using System.Windows.Forms;
using Fenvarex.BM.Plugin.Converter;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Converts the saved solution to a .bmb beside it through the converter plug-ins, with the target,
    /// platform, character code and endian kept in the settings (ApplicationManager.Convert_*).
    /// </summary>
    public class ConvertForm : Form
    {
        /// <summary>
        /// Only each box's selected index is stored and passed on, so the item order given in the
        /// constructor defines the values.
        /// </summary>
        private readonly ComboBox target_ = new ComboBox();
        private readonly ComboBox platform_ = new ComboBox();
        private readonly ComboBox char_code_ = new ComboBox();
        private readonly ComboBox endian_ = new ComboBox();

        public ConvertForm()
        {
            Text = "Convert";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(300, 160);
            AddRow(0, "Target", target_, "Effect", "Texture");
            AddRow(1, "Platform", platform_, "Windows", "Other");
            AddRow(2, "Character code", char_code_, "UTF-8", "Shift_JIS");
            AddRow(3, "Endian", endian_, "Little", "Big");
            Button convert = new Button { Text = "Convert", Bounds = new System.Drawing.Rectangle(132, 124, 75, 25) };
            convert.Click += Button_Convert_Click;
            Button cancel = new Button { Text = "Cancel", Bounds = new System.Drawing.Rectangle(213, 124, 75, 25), DialogResult = DialogResult.Cancel };
            Controls.Add(convert);
            Controls.Add(cancel);
            CancelButton = cancel;
            Load += ConvertForm_Load;
        }

        /// <summary>
        /// Rows are 27 pixels apart. Row 2, for example, puts its label at y = 69 and its box at y
        /// = 66.
        /// </summary>
        private void AddRow(int row, string text, ComboBox box, params string[] items)
        {
            Controls.Add(new Label { Text = text, Bounds = new System.Drawing.Rectangle(12, 15 + row * 27, 100, 20) });
            // DropDownList lets the user pick only listed items, so the value read back is an
            // index into these items.
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Items.AddRange(items);
            box.Bounds = new System.Drawing.Rectangle(118, 12 + row * 27, 170, 21);
            Controls.Add(box);
        }

        private static void SelectIndex(ComboBox box, int index)
        {
            // An out-of-range stored value falls back to the first item. A stored 5 or -1 for
            // Endian, for example, selects "Little".
            box.SelectedIndex = (index >= 0 && index < box.Items.Count) ? index : 0;
        }

        /// <summary>
        /// Shows the saved settings.
        /// </summary>
        public void ConvertForm_Load(object sender, EventArgs e)
        {
            SelectIndex(target_, ApplicationManager.Instance.Convert_Target);
            SelectIndex(platform_, ApplicationManager.Instance.Convert_Platform);
            SelectIndex(char_code_, ApplicationManager.Instance.Convert_CharCode);
            SelectIndex(endian_, ApplicationManager.Instance.Convert_Endian);
        }

        /// <summary>
        /// Keeps the settings and converts the solution file with every converter plug-in.
        /// </summary>
        public void Button_Convert_Click(object sender, EventArgs e)
        {
            ApplicationManager.Instance.Convert_Target = target_.SelectedIndex;
            ApplicationManager.Instance.Convert_Platform = platform_.SelectedIndex;
            ApplicationManager.Instance.Convert_CharCode = char_code_.SelectedIndex;
            ApplicationManager.Instance.Convert_Endian = endian_.SelectedIndex;

            // The file on disk is what gets converted. A missing name or file stops here with a
            // prompt, after the choices have already been stored.
            string in_file = SolutionManager.Instance.Filename;
            if (string.IsNullOrEmpty(in_file) || !System.IO.File.Exists(in_file))
            {
                System.Windows.Forms.MessageBox.Show("Save the solution before converting it.", Text);
                return;
            }
            // The output is written next to the input with only the extension changed, so
            // "scene.sln" becomes "scene.bmb" in the same folder.
            string out_file = System.IO.Path.ChangeExtension(in_file, ".bmb");
            // The indices go out as plain numbers. With every first item chosen, this reads
            // "--target=0 --platform=0 --charcode=0 --endian=0".
            string option = string.Format("--target={0} --platform={1} --charcode={2} --endian={3}",
                target_.SelectedIndex, platform_.SelectedIndex, char_code_.SelectedIndex, endian_.SelectedIndex);
            var arg = new ConverterArgs(in_file, out_file, option, System.IO.Path.GetDirectoryName(out_file));

            string errors = string.Empty;
            // Unlock sits in finally, so an exception thrown by a plug-in does not leave the
            // application locked.
            ApplicationManager.Instance.Lock();
            try
            {
                foreach (IConverterPlugin c in PluginManager.Instance.ConverterPlugins)
                {
                    // A plug-in counts as failed if it returns false or leaves Result false, and
                    // its message is appended on its own line.
                    if (!c.ConvertToBMB(arg) || !arg.Result)
                    {
                        errors += arg.ErrorMessage + "\n";
                    }
                    // One args object is shared by all plug-ins, so its result and message are
                    // reset before the next one runs. Otherwise one failure would be reported
                    // again for every later plug-in.
                    arg.Result = true;
                    arg.ErrorMessage = string.Empty;
                }
            }
            finally
            {
                ApplicationManager.Instance.Unlock();
            }
            // An empty error string means no plug-in failed, so the output path is shown instead.
            System.Windows.Forms.MessageBox.Show(errors.Length == 0 ? out_file : errors, Text);
            DialogResult = DialogResult.OK;
            if (Visible) Close();
        }
    }
}
