using System.ComponentModel;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore.control
{
    /// <summary>
    /// The editor's popup menu (the schematic view's root and node menus).
    /// </summary>
    public class ContextMenuStripEx : ContextMenuStrip
    {
        public ContextMenuStripEx()
        {
        }

        public ContextMenuStripEx(IContainer container)
            : base(container)
        {
        }
    }
}
