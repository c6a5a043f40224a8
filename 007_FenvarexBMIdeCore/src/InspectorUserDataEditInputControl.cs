/*
 * An input control derived from InputControlBase; it only passes its panel to the base
 * constructor.
 */
using System.Windows.Forms;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.IdeCore.Resources;

using Fenvarex.Control;

namespace Fenvarex.BM.IdeCore
{
    public class InspectorUserDataEditInputControl : InputControlBase
    {
        public InspectorUserDataEditInputControl(Panel panel) : base(panel)
        {
        }

    }
}
