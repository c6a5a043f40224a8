/*
 * Shows one floating window that hosts a TimelineCurveEdit for editing a keyframe of a timeline
 * curve panel. Both GetInstance overloads create the form on first use and run Initialize. The
 * two-argument overload also sets the title from the panel caption and points the editor at the
 * keyframe. The window position lives in a static Point that is saved on closing and restored on
 * Load and Shown, so the window reopens where it was closed. Escape closes it, and Transparency
 * switches between half and full opacity.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    public partial class TimelineCurveForm : Form
    {
        private TimelineCurveForm()
        {
            InitializeComponent();
        }

        private static TimelineCurveForm instance_ = null;
        /// <summary>
        /// Calls Initialize when the instance is first created here, so edit_ is set.
        /// </summary>
        public static TimelineCurveForm GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new TimelineCurveForm();
                instance_.Initialize();
            }
            return instance_;
        }


        private TimelineCurveEdit edit_;
        /// <summary>
        /// Static, so the position outlives any one form. It stays (0,0) until the first close
        /// unless LocationPoint sets it.
        /// </summary>
        private static Point point_;

        public static Point LocationPoint
        {
            get { return point_; }
            set { point_ = value; }
        }

        /// <summary>
        /// Each call re-targets the same instance, replacing the panel and keyframe from any
        /// earlier call.
        /// </summary>
        public static TimelineCurveForm GetInstance(TimelineCurvePanelBase n, int keyframe_id)
        {
            if (instance_ == null)
            {
                instance_ = new TimelineCurveForm();
                instance_.Initialize();
            }
            instance_.SetTitle(n);
            instance_.InitializeEditControl(n, keyframe_id);
            return instance_;
        }

        /// <summary>
        /// Requires edit_, which Initialize creates whenever either GetInstance creates the
        /// instance.
        /// </summary>
        public void SetElementVisibility(bool xr, bool yg, bool zb)
        {
            edit_.SetElementVisibility(xr, yg, zb);
        }

        private void Initialize()
        {
            edit_ = new TimelineCurveEdit();
            // The form takes the editor's Size before the editor is added to Controls.
            this.Size = edit_.Size;
            // Clears the status strip text that the designer set.
            this.TimelineCurveFormStatusBar.Text = "";
            this.Controls.Add(edit_);
        }

        private void InitializeEditControl(TimelineCurvePanelBase n, int keyframe_id)
        {
            edit_.Initialize(n, keyframe_id);
        }

        private void SetTitle(TimelineCurvePanelBase n)
        {
            this.Text = IdeCore.Resources.TimelineString.EditTitle
                + "(" + n.Caption + ")";
        }

        private void TimelineCurveForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the position before the window closes so that Load and Shown can put it back.
            point_ = instance_.DesktopLocation;
        }

        private void TimelineCurveForm_Load(object sender, EventArgs e)
        {
            instance_.SetDesktopLocation(point_.X, point_.Y);
        }

        private void TimelineCurveForm_Shown(object sender, EventArgs e)
        {
            // 毎回アクティブになるたびに同じ位置に戻す
            instance_.SetDesktopLocation(point_.X, point_.Y);
        }

        private void TimelineCurveForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is the Escape key.
            if (e.KeyChar.Equals((char)27))
            {
                this.Close();
            }
        }

        public void SetStatusBarText(string str)
        {
            // Writes to the status label, not to the strip's own Text.
            TimelineEditStatusLabel.Text = str;
        }

        private bool transparency_ = false;

        public void Transparency()
        {
            // Each call flips the state: the first call gives 0.5 opacity, the next gives 1.0
            // again.
            transparency_ = !transparency_;
            if (transparency_)
            {
                this.Opacity = 0.5;
            }
            else
            {
                this.Opacity = 1.0;
            }
        }

        public void SetFormSize(int w)
        {
            // Changes only the width; the height stays as it is.
            this.Width = w;
        }
    }
}
