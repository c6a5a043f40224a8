/*
 * Adds nothing to RenderViewForm; the base constructor builds the same view, list entry and
 * registrations.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    // <RenderViewForm_Plugin>
    public class RenderViewForm_Plugin : RenderViewForm
    {
        public RenderViewForm_Plugin(Dictionary<string, string> param_dict) : base(param_dict)
        {
        }
    }
    // </RenderViewForm_Plugin>
}
