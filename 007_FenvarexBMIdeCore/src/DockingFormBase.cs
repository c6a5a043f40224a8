using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Base of the docking views: the float toggle shortcut and the parameters a saved layout restores.
    /// The persist string is DockContent's (the type's full name); forms append their own parameters.
    /// </summary>
    public class DockingFormBase : DockContent
    {
        /// <summary>
        /// Whether the float toggle shortcut (Space) acts on this form.
        /// </summary>
        public bool IsEnableShortcutToggleFloat { get; set; }

        /// <summary>
        /// Switches the form between floating and docked.
        /// </summary>
        public virtual void Shortcut_ToggleFloat()
        {
            if (IsEnableShortcutToggleFloat)
            {
                IsFloat = !IsFloat;
            }
        }

        /// <summary>
        /// Applies the parameters read from a saved layout; the base has none.
        /// </summary>
        public virtual void SetParam(Dictionary<string, string> param_dict)
        {
        }
    }
}
