/*
 * Lays out a vertical list of labelled input controls and titled divider lines inside a
 * collapsible panel. It also offers group copy, paste, import, export and reset through a context
 * menu, and accepts dropped .bmgrp files. Callers add rows by key between BeginLayout and
 * EndLayout. New controls are parented to the panel only in EndLayout, which then runs MakeLayout
 * to place every visible row from top to bottom. Labels and dividers are not child controls:
 * MakeLayout stores their positions in each row and OnPaint draws them. Row visibility is kept in
 * the row records and reaches the real controls only through SetChildControlVisible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using Fenvarex.Control.Properties;

namespace Fenvarex.Control {
    using Control = System.Windows.Forms.Control;

    [ToolboxBitmap("res\\RollupControlGridPanel.bmp")]
    public partial class RollupControlGridPanel : RollupPanel {
        /// <summary>
        /// Chooses how MakeLayout sizes a control. Auto stretches it to the panel's right edge
        /// minus inputcontrol_right_margin and also anchors it right, so it follows later resizes.
        /// Fixed keeps the control's current width and anchors only top and left. Both set the
        /// height to the control's preferred height.
        /// </summary>
        public enum ControlWidthType {
            Auto,
            Fixed
        }

        /// <summary>
        /// Horizontal room reserved for labels; with the 20-pixel left margin, every input control
        /// starts at x = 90 and its label is placed at x = 86.
        /// </summary>
        const int label_width = 70;
        const int inputcontrol_left_margin = 20;
        const int inputcontrol_right_margin = 2;
        const int inputcontrol_top_margin = 0;
        const int inputcontrol_bottom_margin = 2;
        const int breakline_left_margin = 10;
        const int breakline_right_margin = 2;
        const int breakline_top_margin = 6;
        const int breakline_bottom_margin = 2;
        /// <summary>
        /// Clipboard format prefix. The panel Name is appended to it, so a group copied from one
        /// panel can only be pasted into a panel with the same Name.
        /// </summary>
        const string CLIPBOARD_ID = "BMGroupCopy";
        /// <summary>
        /// Rows in display order, which drives both layout and painting; the dictionary indexes the
        /// same row objects by key. ClearChildControl empties both together.
        /// </summary>
        List<ControlRow> control_row_list_ = new List<ControlRow>();
        Dictionary<string, ControlRow> control_row_dict_ = new Dictionary<string, ControlRow>();

        /// <summary>
        /// One line of the grid: either an input control with a label drawn beside it, or a divider
        /// with a title and no control. MakeLayout fills in the label geometry and OnPaint reads
        /// it.
        /// </summary>
        class ControlRow {
            public enum ControlType {
                InputControl,
                BreakLine,
                NOTHING,
            }

            public Control Control {
                get;
                set;
            }

            public string LabelText { get; set; }
            public int LabelX { get; set; }
            public int LabelY { get; set; }
            public int LabelW { get; set; }
            public int LabelH { get; set; }

            public ControlType Type { get; set; }
            public ControlWidthType WidthType { get; set; }

            /// <summary>
            /// -1 means the height has not been read yet. The first call to the getter caches
            /// Control.PreferredSize.Height, so later changes in the control's preferred height are
            /// not picked up. The value only has meaning for rows that have a control.
            /// </summary>
            int PreferredSize_Height_ = -1; //未取得値

            public int PreferredSize_Height {
                get {
                    if (PreferredSize_Height_ < 0) {
                        PreferredSize_Height_ = Control.PreferredSize.Height;
                    }
                    return PreferredSize_Height_;
                }
            }

            /// <summary>
            /// A width of -1 marks the size as not measured. GetLabelSize measures LabelText once
            /// and returns the cached size afterwards, even if LabelText or the font passed in
            /// changes.
            /// </summary>
            SizeF label_size_ = new SizeF(-1, -1);

            public SizeF GetLabelSize(Graphics g, Font font) {
                if (label_size_.Width == -1) {
                    label_size_ = g.MeasureString(LabelText, font);
                }
                return label_size_;
            }
            /// <summary>
            /// Starts false, so a newly added row is hidden and takes no height in layout until
            /// SetControlVisible turns it on.
            /// </summary>
            bool visible_;

            public bool Visible {
                get {
                    return visible_;
                }
                set {
                    visible_ = value;
                }
            }

            /// <summary>
            /// Copies the row flag to the real control. Divider rows have no control, so they are
            /// shown or hidden only by OnPaint reading Visible.
            /// </summary>
            public void SetVisible() {
                if (Control != null) {
                    Control.Visible = Visible;
                }
            }

            bool Enabled_;

            /// <summary>
            /// Forwards to the control when there is one, so it also reflects changes made on the
            /// control directly; for dividers it is a plain stored flag. OnPaint uses it to draw
            /// the label in black or gray.
            /// </summary>
            public bool Enabled {
                get {
                    if (Control != null) {
                        return Control.Enabled;
                    } else {
                        return Enabled_;
                    }
                }
                set {
                    if (Control != null) {
                        if (Control.Enabled != value) {
                            Control.Enabled = value;
                        }
                    } else {
                        Enabled_ = value;
                    }
                }
            }
        }

        [Localizable(false)]
        public Color EditingBackColor = Color.LightGray;

        /// <summary>
        /// The measuring graphics is created once here and reused by every layout pass to size
        /// labels. ResizeRedraw is turned off, so a resize alone does not repaint the whole panel.
        /// </summary>
        public RollupControlGridPanel()
            : base() {
            InitializeComponent();
            IsLayouting = false;
            IsDisplay = true;
            graphics_ = this.CreateGraphics();
            DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, false);
        }

        private bool IsLayouting { get; set; }

        public bool IsDisplay { get; set; }

        /// <summary>
        /// Must be called before adding new input controls, because AddInputControl records each
        /// new control in the list created here. While the batch is open, OnPaint skips drawing.
        /// </summary>
        public void BeginLayout() {
            IsLayouting = true;
            SuspendLayout();
            new_control_list_ = new List<Control>();
        }

        /// <summary>
        /// Finishes a batch started by BeginLayout. It attaches the collected controls to this
        /// panel, computes positions with MakeLayout, then resumes layout and forces one layout
        /// pass.
        /// </summary>
        public void EndLayout() {
            IsLayouting = false;
            //子コントロールの親をこのコントロールに設定
            if (new_control_list_.Count > 0) {
                foreach (Control c in new_control_list_) {
                    c.Parent = this;
                }
            }
            new_control_list_ = null;

            MakeLayout();
            //ドキュメントに"通常、Layoutイベントを発生させるとユーザーインターフェイスのレイアウトが変更される。
            //つまりParent.ClientSize、Font、Text、Anchor、Dockプロパティを変更するメソッドが、期待する Layout イベントの代わりにこのメソッドを呼び出す。
            //ResumeLayoutには、レイアウトイベントを発生させるか明示的な引数がある。省略した場合と true の場合は、レイアウトイベントが発生。"
            //とあるがImplicit-layoutで判定しているようなので、明示する。(Containerのデフォルトはon)
            ResumeLayout(false);
            PerformLayout();
        }

        Graphics graphics_ = null;

        /// <summary>
        /// Exists only between BeginLayout and EndLayout and is null at all other times.
        /// </summary>
        List<Control> new_control_list_ = null;

        /// <summary>
        /// Draws only what is not a child control: divider lines with their titles, and the labels
        /// of visible input rows, at the positions MakeLayout last stored. Nothing is drawn while a
        /// BeginLayout batch is open.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            if (IsLayouting) {
                return;
            }
            base.OnPaint(e);
            Graphics g = e.Graphics;
            foreach (ControlRow row in control_row_list_) {
                if (row.Visible) {
                    switch (row.Type) {
                        case ControlRow.ControlType.BreakLine:
                            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                            // The divider width reaches the panel's current width minus the right
                            // margin, computed at paint time rather than taken from LabelW.
                            BreakLine.DrawBreakLine(g, row.LabelX, row.LabelY, Width - row.LabelX - breakline_right_margin, row.LabelH, row.LabelText, Font);
                            break;
                        case ControlRow.ControlType.InputControl: {
                                g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                                // LabelX lies 4 pixels left of the control, and the right-to-left
                                // format lays the text out from that point. A disabled row gets a
                                // gray label.
                                g.DrawString(row.LabelText, Font, row.Enabled ? Brushes.Black : Brushes.Gray, row.LabelX, row.LabelY, new StringFormat(StringFormatFlags.DirectionRightToLeft));
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Keys are unique. For a known key, the existing control is returned with is_new false,
        /// and the type, label and width type passed in are ignored. For a new key, the control is
        /// created with its parameterless constructor and gets ResName set to the key when it
        /// implements IRollupElement. It is then queued for parenting in EndLayout, so this branch
        /// needs an open BeginLayout batch.
        /// </summary>
        public Control AddInputControl(string key, string label_text, Type control_type, ControlWidthType width_type, ref bool is_new) {

            ControlRow row;
            if (!control_row_dict_.TryGetValue(key, out row)) {

                var input_control = (Control)System.Activator.CreateInstance(control_type);
                IRollupElement resnamable = input_control as IRollupElement;
                if (resnamable != null) {
                    resnamable.ResName = key;
                }

                row = new ControlRow();
                row.LabelText = label_text;
                row.Control = input_control;
                row.Type = ControlRow.ControlType.InputControl;
                row.WidthType = width_type;

                control_row_list_.Add(row);
                control_row_dict_[key] = row;
                new_control_list_.Add(row.Control);
                is_new = true;
                return input_control;
            } else {
                is_new = false;
                return row.Control;
            }
        }

        /// <summary>
        /// Adds a titled divider under a new key; a key that is already present is ignored.
        /// Dividers have no control, so they need no BeginLayout batch.
        /// </summary>
        public void AddBreakLine(string key, string label_text) {

            if (!control_row_dict_.ContainsKey(key)) {

                //特例
                //連続する場合は以前の区切り線に上書きしていくことで、出力結果の区切り線も一つにまとめられる
                if (control_row_list_.Count > 0) {
                    // When the last row is already a divider, only its title is replaced and the
                    // new key is not stored. Two dividers in a row therefore show as one, with the
                    // later title.
                    if (control_row_list_[control_row_list_.Count - 1].Type == ControlRow.ControlType.BreakLine) {
                        ControlRow lastRow = control_row_list_[control_row_list_.Count - 1];
                        lastRow.LabelText = label_text;
                        return;
                    }
                }
                ControlRow row = new ControlRow();
                row.LabelText = label_text;
                row.Control = null;
                row.Type = ControlRow.ControlType.BreakLine;

                control_row_list_.Add(row);
                control_row_dict_[key] = row;
            }
        }

        /// <summary>
        /// Only updates the row flag. The control itself changes after SetChildControlVisible, and
        /// positions change after the next MakeLayout. An unknown key throws KeyNotFoundException
        /// from the dictionary indexer.
        /// </summary>
        public void SetControlVisible(string key, bool is_visible) {
            if (control_row_dict_[key].Visible != is_visible) {
                control_row_dict_[key].Visible = is_visible;
            }
        }

        /// <summary>
        /// Takes effect at once on a control, which repaints itself; the label colour follows on
        /// the panel's next paint.
        /// </summary>
        public void SetControlEnabled(string key, bool is_enabled) {
            control_row_dict_[key].Enabled = is_enabled;
        }
        /// <summary>
        /// Returns the same total height as MakeLayout from the current row flags. It does not move
        /// controls or recompute divider visibility, so divider flags are those set by the last
        /// MakeLayout.
        /// </summary>
        internal int CalcHeight() {
            int y = HeaderHeight + 6;
            bool is_firstline = true;

            foreach (ControlRow row in control_row_list_) {
                int row_h = 0;
                switch (row.Type) {
                    case ControlRow.ControlType.InputControl: {
                            if (row.Visible) {
                                SizeF label_size = row.GetLabelSize(graphics_, Font);

                                int label_w = (int)label_size.Width;
                                int label_h = (int)label_size.Height;

                                int label_x = inputcontrol_left_margin;
                                int label_y = y;
                                int ctl_h = row.PreferredSize_Height;
                                // Example: a 13-pixel label beside a 21-pixel control gives row_h
                                // 21, and the 2-pixel bottom margin makes it 23.
                                row_h = Math.Max(ctl_h, label_h); //ラベルまたはコントロールの高い方で行の高さを決定
                                y += inputcontrol_top_margin;
                                row_h += inputcontrol_bottom_margin;
                            }
                            break;
                        }
                    case ControlRow.ControlType.BreakLine:
                        if (row.Visible) {
                            int label_h = 13;
                            // A divider that is the very first row gets no top gap. Otherwise it
                            // adds 6 pixels above, its 13-pixel height and 2 below, 21 in all.
                            // is_firstline is cleared by any row, even a hidden one.
                            if (is_firstline) {
                                //行の先頭なら何もしない
                            } else {
                                y += breakline_top_margin;
                            }
                            row_h = label_h;
                            y += breakline_bottom_margin;
                        }
                        break;
                    default:
                        break;
                }
                //1行の高さを加算
                y += row_h;
                is_firstline = false;
            }
            return y;
        }
        /// <summary>
        /// Walks the rows from HeaderHeight + 6 downward. It first refreshes divider visibility,
        /// then places each visible control and stores label and divider positions for OnPaint.
        /// Hidden rows add no height. Returns the bottom y, which is also kept in org_height_ while
        /// Expand is false.
        /// </summary>
        internal int MakeLayout() {
            int y = HeaderHeight + 6;
            bool is_firstline = true;

            MakeBreakLineVisible();

            foreach (ControlRow row in control_row_list_) {
                int row_h = 0;
                switch (row.Type) {
                    case ControlRow.ControlType.InputControl: {
                            if (row.Visible) {
                                SizeF label_size = row.GetLabelSize(graphics_, Font);

                                int label_w = (int)label_size.Width;
                                int label_h = (int)label_size.Height;

                                int ctl_h = row.PreferredSize_Height;
                                row_h = Math.Max(ctl_h, label_h); //ラベルまたはコントロールの高い方で行の高さを決定
                                // Centres label and control vertically in the row: with row_h 21
                                // and a 13-pixel label, the label goes 4 pixels below y and the
                                // control sits at y.
                                int label_y = y + (row_h - label_h) / 2; //ラベルを縦方向中央で合わせる
                                int ctl_ytop = y + (row_h - row.PreferredSize_Height) / 2;

                                Point new_control_location = new Point(label_width + inputcontrol_left_margin, ctl_ytop);
                                // Assigning only when the value differs avoids moving or resizing
                                // controls that are already in place.
                                if (new_control_location != row.Control.Location) {
                                    row.Control.Location = new_control_location;
                                }
                                if (row.WidthType == ControlWidthType.Auto) {
                                    //この Anchor 処理は、動的に AnchorStyles.Right の判定を変化させるとコントロール間の領域でマウスカーソルが行ったり来たりして点滅するかもしれない。
                                    Size new_control_size = new Size(Width - row.Control.Location.X - inputcontrol_right_margin, row.PreferredSize_Height);
                                    row.Control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                                    // Example: with a panel Width of 300 and the control at x =
                                    // 90, the control becomes 300 - 90 - 2 = 208 pixels wide.
                                    if (new_control_size != row.Control.Size) {
                                        row.Control.Size = new_control_size;
                                    }
                                } else if (row.WidthType == ControlWidthType.Fixed) {
                                    Size new_control_size = new Size(row.Control.Size.Width, row.PreferredSize_Height);
                                    row.Control.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                                    if (new_control_size != row.Control.Size) {
                                        row.Control.Size = new_control_size;
                                    }
                                }
                                row.LabelX = row.Control.Location.X - 4;
                                row.LabelY = label_y;
                                //コントロールの下にマージンを入れる
                                y += inputcontrol_top_margin;
                                row_h += inputcontrol_bottom_margin;
                            }
                            break;
                        }
                    case ControlRow.ControlType.BreakLine: {
                            if (row.Visible) {
                                int label_h = 13;
                                if (is_firstline) {
                                    //行の先頭なら何もしない
                                } else {
                                    y += breakline_top_margin;
                                }
                                row_h = label_h;
                                int label_ytop = y + (row_h - label_h) / 2; //ラベルと区切り線を縦方向中央で合わせる
                                // Dividers start 10 pixels from the left, well left of the labels
                                // and controls at x = 86 and 90.
                                row.LabelX = breakline_left_margin;
                                row.LabelY = label_ytop;
                                row.LabelW = Width - row.LabelX - breakline_right_margin;
                                row.LabelH = label_h;
                                y += breakline_bottom_margin;
                            }
                            break;
                        }
                    default:
                        break;
                }
                //1行の高さを加算
                y += row_h;
                is_firstline = false;
            }

            //expand状態を保存するかどうかの判定材料
            if (!Expand) {
                org_height_ = y;
            }
            return y;
        }

        //グループ内のすべての子コントロールがVisible==falseなら
        //所属する区切り線のVisibleもfalseにする
        private void MakeBreakLineVisible() {
            // Scans the rows with two states. Input rows before the first divider are skipped.
            // After that, input rows are collected until the next divider, and the previous
            // divider is made visible only if any collected row is visible. Example: B1, I1
            // hidden, I2 visible, B2, I3 hidden gives B1 visible and B2 hidden. A divider followed
            // directly by another divider, or by nothing, ends up hidden.
            State cur_state = State.Initial;
            ControlRow breakLine = null;
            List<ControlRow> InputList = new List<ControlRow>();
            foreach (ControlRow row in control_row_list_) {
                //状態繊維があってStateパターンっぽくなっている
                switch (cur_state) {
                    case State.Initial:
                        if (row.Type == ControlRow.ControlType.BreakLine) {
                            breakLine = row;
                            cur_state = State.InputControl;
                        }
                        break;
                    case State.InputControl:
                        if (row.Type == ControlRow.ControlType.InputControl) {
                            InputList.Add(row);
                        } else if (row.Type == ControlRow.ControlType.BreakLine) {
                            //基本的にはInputControlのVisibleを見るが、BreakLineコントロールのほうが
                            //先に見られるので、2個先のInputコントロールのVisibleを認める形となる。
                            //また、次のBreakコントロールのVisibleを認める。
                            bool is_any_input_visible = false;
                            foreach (ControlRow inputrow in InputList) {
                                if (inputrow.Visible) {
                                    is_any_input_visible = true;
                                    break;
                                }
                            }
                            //見えるならbreakLineの所属を更新する
                            breakLine.Visible = is_any_input_visible;

                            //最後の状態を初期化する
                            breakLine = row;
                            InputList = new List<ControlRow>();
                        }
                        break;
                }
            }

            //最後の一個は継続中の状態を使って更新する
            if (breakLine != null) {
                // Applies the same rule to the last divider, whose group runs to the end of the
                // list. With no divider at all, every row is left untouched.
                bool is_any_input_visible = false;
                foreach (ControlRow inputrow in InputList) {
                    if (inputrow.Visible) {
                        is_any_input_visible = true;
                        break;
                    }
                }
                breakLine.Visible = is_any_input_visible;
            }
        }

        /// <summary>
        /// Depth-first list of every descendant, with each parent placed before its own children.
        /// </summary>
        private static List<Control> GetAllControls(Control top) {
            List<Control> list = new List<Control>();
            foreach (Control c in top.Controls) {
                list.Add(c);
                list.AddRange(GetAllControls(c));
            }
            return list;
        }

        /// <summary>
        /// Collects all descendants first, because Controls.Clear detaches only direct children;
        /// then it disposes each one. It also forgets every row, so the same keys can be added
        /// again afterwards.
        /// </summary>
        public void ClearChildControl() {
            List<Control> list = GetAllControls(this);
            Controls.Clear();
            foreach (Control c in list) c.Dispose();
            control_row_list_.Clear();
            control_row_dict_.Clear();
        }

        /// <summary>
        /// Divider rows count too. An empty panel returns true here and also from
        /// IsChildControlAllInvisible.
        /// </summary>
        public bool IsChildControlAllVisible() {
            foreach (ControlRow row in control_row_list_) {
                //1個でもfalseがあったら駄目
                if (!row.Visible) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the row flags, not the controls, so it already reflects SetControlVisible calls
        /// that have not yet been applied.
        /// </summary>
        public bool IsChildControlAllInvisible() {
            foreach (ControlRow row in control_row_list_) {
                //1個でもtrueがあったら駄目
                if (row.Visible) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Pushes each row's flag onto its control; call it after SetControlVisible for the change
        /// to show.
        /// </summary>
        public void SetChildControlVisible() {
            foreach (ControlRow row in control_row_list_) {
                row.SetVisible();
            }
        }

        /// <summary>
        /// Sets every control's visibility directly and leaves the row flags unchanged, so a later
        /// SetChildControlVisible brings back the row flags.
        /// </summary>
        public void ForceSetChildControlVisible(bool i) {
            foreach (ControlRow row in control_row_list_) {
                if (row.Control != null) { 
                     row.Control.Visible = i;
                }
            }
        }

        /// <summary>
        /// Returns null both for an unknown key and for a divider row, which has no control.
        /// </summary>
        public Control FindControlByKey(string key) {
            ControlRow cr = null;
            if (!control_row_dict_.TryGetValue(key, out cr)) {
                return null;
            } else {
                return cr.Control;
            }
        }

        /// <summary>
        /// ステートの種別
        /// </summary>
        private enum State {

            /// <summary>
            /// 初期状態
            /// </summary>
            Initial,

            /// <summary>
            /// InputControl(区切り線の直後)
            /// </summary>
            InputControl
        }


        /// <summary>
        /// Paste is offered only when clipboard data exists under this panel's format; copy, import
        /// and export need exactly one selected node. While the menu is open the panel shows
        /// EditingBackColor, and svBackColor keeps the previous colour for PopupMenu_Closed.
        /// </summary>
        private void PopupMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            byte[] b = Clipboard.GetData(CLIPBOARD_ID + "_" + Name) as byte[];
            MItemPaste.Enabled = (b != null);
            MItemCopy.Enabled = (MItemImport.Enabled = (MItemExport.Enabled = (SeriarizeUtility.SelectedNodeCount == 1)));
            svBackColor = BackColor;
            BackColor = EditingBackColor;
        }

        private void PopupMenu_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e) {
            BackColor = svBackColor;
        }

        private Color svBackColor;

        /// <summary>
        /// Serializes this panel's direct child controls under its Name and puts the bytes on the
        /// clipboard under the per-name format.
        /// </summary>
        private void MItemCopy_Click(object sender, EventArgs e) {
            using (MemoryStream stream = new MemoryStream()) {
                SeriarizeUtility.SerializeXmlForGroup(stream, Controls, Name, false);
                // ToArray copies only the written data, without the unused part of the buffer.
                Clipboard.SetData(CLIPBOARD_ID + "_" + Name, stream.ToArray());
            }
        }
        /// <summary>
        /// Reads the bytes back under the same per-name format; nothing happens when none are
        /// present.
        /// </summary>
        private void MItemPaste_Click(object sender, EventArgs e) {
            byte[] b = Clipboard.GetData(CLIPBOARD_ID + "_" + Name) as byte[];
            if (b != null) {
                using (MemoryStream stream = new MemoryStream(b)) {
                    SeriarizeUtility.DeserializeXmlForGroup(Controls, stream, Name);
                }
            }
        }
        /// <summary>
        /// A cancelled dialog gives an empty name and returns here. Read or parse errors are only
        /// written to standard error.
        /// </summary>
        private void MItemImport_Click(object sender, EventArgs e) {
            string filename = SeriarizeUtility.GetFilePathByOpenDialog(SeriarizeUtility.FileExt.BMGRP);
            if (String.IsNullOrEmpty(filename)) {
                return;
            }
            try {
                using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                    SeriarizeUtility.DeserializeXmlForGroup(Controls, stream, Name);
                }
            } catch (Exception ex) {
                Console.Error.WriteLine("ERROR:" + ex.Message);
            }
        }
        /// <summary>
        /// Unlike import, a failed write is also shown to the user in a message box.
        /// FileMode.Create replaces an existing file.
        /// </summary>
        private void MItemExport_Click(object sender, EventArgs e) {
            string filename = SeriarizeUtility.GetFilePathBySaveFileDialog(SeriarizeUtility.FileExt.BMGRP, SeriarizeUtility.BmslnName, SeriarizeUtility.SelectedNodeName, Name);
            if (String.IsNullOrEmpty(filename)) {
                return;
            }
            try {
                using (FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.Write)) {
                    SeriarizeUtility.SerializeXmlForGroup(stream, Controls, Name, false);
                }
            } catch (Exception ex) {
                Console.Error.WriteLine("ERROR:" + ex.Message);
                MessageBox.Show(ex.Message, Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes this panel's child controls to the shared reset routine.
        /// </summary>
        private void MItemReset_Click(object sender, EventArgs e) {
            SeriarizeUtility.ResetControlsToDefault(Controls);
        }
        //RollUpパネルにファイルをドロップした場合
        private void RollupControlGridPanel_DragEnter(object sender, DragEventArgs e) {
            //既定はドロップ可能ではない
            e.Effect = DragDropEffects.None;
            //ドロップされたデータがファイルか調べる
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                //ファイルのパスを取得
                string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                // The drop is accepted as a copy if any one dropped path has the .bmgrp extension,
                // compared without case through ToLower; the drop handler checks each file again.
                foreach (string i in fileName) {
                    //もしD&Dされたのがbmgrpファイルなら
                    if (Path.GetExtension(i).ToLower() == ".bmgrp") {
                        //ドロップ可能にする
                        e.Effect = DragDropEffects.Copy;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Delegate shape used to marshal the hand-off onto the parent's thread with
        /// Control.Invoke.
        /// </summary>
        private delegate bool PassDragFileToOtherGroupEventHandler(RollupControlGridPanel source, Stream stream);

        /// <summary>
        /// Returns the parent's answer, or false when the parent does not implement IRollupParent.
        /// </summary>
        private bool PassDragFileToOtherGroup_(RollupControlGridPanel source, Stream stream) {
            IRollupParent rp = Parent as IRollupParent;
            if (rp != null) {
                if (rp.PassDragFileToOtherGroup(this, stream)) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Each dropped .bmgrp file is loaded into this panel. When deserialization returns false,
        /// the same open stream is handed to the parent through
        /// IRollupParent.PassDragFileToOtherGroup.
        /// </summary>
        private void RollupControlGridPanel_DragDrop(object sender, DragEventArgs e) {
            //ファイル名配列の取得
            string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // Only dropped .bmgrp files are opened. A file that cannot be opened is skipped.
            foreach (string i in fileName) {
                if (Path.GetExtension(i).ToLower() != ".bmgrp") {
                    continue;
                }
                //bmgrp_modeで動いてるの考慮でクローンウィンドウからの呼び出しでもファイルオープンできるようにするため、
                //ファイルストリームを変更した。
                //新しいファイルストリームでファイル指定。
                FileStream stream;
                try {
                    stream = new FileStream(i, FileMode.Open, FileAccess.Read, FileShare.Read);
                } catch (Exception ex) {
                    Console.Error.WriteLine("ERROR:" + ex.Message);
                    continue;
                }

                try {
                    //ここで、ドラッグ&ドロップで追加したファイルのseriarizeをコントロールに対して行う
                    if (SeriarizeUtility.DeserializeXmlForGroup(Controls, stream, Name)) {

                    } else {
                        //まず、呼び出し元を見つける(親コンポーネント)
                        IRollupParent rp = Parent as IRollupParent;
                        if (rp != null) {
                            // Control.Invoke runs the call on the parent's thread and waits for it
                            // to finish. The stream therefore stays open through the hand-off and
                            // is closed in the finally block only afterwards.
                            if (Parent.InvokeRequired) {
                                //別スレッドから呼ばれた場合
                                Parent.Invoke(new PassDragFileToOtherGroupEventHandler(PassDragFileToOtherGroup_), new object[] { this, stream });
                            } else {
                                //同一スレッドから呼ばれた場合
                                rp.PassDragFileToOtherGroup(this, stream);
                            }
                        }
                    }
                } finally {
                    // Runs for each opened file, whether it was loaded here, passed on, or left by
                    // an exception.
                    if (stream != null) {
                        stream.Dispose();
                    }
                }
            }
        }
    }
}
