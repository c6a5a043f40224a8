/*
 * Wraps a TexgenView in a docking form and keeps its three splitter positions across sessions.
 * GetPersistString appends them as named parameters. The constructor that takes a parameter
 * dictionary stores them until the form is first shown, when they are parsed and applied once.
 * Activation messages make the inner view active, and closing the form releases the view and
 * removes the form from the close-release list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Fenvarex.Control;

namespace Fenvarex.BM.IdeCore
{
    public partial class TexgenViewForm : DockingFormBase, NeedFormCloseReleaseInterface
    {
        private TexgenView view_;
        /// <summary>
        /// Splitter values waiting to be applied; null after the first Shown event, or from the
        /// start when the parameterless constructor is used.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> param_dict_;

        public TexgenViewForm()
        {
            InitializeComponent();

            IsEnableShortcutToggleFloat = true;

            view_ = new TexgenView();
            view_.Dock = DockStyle.Fill;
            Controls.Add(view_);

            ApplicationManager.Instance.AddNeedFormCloseRelease(this);
        }

        public override void Shortcut_ToggleFloat()
        {
            base.Shortcut_ToggleFloat();

            view_.OnShortcut_ToggleFloat();
        }

        public TexgenViewForm(System.Collections.Generic.Dictionary<string, string> param_dict)
            : this()
        {
            param_dict_ = param_dict;
        }

        #region persist string

        protected override string GetPersistString()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            // The key names must match those read in TexgenViewForm_Shown.
            dictionary["GraphSplitDistance"] = view_.GraphSplitDistance.ToString();
            dictionary["PropertySplitDistance"] = view_.PropertySplitDistance.ToString();
            dictionary["PreviewSplitDistance"] = view_.PreviewSplitDistance.ToString();

            return base.GetPersistString() + DockingFormManager.MakeParamString(dictionary);
        }

        #endregion

        private void TexgenViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            view_.Release();

            ApplicationManager.Instance.RemoveNeedFormCloseRelease(this);
        }

        public void Release()
        {
            view_.Release();
        }

        private void TexgenViewForm_Shown(object sender, EventArgs e)
        {
            if (param_dict_ != null)
            {
                {
                    string param_str;
                    if (param_dict_.TryGetValue("GraphSplitDistance", out param_str))
                    {
                        // int.Parse throws on a value that is not an integer, so a malformed saved
                        // value stops the remaining keys from being applied.
                        view_.GraphSplitDistance = int.Parse(param_str);
                    }
                }
                {
                    string param_str;
                    if (param_dict_.TryGetValue("PropertySplitDistance", out param_str))
                    {
                        view_.PropertySplitDistance = int.Parse(param_str);
                    }
                }
                {
                    string param_str;
                    if (param_dict_.TryGetValue("PreviewSplitDistance", out param_str))
                    {
                        view_.PreviewSplitDistance = int.Parse(param_str);
                    }
                }

                // Cleared so a later Shown event does not apply the saved splitter values again.
                param_dict_ = null;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Covers keyboard or click activation and mouse activation; the inner control is made
            // active before the base window procedure handles the message.
            if ((m.Msg == NativeMethods.WM_ACTIVATE && (m.WParam == (IntPtr)NativeMethods.WA_ACTIVE || m.WParam == (IntPtr)NativeMethods.WA_CLICKACTIVE))
                || (m.Msg == NativeMethods.WM_MOUSEACTIVATE))
            {
                view_.SetActive();
            }
            base.WndProc(ref m);
        }
    }
}
