/*
 * Hosts one RenderView that fills a docking form, and keeps every such form in the static
 * form_list_ so that static methods can pass database directory changes and resource reloads on to
 * each view. The parameterized constructor builds the view, registers it with ApplicationManager
 * and adds the form to the list. Closing the form or calling Release takes it out of the list
 * again. While Shift is held, dragging in or wheeling over one view copies its camera distance,
 * rotation and target to every other listed view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Fenvarex.BM.IdeCore.Resources;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
    // <RenderViewForm>
    public class RenderViewForm : DockingFormBase, NeedFormCloseReleaseInterface, ShortcutReceiveInterface
    {
        private RenderView view_;

        /// <summary>
        /// Shared by all instances, including subclasses. Entries are added only by the
        /// parameterized constructor and removed by FormClosing or Release.
        /// </summary>
        public static List<RenderViewForm> form_list_ = new List<RenderViewForm>();

        /// <summary>
        /// Holds the persist string, captured just before the view is released.
        /// </summary>
        private string persist_string_release_;

        private System.ComponentModel.IContainer components = null;

        public RenderViewForm()
        {
            InitializeComponent();

            // Marks this form as one that takes part in the toggle-float shortcut, which
            // Shortcut_ToggleFloat passes on to the view.
            IsEnableShortcutToggleFloat = true;
        }

        public override void Shortcut_ToggleFloat()
        {
            base.Shortcut_ToggleFloat();

            view_.OnShortcut_ToggleFloat();
        }

        public Type ShortcutBaseType()
        {
            // Returns RenderViewForm even for subclasses such as RenderViewForm_Plugin.
            return typeof(RenderViewForm);
        }

        public RenderViewForm(Dictionary<string, string> param_dict) : this()
        {
            view_ = new RenderView();
            view_.Dock = DockStyle.Fill;
            view_.UpdateCameraList();

            ApplicationManager.Instance.RenderViews.Add(view_);

            // With Shift held, dragging or wheeling copies this camera to all other views
            Action<MouseEventArgs> mouse_event = (e) =>
            {
                // The equality test means Shift combined with Ctrl or Alt does not sync cameras.
                if (ModifierKeys == Keys.Shift)
                {
                    // Mouse moves carry a Delta of 0, so a move syncs only while dragging, whereas
                    // any wheel turn with a nonzero Delta syncs.
                    if (view_.InDragging || e.Delta != 0)
                    {
                        float distance = view_.Camera.Distance;
                        Vector3 rotation = view_.Camera.Rotation.clone();
                        Vector3 target = view_.Camera.Target.clone();

                        foreach (var it in form_list_)
                        {
                            if (it.view_ != view_)
                            {
                                it.view_.Camera.Distance = distance;
                                // Each other view receives the result of its own clone() call
                                // rather than one shared reference.
                                it.view_.Camera.Rotation = rotation.clone();
                                it.view_.Camera.Target = target.clone();
                            }
                        }

                        RepaintDetail rep_det = new RepaintDetail();
                        rep_det.SceneView = true;
                        ApplicationManager.Instance.Repaint(rep_det);
                    }
                }
            };

            view_.ViewPanel.MouseMove += (sender, e) => mouse_event(e);
            view_.ViewPanel.MouseWheel += (sender, e) => mouse_event(e);

            Controls.Add(view_);
            Text = RenderViewString.SceneStart;

            ApplicationManager.Instance.AddNeedFormCloseRelease(this);

            form_list_.Add(this);
        }

        private void RenderViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            persist_string_release_ = GetPersistString();

            view_.Release();

            // Only this closing path unregisters the form from ApplicationManager's close-release
            // list; Release, below, does not make this call.
            ApplicationManager.Instance.RemoveNeedFormCloseRelease(this);

            form_list_.Remove(this);
        }

        public void Release()
        {
            persist_string_release_ = GetPersistString();

            view_.Release();

            form_list_.Remove(this);
        }

        public void RefreshViewSize()
        {
            view_.RefreshViewSize();
        }

        private void NotifyDatabaseDirChangeCore()
        {
            view_.NotifyDatabaseDirChange();
        }

        private void ReloadResourceCore()
        {
            view_.ReloadResource();
        }

        public void ResetCamera()
        {
            view_.ResetCamera();
        }

        public static void NotifyDatabaseDirChange()
        {
            foreach (var it in form_list_)
            {
                it.NotifyDatabaseDirChangeCore();
            }
        }

        public static void ReloadResource()
        {
            foreach (var it in form_list_)
            {
                it.ReloadResourceCore();
            }
        }

        public static RenderViewForm CreateInstance(Dictionary<string, string> param_dict)
        {
            return new RenderViewForm(param_dict);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenderViewForm));
            this.SuspendLayout();
            // 
            // RenderViewForm
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "RenderViewForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RenderViewForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
    // </RenderViewForm>
}
