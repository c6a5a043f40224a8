using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Modal dialog of a ProgressProcess: polls the job's log line and progress ratio (0 to 1) through
    /// its events and offers Cancel while the job runs; Finish (called from the job's thread once the
    /// dialog has shown) closes it with OK. Closing the window while the job runs cancels it by force.
    /// </summary>
    public class ProgressDialog : Form
    {
        public event Func<object, string> UpdateLogEvent;
        public event Func<object, float> UpdateProgressRatioEvent;
        /// <summary>The argument tells whether the cancel is forced (the window was closed).</summary>
        public event Action<bool> CancelCloseEvent;

        private readonly ProgressProcess process_;
        private readonly Label log_label_ = new Label();
        private readonly ProgressBar progress_bar_ = new ProgressBar();
        private readonly Button cancel_button_ = new Button();
        private readonly Timer timer_ = new Timer();
        private volatile bool has_shown_ = false;
        private bool is_finished_ = false;
        private bool is_canceled_ = false;

        public ProgressDialog(ProgressProcess process, string title)
        {
            process_ = process;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(400, 110);

            log_label_.SetBounds(12, 12, 376, 20);
            progress_bar_.SetBounds(12, 40, 376, 20);
            progress_bar_.Maximum = 1000;
            cancel_button_.SetBounds(313, 72, 75, 25);
            cancel_button_.Text = "Cancel";
            cancel_button_.Click += (s, e) => Cancel(false);
            Controls.AddRange(new System.Windows.Forms.Control[] { log_label_, progress_bar_, cancel_button_ });

            timer_.Interval = 100;
            timer_.Tick += (s, e) => UpdateView();
            Shown += (s, e) => { has_shown_ = true; timer_.Start(); };
        }

        public bool IsVisibleCancelButton
        {
            get { return cancel_button_.Visible; }
            set { cancel_button_.Visible = value; }
        }

        public bool IsVisibleProgressBar
        {
            get { return progress_bar_.Visible; }
            set { progress_bar_.Visible = value; }
        }

        /// <summary>True once the dialog has been shown, so Finish can reach it.</summary>
        public bool HasShown
        {
            get { return has_shown_; }
        }

        /// <summary>
        /// The job has ended: closes the dialog with OK.
        /// </summary>
        public void Finish()
        {
            if (IsDisposed) return;
            BeginInvoke((Action)(() =>
            {
                is_finished_ = true;
                timer_.Stop();
                DialogResult = DialogResult.OK;
                Close();
            }));
        }

        private void UpdateView()
        {
            if (UpdateLogEvent != null) log_label_.Text = UpdateLogEvent(this);
            if (UpdateProgressRatioEvent != null)
            {
                float ratio = System.Math.Max(0.0f, System.Math.Min(1.0f, UpdateProgressRatioEvent(this)));
                progress_bar_.Value = (int)(ratio * progress_bar_.Maximum);
            }
        }

        private void Cancel(bool is_force)
        {
            if (is_canceled_ || is_finished_) return;
            is_canceled_ = true;
            timer_.Stop();
            if (CancelCloseEvent != null) CancelCloseEvent(is_force);
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing the window while the job still runs cancels it by force.
            if (!is_finished_ && !process_.IsDoneProcess())
            {
                Cancel(true);
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer_.Dispose();
            base.Dispose(disposing);
        }
    }
}
