/*
 * Provides a panel that collapses to its header strip and expands again, with the header drawn by
 * hand on a docked child panel. A left press on the header arms a click; the matching release
 * opens EditPopupMenu when it lands on EditIcon, or flips Expand when it lands elsewhere in the
 * header. Flipping Expand runs ChangeExpand, which on collapse saves the height in org_height_,
 * shrinks the panel and disables children below the header while recording their Enabled flags,
 * and on expand restores both. ExpandChanged fires afterwards unless EnableExpandChanged is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Control
{
    /// <summary>
    /// 折りたたみ可能なﾊﾟﾈﾙ
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    [System.Drawing.ToolboxBitmap("res\\RollupPanel.bmp")]
    public partial class RollupPanel : UserControl, ExpandableControl
    {
        /// <summary>
        /// Win32 SendMessage, used by OnMouseDown to switch redrawing off and on.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr SendMessage(
            IntPtr hWnd, int msg, int wp, int lp);
        /// <summary>
        /// WM_SETREDRAW: wParam 0 stops the window from repainting, 1 allows it again.
        /// </summary>
        private const int WM_SETREDRAW = 11;

        /// <summary>
        /// 展開状態
        /// </summary>
        private bool Expand_ = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RollupPanel()
        {
            // After InitializeComponent the designer height (169) is captured, and ResizeRedraw is
            // turned off so a resize does not by itself invalidate the whole control.
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, false);
            org_height_ = this.Size.Height;
            HeaderText = "";
            // Expand_ already starts true, so this assignment changes nothing, skips ChangeExpand
            // and raises no event.
            Expand = true;
            EnableExpandChanged = true;
        }

        /// <summary>
        /// 展開状態可変プロパティ
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public bool Expand
        {
            get { return this.Expand_; }
            set {
                // Only a real change does work, so assigning the current value neither resizes the
                // panel nor raises ExpandChanged.
                if (this.Expand_ != value)
                {
                    this.Expand_ = value;
                    this.ChangeExpand();
                    // Fires only with a subscriber and EnableExpandChanged true, and only after
                    // ChangeExpand, so handlers already see the new height and child states.
                    if (!(this.ExpandEventHandlerInvoker == null || !this.EnableExpandChanged))
                    {
                        this.ExpandEventHandlerInvoker(this, EventArgs.Empty);
                    }
                }
            }
        }

        // Expand変更イベント定義
        public event EventHandler ExpandChanged
        {
            add
            {
                // Lock-free add: read the current delegate, combine, and store with
                // CompareExchange only if the field still holds what was read; if another thread
                // changed it meanwhile, retry with the new value.
                EventHandler ExpandChanged2;
                EventHandler ExpandChanged1 = this.ExpandEventHandlerInvoker;
                do
                {
                    ExpandChanged2 = ExpandChanged1;
                    EventHandler ExpandChanged3 =
                        (EventHandler)System.Delegate.Combine(
                            ExpandChanged2, value);
                    ExpandChanged1 =
                        System.Threading.Interlocked.CompareExchange(
                        ref this.ExpandEventHandlerInvoker,
                        ExpandChanged3, ExpandChanged2);
                } while ((object)ExpandChanged1 != (object)ExpandChanged2);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove; removing a handler that was never
                // added leaves the list unchanged.
                EventHandler ExpandChanged2;
                EventHandler ExpandChanged1 =
                    this.ExpandEventHandlerInvoker;
                do
                {
                    ExpandChanged2 = ExpandChanged1;
                    EventHandler ExpandChanged3 =
                        (EventHandler)System.Delegate.Remove(
                        ExpandChanged2, value);
                    ExpandChanged1 =
                        System.Threading.Interlocked.CompareExchange(
                        ref this.ExpandEventHandlerInvoker,
                        ExpandChanged3, ExpandChanged2);
                } while ((object)ExpandChanged1 != (object)ExpandChanged2);
            }
        }
        
        /// <summary>
        /// Backing delegate for ExpandChanged; null while nobody subscribes.
        /// </summary>
        EventHandler ExpandEventHandlerInvoker; //内部処理用のイベントハンドラ

        /// <summary>
        /// Set true by the constructor; false suppresses ExpandChanged without stopping the resize
        /// itself.
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public bool EnableExpandChanged
        {
            get;
            set;
        }

        /// <summary>
        /// 元の高さ
        /// </summary>
        protected int org_height_;

        /// <summary>
        /// ﾍｯﾀﾞｰﾃｷｽﾄ
        /// </summary>
        public string HeaderText { get; set; }

        /// <summary>
        /// ﾍｯﾀﾞｰﾃｷｽﾄ色
        /// </summary>
        public Color HeaderTextColor { get; set; }

        /// <summary>
        /// ﾍｯﾀﾞｰ背景色
        /// </summary>
        public Color HeaderBackColor
        {
            // Stored on the header panel, so the designer colour DarkGray is the starting value
            // and the paint gradient reads it from there.
            get { return HeaderBack.BackColor; }
            set { HeaderBack.BackColor = value; }
        }

        /// <summary>
        /// 展開/ｺﾗﾌﾟｽ状態にあった子ｺﾝﾄﾛｰﾙの状態
        /// </summary>
        private Dictionary<System.Windows.Forms.Control, bool> child_control_enabled_;

        /// <summary>
        /// 展開状態表示ﾏｰｸと元の色
        /// </summary>
        private Color org_color_;

        /// <summary>
        /// 展開状態表示ﾏｰｸをクリック中
        /// </summary>
        private bool is_clicking_ = false;

        /// <summary>
        /// ﾍｯﾀﾞｰ高さ
        /// </summary>
        public int HeaderHeight
        {
            // Read live from the header, 18 with the designer size; the collapsed height and the
            // child filter both derive from it.
            get { return HeaderBack.Size.Height; }
        }

        /// <summary>
        /// ｱｲｺﾝｲﾒｰｼﾞ
        /// </summary>
        public Image HeaderIcon { get; set; }

        /// <summary>
        /// ﾀｲﾄﾙ右端の編集ｱｲｺﾝ
        /// </summary>
        public Image EditIcon { get; set; }

        /// <summary>
        /// 編集モード時に開く
        /// </summary>
        public ContextMenuStrip EditPopupMenu { get; set; }

        /// <summary>
        /// 展開されている状態の高さを取得する
        /// </summary>
        /// <returns>展開時の高さ</returns>
        public int GetExpandHeigth()
        {
            // 折りたたまれているなら元の高さを返す
            if (!this.Expand)
            {
                // While collapsed, Height is only the header strip, so the height saved at
                // collapse is returned instead.
                return org_height_;
            }
            else
            {
                return this.Height;
            }
        }

        /// <summary>
        /// ﾍｯﾀﾞｰ描画用ﾌｫﾝﾄ
        /// </summary>
        private static Font font_ = null;

        /// <summary>
        /// 展開状態を切り替える
        /// </summary>
        private void ChangeExpand()
        {
            // Layout is suspended so the size change and the child enabling are applied before a
            // single layout pass and a forced repaint.
            this.SuspendLayout();

            // 展開
            if (this.Expand_)
            {
                // Children are re-enabled before the panel grows back. Expanding always follows a
                // collapse, because Expand_ starts true and only changes through the setter, so
                // the dictionary already exists here.
                MakeChildControlEnable(this.Expand_);
                // The width is kept as the panel's current width, however it was set.
                this.Size = new Size(this.Width, org_height_);
            }
            // 収容
            else
            {
                // 高さを保存
                org_height_ = this.Size.Height;

                // 折りたたみ
                this.Size = new Size(this.Width, HeaderHeight + 1);

                // Children below the header are disabled after the panel shrinks to header height
                // plus one, 19 pixels with an 18-pixel header, so the hidden controls cannot take
                // focus or input.
                MakeChildControlEnable(this.Expand_);
            }

            // ResumeLayout(false) skips the pending layout so PerformLayout runs one pass, and
            // Refresh repaints at once, redrawing the triangle for the new state.
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Refresh();
        }

        /// <summary>
        /// 子ｺﾝﾄﾛｰﾙの状態変化
        /// </summary>
        /// <param name="is_enable">enable状態</param>
        private void MakeChildControlEnable(bool is_enable)
        {
            // Each collapse starts a fresh dictionary, dropping flags saved by an earlier
            // collapse.
            if (!is_enable)
            {
                // 作成
                child_control_enabled_ = new Dictionary<System.Windows.Forms.Control, bool>();
            }

            int child_control_count = 0;

            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                // Only controls whose top edge lies strictly below the header height count: the
                // header at Y 0 is skipped, and so is a child at exactly Y 18 with an 18-pixel
                // header.
                if (c.Location.Y > HeaderHeight)
                {
                    // 自身のﾍｯﾀﾞｰ部分は含まない
                    if (is_enable)
                    {
                        // 以前のｺﾝﾄﾛｰﾙのEnable状態に戻す
                        bool ret;
                        // A control not recorded at collapse time, such as one added while
                        // collapsed, is enabled on expand.
                        if( !child_control_enabled_.TryGetValue( c, out ret ) ){
                            // 見つからない場合は有効とする
                            ret = true;
                        }
                        c.Enabled = ret;
                    }
                    else
                    {
                        // 現在のｺﾝﾄﾛｰﾙのEnable状態を保持させて、無効にする。
                        child_control_enabled_[c] = c.Enabled;
                        // The prior flag is recorded before disabling, so a control that was
                        // already disabled stays disabled after expanding.
                        c.Enabled = false;
                    }
                    child_control_count++;
                }
            }
        }

        /// <summary>
        /// 展開状態をクリック中
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄ引数</param>
        private void ExpandMark_MouseDown(
            object sender, MouseEventArgs e)
        {
            // A second press while a click is armed is ignored; only the left button saves the
            // header colour and arms the click that ExpandMark_MouseUp completes.
            if (!is_clicking_)
            {
                // 左ﾎﾞﾀﾝなら
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // 現在の背景色を保存
                    this.org_color_ = HeaderBack.BackColor;
                    this.is_clicking_ = true;
                }
            }
        }

        // 編集ボタンのX座標を取得
        private int GetEditIconPosX()
        {
            // Without an icon both coordinates are 0; callers check EditIcon before using them for
            // hit testing or drawing.
            if (EditIcon == null)
            {
                return 0;
            }
            // Right-aligned with a 4-pixel margin: a header 205 wide and an icon 16 wide give 185.
            return HeaderBack.Width - EditIcon.Width - 4;
        }

        // 編集ボタンのY座標を取得
        private int GetEditIconPosY()
        {
            if (EditIcon == null)
            {
                return 0;
            }
            // Centred vertically: a header 18 high and an icon 16 high give 1.
            return (HeaderBack.Height - EditIcon.Height) / 2;
        }

        /// <summary>
        /// 展開状態をﾏｳｽｱｯﾌﾟ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄ引数</param>
        private void ExpandMark_MouseUp(object sender, MouseEventArgs e)
        {
            // ｸﾘｯｸ中に
            if (this.is_clicking_)
            {
                // 左ﾎﾞﾀﾝなら
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // 元の色に戻す
                    HeaderBack.BackColor = this.org_color_;

                    // ﾏｳｽの位置がﾍｯﾀﾞｰ内にあるか
                    // ヘッダーFormから見たマウス座標
                    Point pos = HeaderBack.PointToClient(Cursor.Position);

                    // マウスアップが編集ボタン上で発生した場合はメニュー操作
                    int edx = GetEditIconPosX();
                    int edy = GetEditIconPosY();
                    // The edit hit test uses strict bounds, so a release on the icon's exact edge
                    // counts as a header click instead. A release outside the header after a press
                    // does neither, which lets the user cancel by dragging away.
                    if (EditIcon != null
                        && EditPopupMenu != null
                        && pos.X > edx
                        && pos.X < edx + EditIcon.Width
                        && pos.Y > edy
                        && pos.Y < edy + EditIcon.Height)
                    {
                        // ヘッダー上編集アイコン位置、parent座標
                        Point location = this.PointToScreen(new Point(edx, edy));
                        // The header is docked at the panel's top-left, so header coordinates
                        // equal panel coordinates and PointToScreen on the panel opens the menu at
                        // the icon's top-left corner.
                        EditPopupMenu.Show(location);
                    }
                    // 編集ボタン以外ならパネル展開
                    else if (pos.X >= 0 && pos.X < HeaderBack.Size.Width
                      && pos.Y >= 0 && pos.Y < HeaderBack.Size.Height)
                    {
                        // 展開状態を逆にする
                        Expand = !Expand;
                    }
                    // The click is disarmed after either branch, but only on a left-button
                    // release; releasing another button leaves it armed.
                    this.is_clicking_ = false;
                }
            }
        }

        /// <summary>
        /// ﾍｯﾀﾞｰ折りたたみ状態での幅取得
        /// </summary>
        private int HeaderWidth
        {
            get;
            set;
        }

        /// <summary>
        /// 幅のプロパティ設定
        /// </summary>
        public new int Width
        {
            get { return base.Width; }
            set
            {
                // Because this hides rather than overrides Control.Width, only assignments through
                // a RollupPanel reference reach this setter; HeaderBack_Paint corrects the header
                // width for other paths.
                HeaderWidth = value;
                HeaderBack.Width = value;
                base.Width = value;
            }
        }

        /// <summary>
        /// ﾍｯﾀﾞｰの描写
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ﾍﾟｲﾝﾄｲﾍﾞﾝﾄ引数</param>
        private void HeaderBack_Paint(object sender, PaintEventArgs e)
        {
            // Skips painting only when the clip rectangle is empty in both dimensions.
            if (e.ClipRectangle.Width == 0 && e.ClipRectangle.Height == 0)
            {
                // 描画領域がない場合は何もしない
                return;
            }
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

            // 幅が異なっていたら幅を強制設定
            if (HeaderBack.Width != this.Width)
            {
                // Keeps the header as wide as the panel when the width was changed without going
                // through the Width setter.
                HeaderBack.Width = this.Width;
            }

            // Vertical gradient from the header colour down to half of each channel, for example
            // DarkGray (169,169,169) to (84,84,84), followed by black lines along the top and
            // bottom edges.
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Graphics.VisibleClipBounds, this.HeaderBackColor, Color.FromArgb(255, this.HeaderBackColor.R>>1, this.HeaderBackColor.G>>1, this.HeaderBackColor.B>>1), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, 0, 0, HeaderBack.Width, HeaderBack.Height);
                e.Graphics.DrawLine(Pens.Black,
                    new Point(0, 0), new Point(HeaderBack.Width, 0));
                e.Graphics.DrawLine(Pens.Black,
                    new Point(0, HeaderBack.Height - 1), new Point(HeaderBack.Width, HeaderBack.Height - 1));
            }

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // キャッシュされたフォントがない場合はフォントを作成。
            if (font_ == null)
            {
                // The font is static, so every RollupPanel shares the one built from the first
                // painted panel's font family at 8 points; later font changes on any panel do not
                // reach it.
                font_ = new System.Drawing.Font(this.Font.FontFamily.Name, 8.0F, System.Drawing.FontStyle.Regular);
            }

            // タイトル表示
            e.Graphics.DrawString(this.HeaderText, font_, System.Drawing.Brushes.Black, (2 << 3) + 4 + (this.HeaderIcon == null ? 0 : 17), 4);
            // The title is drawn twice, black one pixel right and down as a shadow, then in
            // HeaderTextColor: x is 20 and 19 (2 << 3 is 16) without an icon, 37 and 36 with one,
            // leaving room for the triangle and for the icon at x 19.
            e.Graphics.DrawString(this.HeaderText, font_, new System.Drawing.SolidBrush(this.HeaderTextColor), (2 << 3) + 3 + (this.HeaderIcon == null ? 0 : 17), 3);

            // タイトルイメージ表示
            if (this.HeaderIcon != null)
            {
                // The icon is drawn at its own size at x 19, centred vertically in the header.
                e.Graphics.DrawImage(this.HeaderIcon, 19, (HeaderBack.Height - this.HeaderIcon.Height) / 2, this.HeaderIcon.Width, this.HeaderIcon.Height);
            }

            // 編集ボタン
            if (EditIcon != null)
            {
                e.Graphics.DrawImage(EditIcon, GetEditIconPosX(), GetEditIconPosY(), EditIcon.Width, EditIcon.Height);
            }

            // 展開状態に従って三角印を描写する。
            if (this.Expand_)
            {
                // 展開時
                int exp_size = (HeaderBack.Height - 6) / 2;
                // Expanded: a downward triangle; with an 18-pixel header exp_size is 6, giving
                // points (4,6), (10,12) and (16,6).
                Point[] expand_triangle = new Point[]{
                    new Point(8 / 2, exp_size),
                    new Point(8 / 2 + 6, exp_size + 6),
                    new Point(8 / 2 + 12, exp_size)
                };
                // Filled white first, then outlined in black so the outline stays on top.
                e.Graphics.FillPolygon(Brushes.White, expand_triangle);
                e.Graphics.DrawPolygon(Pens.Black, expand_triangle);

            }
            else
            {
                // 折りたたみ時
                int collapse_size = (HeaderBack.Height - 12) / 2;
                // Collapsed: a right-pointing triangle; with an 18-pixel header collapse_size is
                // 3, giving points (7,3), (13,9) and (7,15).
                Point[] collapse_triangle = new Point[]{
                    new Point(14 / 2, collapse_size),
                    new Point(14 / 2 + 6, collapse_size + 6),
                    new Point(14 / 2, collapse_size + 12),
                };
                e.Graphics.FillPolygon(Brushes.White, collapse_triangle);
                e.Graphics.DrawPolygon(Pens.Black, collapse_triangle);
            }
        }

        /// <summary>
        /// Mouse down時
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // 再描画しない
            SendMessage( this.Handle, WM_SETREDRAW, 0, 0);

            // 基底ｸﾗｽの処理
            base.OnMouseDown(e);

            // mouse downに対しHeaderBackをアクティブとする
            this.ActiveControl = HeaderBack;

            // 再描画する
            SendMessage(this.Handle, WM_SETREDRAW, 1, 0);
            // Redrawing was off while the base handler ran and focus moved to the header, so
            // nothing painted in between; Refresh repaints the whole control once now that
            // WM_SETREDRAW allows it again.
            this.Refresh();
        }

        /// <summary>
        /// MouseDownイベントを追加する
        /// </summary>
        /// <param name="meh">MouseDownイベントハンドラー</param>
        public void AddMouseDownEvent(MouseEventHandler meh)
        {
            // Registers the handler on both the panel and the header, because presses on the
            // header go to the header control rather than the panel; e.Location is relative to
            // whichever control raised the event.
            this.MouseDown += meh;
            this.HeaderBack.MouseDown += meh;
        }

        /// <summary>
        /// MouseDownイベントを削除する
        /// </summary>
        /// <param name="meh">MouseDownイベントハンドラー</param>
        public void RemoveMouseDownEvent(MouseEventHandler meh)
        {
            // Removes the handler from both controls; it must equal the delegate given to
            // AddMouseDownEvent.
            this.MouseDown -= meh;
            this.HeaderBack.MouseDown -= meh;
        }

        /// <summary>
        /// MouseUpイベントを追加する
        /// </summary>
        /// <param name="meh">MouseUpイベントハンドラー</param>
        public void AddMouseUpEvent(MouseEventHandler meh)
        {
            // Same pairing as AddMouseDownEvent; on the header these run after the panel's own
            // click handler, which InitializeComponent subscribed first.
            this.MouseUp += meh;
            this.HeaderBack.MouseUp += meh;
        }

        /// <summary>
        /// MouseUpイベントを削除する
        /// </summary>
        /// <param name="meh">MouseUpイベントハンドラー</param>
        public void RemoveMouseUpEvent(MouseEventHandler meh)
        {
            this.MouseUp -= meh;
            this.HeaderBack.MouseUp -= meh;
        }

        /// <summary>
        /// MouseMoveイベントを追加する
        /// </summary>
        /// <param name="meh">MouseMoveイベントハンドラー</param>
        public void AddMouseMoveEvent(MouseEventHandler meh)
        {
            // Same pairing, so movement over either the panel body or the header reaches the
            // handler.
            this.MouseMove += meh;
            this.HeaderBack.MouseMove += meh;
        }

        /// <summary>
        /// MouseMoveイベントを削除する
        /// </summary>
        /// <param name="meh">MouseMoveイベントハンドラー</param>
        public void RemoveMouseMoveEvent(MouseEventHandler meh)
        {
            this.MouseMove -= meh;
            this.HeaderBack.MouseMove -= meh;
        }
    }
}
