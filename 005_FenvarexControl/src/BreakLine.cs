/*
 * Draws an etched horizontal separator with a text caption, both when the control paints itself
 * and into any Graphics a caller passes in at an offset. The line is a dark shadow stroke above a
 * light highlight stroke, broken around the caption, which sits 16 pixels from the left.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Control
{
    public partial class BreakLine : UserControl
    {
        public BreakLine()
        {
            this.InitializeComponent();
        }

		#region public vpeB
		public string HeaderText { get; set; }
		#endregion

        #region IE[hI[o[CheBsɂŒʏ̕`s
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, 0, 0);
        }
        #endregion
        public void Draw(Graphics g, int x, int y)
        {
            DrawBreakLine(g, x, y, this.Width, this.Height, HeaderText, this.Font);
        }

        private static Pen p_ButtonShadow_ = new Pen(SystemColors.ButtonShadow);
        private static Pen p_ButtonHighlight_ = new Pen(SystemColors.ButtonHighlight);
        public static void DrawBreakLine(Graphics g, int x, int y, int w, int h, string header_text, Font font)
        {
            SizeF header_size = g.MeasureString(header_text, font, w, new StringFormat());
            int header_left = 16;
            int header_top = 0;

            int text_width = (int)(header_size.Width);
            // Centers the line on the caption: a caption 12 pixels high gives y_t 6, so the shadow
            // is drawn at y+6 and the highlight at y+7.
            int y_t = (int)(header_size.Height * 0.5f);

            g.DrawLine(p_ButtonShadow_, new Point(x, y + y_t), new Point(x + header_left, y + y_t));
            g.DrawLine(p_ButtonHighlight_, new Point(x, y + y_t + 1), new Point(x + header_left, y + y_t + 1));

            // The right segment resumes one pixel past the caption, so a caption 40 pixels wide
            // starts it at x+57.
            g.DrawLine(p_ButtonShadow_, new Point(x + header_left + text_width + 1, y + y_t), new Point(x + w, y + y_t));
            g.DrawLine(p_ButtonHighlight_, new Point(x + header_left + text_width + 1, y + y_t + 1), new Point(x + w, y + y_t + 1));

            g.DrawString(header_text, font, Brushes.Black, x + header_left, y + header_top);
        }
    }
}
