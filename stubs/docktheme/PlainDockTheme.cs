// Stand-in for a DockPanelSuite theme package (none is served for 3.1.1): a plain ThemeBase whose factories
// give text tabs, pane captions, auto-hide tabs and window, dock windows, splitters, a drag outline and dock indicators.
// Compiled into MLBMCore by 007's project file; MainForm sets it on its DockPanel.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// Gives DockPanelSuite a plain docking theme. The constructor registers this one object with
    /// the theme's extender as the factory for pane strips, captions, auto-hide strip and window,
    /// dock windows, splitters, the drag outline and the dock indicators. Each factory method
    /// returns a small nested control that lays out and paints itself with system colours and plain
    /// rectangles. The library's bundled themes instead draw their tabs with images, close buttons
    /// and overflow handling, none of which these controls have.
    /// </summary>
    public class PlainDockTheme : ThemeBase, DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory,
        DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IDockWindowFactory,
        DockPanelExtender.IWindowSplitterControlFactory, DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IDockOutlineFactory,
        DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory
    {
        public PlainDockTheme()
        {
            Skin = new DockPanelSkin();
            Extender.DockPaneStripFactory = this; Extender.DockPaneCaptionFactory = this; Extender.AutoHideStripFactory = this;
            Extender.AutoHideWindowFactory = this; Extender.DockWindowFactory = this; Extender.WindowSplitterControlFactory = this;
            Extender.DockPaneSplitterControlFactory = this; Extender.DockOutlineFactory = this; Extender.DockIndicatorFactory = this;
            Extender.PaneIndicatorFactory = this; Extender.PanelIndicatorFactory = this;
        }
        public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new Strip(pane);
        public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new Caption(pane);
        public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new AutoHideStrip(panel);
        public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new DockPanel.AutoHideWindowControl(panel);
        public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) => new Window(dockPanel, dockState);
        public SplitterBase CreateSplitterControl(ISplitterHost host) => new Splitter(host);
        public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new DockPane.SplitterControlBase(pane);
        public DockOutlineBase CreateDockOutline() => new Outline();
        public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler) => new DockPanel.DockDragHandler.DockIndicator(handler);
        /// <summary>
        /// The theme argument is not used, and the indicator is a cross of plain squares drawn in
        /// system colours rather than the theme's images.
        /// </summary>
        public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new Indicator(DockStyle.None);
        public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new Indicator(style);

        // Tabs side by side, each as wide as its text; the active one is filled.
        class Strip : DockPaneStripBase
        {
            public Strip(DockPane pane) : base(pane) { ResizeRedraw = true; }
            protected override int MeasureHeight() => Font.Height + 6;
            /// <summary>
            /// Does nothing here, so the active tab may lie outside the strip; DockPanelSuite's
            /// bundled pane strips scroll or rearrange their tabs to keep it in view.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content) { }
            protected override void OnRefreshChanges() => Invalidate();
            /// <summary>
            /// Tabs sit in one row with no shrinking or overflow list, so tabs past the strip's
            /// right edge are neither drawn in full nor reachable by clicking; the bundled strips
            /// shrink such tabs or offer them in a menu.
            /// </summary>
            protected override Rectangle GetTabBounds(Tab tab)
            {
                int x = 0;
                foreach (Tab t in Tabs)
                {
                    int w = TextRenderer.MeasureText(t.Content.DockHandler.TabText ?? "", Font).Width + 12;
                    if (t == tab) return new Rectangle(x, 0, w, Height);
                    x += w;
                }
                return Rectangle.Empty;
            }
            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++) if (GetTabBounds(Tabs[i]).Contains(point)) return i;
                return -1;
            }
            public override GraphicsPath GetOutline(int index)
            {
                var path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (Tab t in Tabs)
                {
                    Rectangle r = GetTabBounds(t);
                    if (t.Content == DockPane.ActiveContent) e.Graphics.FillRectangle(SystemBrushes.Window, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(e.Graphics, t.Content.DockHandler.TabText, Font, r, SystemColors.ControlText);
                }
            }
        }

        class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane) { ResizeRedraw = true; }
            protected override int MeasureHeight() => Font.Height + 4;
            protected override void OnRefreshChanges() => Invalidate();
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(DockPane.IsActivated ? SystemBrushes.ActiveCaption : SystemBrushes.InactiveCaption, ClientRectangle);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, ClientRectangle, SystemColors.ActiveCaptionText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }

        // The tabs of auto-hidden contents along each edge of the panel.
        class AutoHideStrip : AutoHideStripBase
        {
            public AutoHideStrip(DockPanel panel) : base(panel) { ResizeRedraw = true; }
            protected override int MeasureHeight() => Font.Height + 6;
            protected override void OnRefreshChanges() => Invalidate();
            // Mono does not clip siblings by this control's Region: keep it beneath the dock windows, which leave its edges free.
            protected override void OnLayout(LayoutEventArgs e)
            {
                base.OnLayout(e);
                if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1) SendToBack();
            }
            static readonly DockState[] States = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };
            System.Collections.Generic.IEnumerable<(Tab tab, Rectangle bounds)> Layout()
            {
                foreach (DockState state in States)
                {
                    Rectangle strip = GetTabStripRectangle(state);
                    bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                    int pos = 0;
                    foreach (Pane pane in GetPanes(state))
                        foreach (Tab tab in pane.AutoHideTabs)
                        {
                            int len = TextRenderer.MeasureText(tab.Content.DockHandler.TabText ?? "", Font).Width + 12;
                            yield return (tab, vertical ? new Rectangle(strip.X, strip.Y + pos, strip.Width, len) : new Rectangle(strip.X + pos, strip.Y, len, strip.Height));
                            pos += len;
                        }
                }
            }
            protected override Rectangle GetTabBounds(Tab tab)
            {
                foreach (var item in Layout()) if (item.tab == tab) return item.bounds;
                return Rectangle.Empty;
            }
            protected override IDockContent HitTest(Point point)
            {
                foreach (var item in Layout()) if (item.bounds.Contains(point)) return item.tab.Content;
                return null;
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                using (var format = new StringFormat())
                    foreach (var item in Layout())
                    {
                        format.FormatFlags = item.bounds.Height > item.bounds.Width ? StringFormatFlags.DirectionVertical : 0;
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, item.bounds.X, item.bounds.Y, item.bounds.Width - 1, item.bounds.Height - 1);
                        e.Graphics.DrawString(item.tab.Content.DockHandler.TabText, Font, SystemBrushes.ControlText, item.bounds, format);
                    }
            }
        }

        class Window : DockWindow
        {
            public Window(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
        }

        // The splitter of a dock window or of the auto-hide window: dragging it resizes its host.
        class Splitter : SplitterBase
        {
            readonly ISplitterHost host;
            public Splitter(ISplitterHost host) { this.host = host; BackColor = SystemColors.Control; }
            protected override int SplitterSize => host.IsDockWindow ? host.DockPanel.Theme.Measures.SplitterSize : host.DockPanel.Theme.Measures.AutoHideSplitterSize;
            protected override void StartDrag() => host.DockPanel.BeginDrag(host, host.DragControl.RectangleToScreen(Bounds));
        }

        // Shows where a dragged content would land as a translucent rectangle.
        class Outline : DockOutlineBase
        {
            readonly DragForm form = new DragForm { BackColor = SystemColors.Highlight, Opacity = 0.4 };
            protected override void OnClose() => form.Hide();
            protected override void OnShow()
            {
                Rectangle r = FloatWindowBounds;
                if (DockTo is DockPane pane) r = pane.RectangleToScreen(pane.DisplayingRectangle);
                else if (DockTo is DockPanel panel) r = panel.RectangleToScreen(FlagFullEdge ? panel.DockArea : panel.DocumentWindowBounds);
                if (DockTo != null && ContentIndex == -1)
                {
                    if (Dock == DockStyle.Left || Dock == DockStyle.Right) r.Width /= 2;
                    if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) r.Height /= 2;
                    if (Dock == DockStyle.Right) r.X += r.Width;
                    if (Dock == DockStyle.Bottom) r.Y += r.Height;
                }
                form.Bounds = r;
                form.Show();
            }
        }

        // A dock indicator: for one panel edge a single square, for a pane a cross of five squares (top, left, fill, right, bottom).
        class Indicator : Control, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
        {
            const int Cell = 24;
            readonly DockStyle style;
            DockStyle status = DockStyle.None;
            public Indicator(DockStyle style) { this.style = style; Size = style == DockStyle.None ? new Size(Cell * 3, Cell * 3) : new Size(Cell, Cell); }
            public DockStyle Status { get => status; set { status = value; Invalidate(); } }
            (DockStyle dock, Rectangle cell)[] Cells => style != DockStyle.None ? new[] { (style, new Rectangle(0, 0, Cell, Cell)) } : new[] {
                (DockStyle.Top, new Rectangle(Cell, 0, Cell, Cell)), (DockStyle.Left, new Rectangle(0, Cell, Cell, Cell)), (DockStyle.Fill, new Rectangle(Cell, Cell, Cell, Cell)),
                (DockStyle.Right, new Rectangle(Cell * 2, Cell, Cell, Cell)), (DockStyle.Bottom, new Rectangle(Cell, Cell * 2, Cell, Cell)) };
            public GraphicsPath DisplayingGraphicsPath
            {
                get { var path = new GraphicsPath(); foreach (var c in Cells) path.AddRectangle(c.cell); return path; }
            }
            public DockStyle HitTest(Point pt)
            {
                if (!Visible) return DockStyle.None;
                pt = PointToClient(pt);
                foreach (var c in Cells) if (c.cell.Contains(pt)) return c.dock;
                return DockStyle.None;
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                foreach (var c in Cells)
                {
                    e.Graphics.FillRectangle(c.dock == status ? SystemBrushes.Highlight : SystemBrushes.Window, c.cell);
                    e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, c.cell.X, c.cell.Y, c.cell.Width - 1, c.cell.Height - 1);
                }
            }
        }
    }
}
