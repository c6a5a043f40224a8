/*
 * The form holds the patterns only as grid text between Show and OK. MakeClip parses the rows
 * again for each preview paint and again for Apply. Show must run first, because the key_ it sets
 * names the property Apply writes. The form is shown modeless; OK applies and then closes, Cancel
 * only closes. Both paths end in OnFormClosed, which stores the window's place for the next Show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvarex.BM.IDEParam;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Edits the patterns (frame count, left, top, width, height) of a node's TextureClipAnim given by
    /// its UberParamStorage key. The preview panel shows the chosen pattern's rectangle over the unit
    /// texture square; OK writes the edited patterns to the selected nodes as one undo step. The
    /// window's place is kept in the settings.
    /// </summary>
    public class InspectorTextureEditForm : Form
    {
        /// <summary>
        /// Window location and size, saved in Setting.xml.
        /// </summary>
        public struct InspectorTextureEditFormSettingInfo
        {
            public Point Location { get; set; }
            public Size Size { get; set; }
        }

        private readonly DataGridView grid_ = new DataGridView();
        private readonly CheckBox repeat_ = new CheckBox();
        private readonly Panel preview_ = new Panel();
        private InspectorTextureEditInputControl input_;
        private string key_;

        public InspectorTextureEditForm()
        {
            Text = "Texture pattern";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(560, 300);

            grid_.SetBounds(12, 12, 330, 240);
            grid_.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid_.AllowUserToAddRows = true;
            grid_.AllowUserToDeleteRows = true;
            foreach (string column in new[] { "Frame", "Left", "Top", "Width", "Height" })
            {
                grid_.Columns.Add(column, column);
            }
            // Changing the selected row repaints the preview so the yellow highlight follows the
            // current row.
            grid_.SelectionChanged += (s, e) => preview_.Invalidate();

            preview_.SetBounds(352, 12, 196, 196);
            preview_.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            preview_.BackColor = Color.Black;
            preview_.Paint += Preview_Paint;
            // Mouse presses on the preview reach Preview_MouseDown through input_, whose MouseDown
            // handler takes only the mouse arguments.
            input_ = new InspectorTextureEditInputControl(preview_);
            input_.MouseDown += Preview_MouseDown;

            repeat_.Text = "Repeat";
            repeat_.SetBounds(352, 216, 196, 20);
            repeat_.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            Button ok = new Button { Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            ok.SetBounds(392, 264, 75, 25);
            ok.Click += (s, e) => { Apply(); Close(); };
            Button cancel = new Button { Text = "Cancel", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            cancel.SetBounds(473, 264, 75, 25);
            cancel.Click += (s, e) => Close();
            Controls.AddRange(new System.Windows.Forms.Control[] { grid_, preview_, repeat_, ok, cancel });
            // Add appends a one-frame pattern over the whole texture; Up and Down reorder the current row.
            AddButton("Add", 12, (s, e) => SelectRow(grid_.Rows.Add(1, 0f, 0f, 1f, 1f)));
            // Delete goes through CurrentRow, so it never targets the grid's trailing new row,
            // which DataGridView cannot remove.
            AddButton("Delete", 93, (s, e) => { if (CurrentRow() >= 0) grid_.Rows.RemoveAt(CurrentRow()); });
            AddButton("Up", 174, (s, e) => MoveRow(-1));
            AddButton("Down", 255, (s, e) => MoveRow(1));
            CancelButton = cancel;
        }

        /// <summary>
        /// Each extra button sits at the bottom left on the same line as OK and Cancel; the x
        /// values 12, 93, 174 and 255 leave 6 px between 75-px buttons.
        /// </summary>
        private void AddButton(string text, int x, EventHandler click)
        {
            Button button = new Button { Text = text, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            button.SetBounds(x, 264, 75, 25);
            button.Click += click;
            Controls.Add(button);
        }

        /// <summary>
        /// The current pattern row, -1 when none (or the grid's new row) is current.
        /// </summary>
        private int CurrentRow()
        {
            return grid_.CurrentCell != null && !grid_.Rows[grid_.CurrentCell.RowIndex].IsNewRow ? grid_.CurrentCell.RowIndex : -1;
        }

        private void SelectRow(int index)
        {
            grid_.CurrentCell = grid_.Rows[index].Cells[0];
            preview_.Invalidate();
        }

        private void MoveRow(int step)
        {
            // For example, with rows A, B, C and the new row, moving B down removes B and inserts
            // it at 2, giving A, C, B. Moving C down is refused, because index 3 is the new row,
            // so no row ever passes below it.
            int i = CurrentRow(), j = i + step;
            if (i < 0 || j < 0 || j >= grid_.Rows.Count || grid_.Rows[j].IsNewRow) return;
            DataGridViewRow row = grid_.Rows[i];
            grid_.Rows.RemoveAt(i);
            grid_.Rows.Insert(j, row);
            SelectRow(j);
        }

        /// <summary>
        /// A click on the preview makes the last pattern drawn under the pointer current.
        /// </summary>
        private void Preview_MouseDown(MouseEventArgs e)
        {
            // The click is turned into texture units. On a 196-px panel, a click at (49, 98) gives
            // u = 0.25 and v = 0.5.
            float u = e.X / (float)preview_.ClientSize.Width, v = e.Y / (float)preview_.ClientSize.Height;
            int row = -1;
            // The loop checks every row and keeps the last hit, so where rectangles overlap the
            // later row wins. This matches the paint, which draws later rectangles over earlier
            // ones. Edges count as inside, and rows with any unparsable cell are ignored.
            foreach (DataGridViewRow r in grid_.Rows)
            {
                float left, top, width, height;
                if (!r.IsNewRow && float.TryParse(Convert.ToString(r.Cells[1].Value), out left) && float.TryParse(Convert.ToString(r.Cells[2].Value), out top)
                    && float.TryParse(Convert.ToString(r.Cells[3].Value), out width) && float.TryParse(Convert.ToString(r.Cells[4].Value), out height)
                    && left <= u && u <= left + width && top <= v && v <= top + height)
                {
                    row = r.Index;
                }
            }
            // A click on empty space leaves the current row unchanged.
            if (row >= 0) SelectRow(row);
        }

        /// <summary>
        /// Shows the patterns of the node's TextureClipAnim named by key.
        /// </summary>
        public void Show(NodeBase node, string key)
        {
            key_ = key;
            // The key names a property of UberParamStorage, which is read from node.UberParam. If
            // the value is not a TextureClipAnim, clip is null: the grid is left empty and the
            // Repeat box keeps its previous state.
            TextureClipAnim clip = Util.DotNet.Instance.GetProperty<UberParamStorage>(key).GetValue(node.UberParam, null) as TextureClipAnim;
            grid_.Rows.Clear();
            if (clip != null)
            {
                foreach (TexturePattern p in clip.TexturePatternArray)
                {
                    grid_.Rows.Add(p.FrameCount, p.Left, p.Top, p.Width, p.Height);
                }
                repeat_.Checked = clip.IsRepeatPattern;
            }
            Text = node.Name + " - " + key;

            InspectorTextureEditFormSettingInfo setting = ApplicationManager.Instance.InspectorTextureEditFormSetting;
            // A saved size with zero width or height counts as nothing saved, so the window is
            // centred on its parent instead of taking the stored place.
            if (setting.Size.Width > 0 && setting.Size.Height > 0)
            {
                Location = setting.Location;
                Size = setting.Size;
            }
            else
            {
                StartPosition = FormStartPosition.CenterParent;
            }
            Show();
        }

        /// <summary>
        /// The patterns as typed; rows with a value that is no number are left out.
        /// </summary>
        private TextureClipAnim MakeClip()
        {
            TextureClipAnim clip = new TextureClipAnim();
            foreach (DataGridViewRow row in grid_.Rows)
            {
                if (row.IsNewRow) continue;
                int frame;
                float left, top, width, height;
                // Rows are parsed with the current culture, and a row is dropped if any of its
                // five cells fails. For example, a row of 2, 0, 0, 0.5 and "abc" adds nothing, and
                // neither does a row with a blank cell.
                if (int.TryParse(Convert.ToString(row.Cells[0].Value), out frame)
                    && float.TryParse(Convert.ToString(row.Cells[1].Value), out left)
                    && float.TryParse(Convert.ToString(row.Cells[2].Value), out top)
                    && float.TryParse(Convert.ToString(row.Cells[3].Value), out width)
                    && float.TryParse(Convert.ToString(row.Cells[4].Value), out height))
                {
                    clip.AddPattern(frame, left, top, width, height);
                }
            }
            clip.IsRepeatPattern = repeat_.Checked;
            return clip;
        }

        private void Apply()
        {
            // The parsed clip is written under key_, and then a repaint is requested with
            // SceneView set, so the scene shows the new patterns.
            SolutionManager.Instance.SetValue(true, key_, MakeClip());
            RepaintDetail detail = new RepaintDetail();
            detail.SceneView = true;
            ApplicationManager.Instance.Repaint(detail);
        }

        private void Preview_Paint(object sender, PaintEventArgs e)
        {
            // Patterns are in texture units (0..1) over the whole preview square.
            float w = preview_.ClientSize.Width, h = preview_.ClientSize.Height;
            using (Pen pen = new Pen(Color.Yellow))
            {
                TextureClipAnim clip = MakeClip();
                // The highlight uses the grid's current row index; -1 when no cell is current,
                // which leaves every rectangle gray.
                int index = grid_.CurrentCell != null ? grid_.CurrentCell.RowIndex : -1;
                for (int i = 0; i < clip.PatternCount; i++)
                {
                    TexturePattern p = clip.TexturePatternArray[i];
                    pen.Color = i == index ? Color.Yellow : Color.Gray;
                    // For example, a pattern of left 0.25, top 0.5, width 0.5 and height 0.25 on a
                    // 196-px square draws at (49, 98), 98 wide and 49 high.
                    e.Graphics.DrawRectangle(pen, p.Left * w, p.Top * h, p.Width * w, p.Height * h);
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The place is stored on every close, whether by OK, Cancel or the window's close box.
            ApplicationManager.Instance.InspectorTextureEditFormSetting = new InspectorTextureEditFormSettingInfo { Location = Location, Size = Size };
            base.OnFormClosed(e);
        }
    }
}
