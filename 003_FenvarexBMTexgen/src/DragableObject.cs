/*
 * Pairs a drag target interface with a detail object; DragDetailBase is the empty base that detail
 * types derive from.
 */
using System.Windows.Forms;

namespace Fenvarex.BM.Texgen
{
    public class DragDetailBase
    {
        public DragDetailBase()
        {
        }
    }

    public class DragableObject
    {
        public DragableInterface Interface { get; set; }
        public DragDetailBase Detail { get; set; }

        public DragableObject()
        {
        }
    }
}
