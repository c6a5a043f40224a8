/*
 * A panel whose background painting can be switched off, whose DoubleBuffered setting also
 * controls ResizeRedraw, and which can keep its scroll position when a child gets focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Control
{
    [ToolboxBitmap(typeof(Panel))]
    public class PaintPanel : Panel
    {
        public PaintPanel()
        {
        }

        public new bool DoubleBuffered
        {
            get
            {
                return base.DoubleBuffered;
            }
            set
            {
                base.DoubleBuffered = value;
                // Turning double buffering on turns ResizeRedraw off, and turning it off turns
                // ResizeRedraw on.
                this.SetStyle( ControlStyles.ResizeRedraw, ! value );
            }
        }

        public bool FillBackground { get; set; }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            //デザイナの場合またはユーザ側の設定でパネル背景を描画
            if ( DesignMode || FillBackground )
            {
                //背景を描画
                base.OnPaintBackground(pevent);
            }
            else
            {
                //描画しない
            }
        }

        private bool _AutoScrollControlIntoView;

        /// <summary>
        /// Private and initially false, so ScrollToControl takes the non-scrolling branch.
        /// </summary>
        private bool AutoScrollControlIntoView
        {
            get
            {
                return this._AutoScrollControlIntoView;
            }
            set
            {
                this._AutoScrollControlIntoView = value;
            }
        }

        protected override Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            // ScrollToControl returns the new AutoScrollPosition; returning the current scroll
            // values negated, the form AutoScrollPosition uses, leaves the view where it is when a
            // child gets focus.
            if ( AutoScrollControlIntoView )
            {
                return base.ScrollToControl(activeControl);
            }
            else
            {
                // スクロール位置を正確に返す。
                return new Point( -this.HorizontalScroll.Value, -this.VerticalScroll.Value);
            }
        }
    }
}
