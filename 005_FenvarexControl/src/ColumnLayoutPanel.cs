/*
 * Arranges its RollupControlGridPanel children in columns and draws separator lines between the
 * columns. The column count comes from the panel width, or from the number of displayed children
 * in horizontal mode, and GetControlWidth gives the column width. MakeLayout then places children
 * either in turn across the columns (ToRight) or into the column that is shortest so far
 * (FlexibleRight), tracking running column bottoms in two shared arrays. Layout runs on every
 * resize and on RefreshLayout or EndLayout, and isModifying stops nested runs.
 * PassDragFileToOtherGroup offers a stream to every child except the sender until one accepts it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Fenvarex.Control
{
    public class ColumnLayoutPanel : System.Windows.Forms.UserControl, IRollupParent
    {
        public bool IsShowAllGroups { get; set; }

        /// <summary>
        /// Columns narrower than this are not created: a usable width of 484 fits 484 / 156 = 3
        /// columns.
        /// </summary>
        private const int ColumnWidthMin = 156;
        private const int scroll_bar_width = 16;
        /// <summary>
        /// DrawBorderLine draws at least this many separators even when fewer columns fit.
        /// </summary>
        private const int MINIUM_COLUMN_COUNT = 4;
        /// <summary>
        /// Size of both column bottom arrays; the reset loops stop at this bound.
        /// </summary>
        private const int MAX_GROUPS = 256;

        /// <summary>
        /// Sets Visible on every direct child, whatever its type.
        /// </summary>
        public void SetChildControlVisible(bool i){
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                c.Visible = i;
            }
        }


        /// <summary>
        /// 横方向にレイアウトするかどうか
        /// </summary>
        private bool is_horizonLayout;
        public bool IsHorizonLayout 
        {
            get
            {
                return is_horizonLayout;
            }
            set
            {
                // Switching between modes resets both scroll positions to 0; setting the same mode
                // keeps them.
                if (is_horizonLayout != value)
                {
                    this.VerticalScroll.Value = this.HorizontalScroll.Value = 0;
                }
                is_horizonLayout = value;
            }
        }

        private int ColumnBorderWidth_=200;
        public int ColumnBorderWidth 
        {
            get
            {
                return ColumnBorderWidth_;
            }
            set
            {
                // Values below 1 become 1.
                ColumnBorderWidth_ = Math.Max(1, value);
            }
        }

        /// <summary>
        /// 垂直
        /// </summary>
        public int VScrollValue
        {
            get
            {
                return this.VerticalScroll.Value;
            }
            set
            {
                // Out-of-range values are clamped instead of being passed on: with Maximum 300,
                // 500 sets 300, and anything below Minimum sets Minimum.
                this.VerticalScroll.Value =
                    value > this.VerticalScroll.Maximum ? this.VerticalScroll.Maximum :
                    value < this.VerticalScroll.Minimum ? this.VerticalScroll.Minimum :
                    value;
            }
        }
        /// <summary>
        /// 水平
        /// </summary>
        public int HScrollValue
        {
            get
            {
                return this.HorizontalScroll.Value;
            }
            set
            {
                this.HorizontalScroll.Value =
                    value > this.HorizontalScroll.Maximum ? this.HorizontalScroll.Maximum :
                    value < this.HorizontalScroll.Minimum ? this.HorizontalScroll.Minimum :
                    value;
            }
        }

        public Fenvarex.Control.LayoutType LayoutType
        {
            get;
            set;
        }

        /// <summary>
        /// Running bottom of each column during a layout pass, indexed by column; both layout
        /// methods reset and refill it.
        /// </summary>
        private int[] column_y_pos = new int[MAX_GROUPS];
        /// <summary>
        /// Used only by FlexibleRight: each column's bottom counted with expand or full heights,
        /// which decides where the next child goes.
        /// </summary>
        private int[] expand_column_y_pos = new int[MAX_GROUPS];

        private int PanelWidth
        {
            get
            {
                return this.Width - scroll_bar_width;
            }            
        }

        private int ColumnCount
        {
            get
            {
                // In horizontal mode each displayed child gets its own column, using the count
                // stored by the last CalcVisibleCount.
                if (IsHorizonLayout)
                    return visibleCount_;
                else
                {
                    int columnCount = 1;//少なくとも１列は存在している

                    // Below 156 pixels of usable width one column remains; otherwise integer
                    // division drops the remainder, e.g. Width 150 gives PanelWidth 134 and one
                    // column.
                    if (ColumnWidthMin < PanelWidth)
                        columnCount = PanelWidth / ColumnWidthMin;

                    return columnCount;
                }
            }
        }

        private int GetControlWidth(int cc)
        {
            // Vertical mode splits the width evenly but caps each column at ColumnBorderWidth: 484
            // / 3 = 161 stays 161 with the default 200, but a border width of 120 gives 120;
            // horizontal mode uses ColumnBorderWidth directly.
            if (!IsHorizonLayout && cc > 0)
            {
                int controlWidth = PanelWidth / cc;

                if (ColumnBorderWidth < controlWidth)
                    controlWidth = ColumnBorderWidth;

                return controlWidth;
            }
            else
                return ColumnBorderWidth;
        }

        private int visibleCount_;
        private int CalcVisibleCount()
        {
            visibleCount_ = 0;
            // Counts children whose IsDisplay is true and stores the count for ColumnCount.
            foreach (RollupControlGridPanel p in Controls)
                if (p != null && p.IsDisplay)
                    visibleCount_++;

            return visibleCount_;
        }

        /////////////////////////

        public ColumnLayoutPanel()
        {
            IsShowAllGroups = false;
            IsHorizonLayout = false;

            InitializeComponent();

            DoubleBuffered = true;
            // Resize repainting is off; OnResize instead relayouts and invalidates through
            // RefreshLayout.
            SetStyle(ControlStyles.ResizeRedraw, false);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ColumnLayoutPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.DoubleBuffered = true;
            this.Name = "ColumnLayoutPanel";
            this.Size = new System.Drawing.Size(494, 397);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 最初のレイアウトを行う
        /// </summary>
        public void RefreshLayout()
        {
            // A call that arrives while a layout is already running returns without doing
            // anything.
            if (!isModifying)
            {
                isModifying = true;
                
                SuspendLayout();
                {
                    MakeLayout(); //コントロールを配置する
                }
                // ResumeLayout(false) skips the pending layout; the PerformLayout that follows
                // runs it once after all children are placed, and Invalidate(true) repaints
                // children and separators.
                ResumeLayout(false);

                PerformLayout();
                Invalidate(true);

                isModifying = false;
            }
        }

        public void BeginLayout()
        {
            SuspendLayout();
        }

        public void EndLayout()
        {
            // Like RefreshLayout, but it resumes the suspension opened by BeginLayout instead of
            // opening its own, so the two must be called as a pair.
            if (!isModifying)
            {
                isModifying = true;

                {
                    MakeLayout(); //コントロールを配置する
                }
                ResumeLayout(false);

                PerformLayout();
                Invalidate(true);

                isModifying = false;
            }
        }

        private bool isModifying;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.DrawBorderLine(e.Graphics);
        }


        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            //レイアウト
            RefreshLayout();
        }
        
        private void DrawBorderLine(Graphics g)
        {
            int cc = ColumnCount;

            int controlWidth = GetControlWidth(cc);

            // In horizontal mode the lines move left with the horizontal scroll; in vertical mode
            // they stay fixed.
            int hscrollOffset = IsHorizonLayout ? -HScrollValue : 0;            

            cc = cc < MINIUM_COLUMN_COUNT ? MINIUM_COLUMN_COUNT : cc;
            for (int i = 0; i < cc; i++)//0スタート位置 -> i
            {
                // Each column edge gets a dark line at w - 1 and a light one at w: with width 161
                // the first pair lands at x 159 and 160.
                int w = (i+1) * controlWidth - 1 + hscrollOffset ;
                g.DrawLine(SystemPens.ControlDark, new Point(w - 1 , 0), new Point(w - 1, this.ClientSize.Height));
                g.DrawLine(SystemPens.ControlLightLight, new Point(w, 0), new Point(w, this.ClientSize.Height));
            }
        }

        /// <summary>
        /// 全体のレイアウトを行う
        /// </summary>
        private void MakeLayout()
        {
            // Recounted first so ColumnCount in horizontal mode sees the current number of
            // displayed children.
            CalcVisibleCount();

            // LayoutType values other than these two leave the children where they are.
            switch (LayoutType)
            {
                case Fenvarex.Control.LayoutType.ToRight:
                    MakeLayout_ToRight();
                    break;
                case Fenvarex.Control.LayoutType.FlexibleRight:
                    MakeLayout_FlexibleRight();
                    break;
            }
        }

        /// <summary>
        /// Places each displayed, enabled child in the next column in turn and returns the tallest
        /// column bottom; with 3 columns, five children land in columns 0, 1, 2, 0, 1.
        /// </summary>
        private int MakeLayout_ToRight()
        {
            int columnCount = this.ColumnCount;
            int controlWidth = GetControlWidth(columnCount);

            for (int i = 0; i != columnCount && i < MAX_GROUPS; i++)
            {
                column_y_pos[i] = 0;
            }

            int hit_column_index = 0;
            int setup_count = 0;
            int layout_height = 0;//大きさ調整用

            int v_scroll_value = VScrollValue;
            int h_scroll_value = HScrollValue;


            foreach (RollupControlGridPanel c in this.Controls)
            {
                if ((c == null) || !c.IsDisplay || !c.Enabled)
                    continue;

                // If a descendant with this name exists, the child's MakeLayout supplies the
                // height; otherwise CalcHeight does.
                System.Windows.Forms.Control [] controls = c.Controls.Find("InspectorViewResourceSelectBox",true);
                int height = (controls.Length > 0) ? c.MakeLayout() : c.CalcHeight();
                // A collapsed child takes only its header height.
                int _height = c.Expand ? height : c.HeaderHeight;

                int layoutX = hit_column_index * controlWidth;
                c.BeginLayout();
                // AutoScrollPosition is negative when scrolled, so adding it turns layout
                // coordinates into scrolled client coordinates.
                c.Location = new Point(
                    layoutX + this.AutoScrollPosition.X,
                    column_y_pos[hit_column_index] + this.AutoScrollPosition.Y);
                // Two pixels narrower than the column, leaving room for the separator pair at the
                // column edge.
                c.Size = new Size(controlWidth - 2, _height);
                c.EndLayout();

                int y = (column_y_pos[hit_column_index] += _height);


                //今の高さの保存
                layout_height = Math.Max(layout_height, y);

                //次へ
                hit_column_index++; if (hit_column_index == columnCount) hit_column_index = 0;
                setup_count++;
            }

            return layout_height;
        }

        /// <summary>
        /// Returns the first column holding the lowest value, so ties go to the lower index: [120,
        /// 80, 80] gives 1; a count of one or less gives 0.
        /// </summary>
        private int MinIndex(int[] column_y_pos, int maxCount)
        {
            if (maxCount <= 1)
                return 0;

            int index = 0;
            int minheight = column_y_pos[0];

            for (int i = 1; i != maxCount; ++i)
                if (column_y_pos[i] < minheight)
                {
                    minheight = column_y_pos[i];
                    index = i;
                }

            return index;
        }

        private int MakeLayout_FlexibleRight()
        {
            int columnCount = this.ColumnCount;
            int controlWidth = GetControlWidth(columnCount);

            for (int i = 0; i != columnCount && i < MAX_GROUPS; i++)
            {
                column_y_pos[i] = 0;
                expand_column_y_pos[i] = 0;
            }

            int hit_column_index = 0;
            int setup_count = 0;
            int layout_height = 0;//大きさ調整用

            int v_scroll_value = VScrollValue;
            int h_scroll_value = HScrollValue;//横方向オフセット

            foreach (RollupControlGridPanel c in this.Controls)
            {
                if ((c == null) || !c.IsDisplay || !c.Enabled)
                    continue;
                    
                System.Windows.Forms.Control[] controls = c.Controls.Find("InspectorViewResourceSelectBox", true);
                int height = (controls.Length > 0) ? c.MakeLayout() : c.CalcHeight();

                int _height = c.Expand ? height : c.HeaderHeight;

                // The column is chosen by expand heights, so a collapsed child still claims the
                // height it would need expanded, while its position uses column_y_pos, the heights
                // actually shown.
                hit_column_index = MinIndex(expand_column_y_pos, columnCount);
                int layoutX = hit_column_index * controlWidth;
                c.BeginLayout();
                // Subtracting the scroll values gives scrolled client coordinates, as adding
                // AutoScrollPosition does in ToRight.
                c.Location = new Point(layoutX - h_scroll_value,
                    column_y_pos[hit_column_index] - v_scroll_value);
                c.Width = controlWidth - 2;
                c.Height = _height;

                column_y_pos[hit_column_index] += _height;
                // ExpandableControl children add their GetExpandHeigth; others add the full height
                // from above, even when collapsed.
                expand_column_y_pos[hit_column_index] += (c is ExpandableControl) ? (c as ExpandableControl).GetExpandHeigth() : height;
                c.EndLayout();

                //今の高さの保存
                layout_height = Math.Max(layout_height, column_y_pos[hit_column_index]);
                setup_count++;
            }

            return layout_height;
        }

        private bool _AutoScrollControlIntoView;

        /// <summary>
        /// Nothing in this class sets it, so it stays false and ScrollToControl keeps the current
        /// scroll position.
        /// </summary>
        private bool AutoScrollControlIntoView
        {
            get { return _AutoScrollControlIntoView; }
            set { _AutoScrollControlIntoView = value; }
        }

        protected override Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            // We want to keep the visible origin in it's current location.
            if (AutoScrollControlIntoView)
            {
                return base.ScrollToControl(activeControl);
            }
            else
            {
                return new Point(-this.HorizontalScroll.Value, -this.VerticalScroll.Value);
            }
        }

        private delegate bool DeserializeXmlForGroupEventHandler(RollupControlGridPanel source, Stream stream, string groupName);

        private bool DeserializeXmlForGroup_(RollupControlGridPanel ctrl, Stream stream, string groupName)
        {
            return SeriarizeUtility.DeserializeXmlForGroup(ctrl.Controls, stream, groupName);
        }

        /// <summary>
        /// Tries the children in control order, skipping source, and rewinds the stream before each
        /// try; returns true at the first child whose DeserializeXmlForGroup, given the child's
        /// name as group, succeeds.
        /// </summary>
        public bool PassDragFileToOtherGroup(RollupControlGridPanel source, Stream stream)
        {
            try
            {
                foreach (RollupControlGridPanel child in this.Controls)
                {
                    if (source == child)
                        continue;

                    stream.Seek(0, SeekOrigin.Begin);

                    // A child whose handle belongs to another thread is called through Invoke,
                    // which blocks until the bool result comes back.
                    if (child.InvokeRequired)
                    {
                        if ((bool)child.Invoke(new DeserializeXmlForGroupEventHandler(DeserializeXmlForGroup_),
                            new object[] { child, stream, child.Name }))
                            return true;
                    }
                    else
                    {
                        if (SeriarizeUtility.DeserializeXmlForGroup(child.Controls, stream, child.Name))
                            return true;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the search, is written to standard error, and the method
                // returns false.
                Console.Error.WriteLine("ERROR:" + e.Message);
            }

            return false;
        }
    }

    
}
