/*
 * Shows garbage-collector figures in a dockable form: the highest generation once, and total heap
 * size on each 500 ms timer tick or Reload click, beside a list of lines appended through AddLog.
 */
using System;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    public partial class DebugForm : DockingFormBase
    {
        public static DebugForm Instance { get { return instance_; } }
        /// <summary>
        /// Created in the static initializer, so the form and its running timer exist once the
        /// class is first used.
        /// </summary>
        static DebugForm instance_ = new DebugForm();

        DebugForm()
        {
            InitializeComponent();
            MaxGenerationTextBox.Text = GC.MaxGeneration.ToString();
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            Reload();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            Reload();
        }
        void Reload()
        {
            GetTotalMemoryTextBox.Text = GC.GetTotalMemory(false).ToString();
        }
        public void AddLog(string s)
        {
            Log.Items.Add(s);
        }
    }
}
