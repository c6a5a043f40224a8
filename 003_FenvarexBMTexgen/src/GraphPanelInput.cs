/*
 * Binds the shared mouse-input handling of InputControlBase to a panel and adds no behaviour of
 * its own.
 */
using System.Windows.Forms;

namespace Fenvarex.BM.Texgen
{
    public class GraphPanelInput : InputControlBase
    {
        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="panel"></param>
        public GraphPanelInput(Panel panel)
            : base(panel)
        {
        }
    }
}
