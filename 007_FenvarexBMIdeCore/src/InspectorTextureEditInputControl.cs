/**
 * @file InspectorTextureEditInputControl.cs
 * @brief core
 */

using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore {
    /// <summary>
    /// @brief ơ봹Խѥ饹
    /// </summary>
    public class InspectorTextureEditInputControl:InputControlBase{

        /// <summary>
        /// @brief 饹
        /// </summary>
        /// <param name="panel"> եålȤѥͥ</param>
        public InspectorTextureEditInputControl(Panel panel)
            : base(panel) {
        }

    }//public class InspectorTextureEditInputControl
}//namespace Fenvarex.BM.IdeCore
