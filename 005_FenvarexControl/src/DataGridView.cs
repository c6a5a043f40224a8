/*
 * Grid that, when ShowRowIndex is set, writes each row's zero-based index into its row header
 * after the row paints.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Fenvarex.Control
{
    [ToolboxBitmap(typeof(System.Windows.Forms.DataGridView))]
    public class DataGridView : System.Windows.Forms.DataGridView
    {
        public bool ShowRowIndex { get; set; }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (ShowRowIndex)
            {
                // The text box spans the header width less 4 pixels, so the right-aligned number
                // keeps a small gap before the header's right edge.
                Rectangle rectangle = e.RowBounds;
                Point Location = rectangle.Location;
                Rectangle rectangle2 = new Rectangle(Location.X, e.RowBounds.Location.Y,
                    base.RowHeadersWidth - 4, e.RowBounds.Height);

                TextRenderer.DrawText(e.Graphics,
                    e.RowIndex.ToString(), base.RowHeadersDefaultCellStyle.Font,
                    rectangle2, base.RowHeadersDefaultCellStyle.ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
