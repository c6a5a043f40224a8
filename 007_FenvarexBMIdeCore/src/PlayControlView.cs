/*
 * Shows and edits the playback state held by the PlayManager singleton: the start, end and current
 * frame, the frames per second, the step size, repeat, and play/stop. User edits run through the
 * handlers, which write into PlayManager and repaint the scene view while playback is stopped.
 * Changes coming from outside arrive through SetCurentFrame, SetStartFrame, SetEndFrame and
 * SetFramePerSecond. Each of these detaches the matching handler while it sets the control, so the
 * value is not written straight back. UpdateMinMax is the shared step that keeps start strictly
 * below end and limits the slider and current-frame edit to that range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
	/// <summary>
	/// PlayControlView の概要の説明です。
	/// </summary>
	public partial class PlayControlView : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Loads every control from PlayManager, then runs UpdateMinMax and MakeButtonState. The
        /// FrameSlider, CurrentFrameEdit and FpsComboBox handlers stay attached during this setup.
        /// </summary>
        public PlayControlView() {
            /// デザイナ サポートに必要です。
            InitializeComponent();

            // InitializeComponent attached these handlers. Without detaching them, each Minimum,
            // Maximum or Value set below would run UpdateMinMax and push half-loaded edit values
            // back into PlayManager.
            StartFrameEdit.ValueChanged -= new EventHandler(StartFrameEdit_ValueChanged);
            EndFrameEdit.ValueChanged -= new EventHandler(EndFrameEdit_ValueChanged);
            PlayButton.Checked = PlayManager.Instance.IsPlaying;

            RepeatButton.Checked = PlayManager.Instance.IsRepeat;

            // Ranges are set before values so that each value falls inside its range. For example,
            // with StartFrame 0 and EndFrame 100, the start edit allows 0 to 99 and the end edit
            // allows 1 to 100000.
            StartFrameEdit.Minimum = 0;
            StartFrameEdit.Maximum = PlayManager.Instance.EndFrame - 1;

            EndFrameEdit.Minimum = PlayManager.Instance.StartFrame + 1;
            EndFrameEdit.Maximum = 100000;

            StartFrameEdit.Value = PlayManager.Instance.StartFrame;
            EndFrameEdit.Value = PlayManager.Instance.EndFrame;

            FrameSlider.Minimum = PlayManager.Instance.StartFrame;
            FrameSlider.Maximum = PlayManager.Instance.EndFrame;
            FrameSlider.Value = PlayManager.Instance.CurrentFrame;

            CurrentFrameEdit.Minimum = PlayManager.Instance.StartFrame;
            CurrentFrameEdit.Maximum = PlayManager.Instance.EndFrame;

            FpsComboBox.Text = PlayManager.Instance.FramePerSecond.ToString();

            // The step type is cast to a list index, so the list items must follow the order of
            // PlayManager.StepFrameType.
            StepFrameListBox.SelectedIndex = (int)PlayManager.Instance.StepFrame;

            // The handlers are reattached only after all values are loaded. UpdateMinMax then
            // writes those values back and tightens the ranges.
            EndFrameEdit.ValueChanged += new EventHandler(EndFrameEdit_ValueChanged);
            StartFrameEdit.ValueChanged += new EventHandler(StartFrameEdit_ValueChanged);

            UpdateMinMax();
            MakeButtonState();
        }

        public void OnClose()
        {
        }

        /// <summary>
        /// Called when PlayManager's current frame changes. Detaching the handlers stops
        /// FrameSlider_ValueChanged from writing the frame back to PlayManager and repainting.
        /// </summary>
        public void SetCurentFrame( int frame )
		{
            FrameSlider.ValueChanged -= new EventHandler(FrameSlider_ValueChanged);
            FrameSlider.Value = frame;
            FrameSlider.ValueChanged += new EventHandler(FrameSlider_ValueChanged);

            CurrentFrameEdit.ValueChanged -= new EventHandler(CurrentFrameEdit_ValueChanged);
            CurrentFrameEdit.Value = frame;
            CurrentFrameEdit.ValueChanged += new EventHandler(CurrentFrameEdit_ValueChanged);
        }

        /// <summary>
        /// The frame argument is not used; the value is reread from PlayManager.StartFrame.
        /// SetEndFrame works the same way with EndFrame.
        /// </summary>
        public void SetStartFrame(int frame)
		{
            StartFrameEdit.ValueChanged -= new EventHandler(StartFrameEdit_ValueChanged);
            StartFrameEdit.Value = PlayManager.Instance.StartFrame;
            StartFrameEdit.ValueChanged += new EventHandler(StartFrameEdit_ValueChanged);

            UpdateMinMax();
        }

        public void SetEndFrame( int frame )
		{
            EndFrameEdit.ValueChanged -= new EventHandler(EndFrameEdit_ValueChanged);
            EndFrameEdit.Value = PlayManager.Instance.EndFrame;
            EndFrameEdit.ValueChanged += new EventHandler(EndFrameEdit_ValueChanged);

            UpdateMinMax();
        }


        /// <summary>
        /// The value is shown with two decimals after a float conversion, so 30 becomes "30.00" in
        /// the current culture. The handler is detached so this text is not parsed back into
        /// PlayManager.
        /// </summary>
        public void SetFramePerSecond(decimal fps) {
            FpsComboBox.SelectedIndexChanged -= new EventHandler(FpsComboBox_SelectedIndexChanged);
            FpsComboBox.Text = ((float)fps).ToString("F2");
            FpsComboBox.SelectedIndexChanged += new EventHandler(FpsComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Play is enabled only while stopped, and Stop only while playing.
        /// </summary>
        public void MakeButtonState() {
            PlayButton.Enabled = !PlayManager.Instance.IsPlaying;
            StopButton.Enabled = PlayManager.Instance.IsPlaying;
        }

        /// <summary>
        /// Playback is stopped before stepping, so RepaintScene paints the stepped frame. The
        /// forward button follows the same order.
        /// </summary>
        void StepBackButtonClick(object sender, EventArgs e) {
            PlayManager.Instance.IsPlaying = false;

            PlayManager.Instance.Step(-1);

            MakeButtonState();
        }

        void StepForwardButtonClick(object sender, EventArgs e) {
            PlayManager.Instance.IsPlaying = false;

            PlayManager.Instance.Step(1);

            MakeButtonState();
        }

        void PlayButton_Click(object sender, EventArgs e) {
            PlayManager.Instance.IsPlaying = true;
            MakeButtonState();
        }

        void StopButton_Click(object sender, EventArgs e) {
            PlayManager.Instance.IsPlaying = false;
            MakeButtonState();
        }

        /// <summary>
        /// CheckOnClick is set in the designer, so Checked already holds the toggled state when
        /// Click fires.
        /// </summary>
        void RepeatButton_Click(object sender, EventArgs e) {
            PlayManager.Instance.IsRepeat = RepeatButton.Checked;
        }

        /// <summary>
        /// The effect is rebuilt before the current frame jumps to the start. The end button does
        /// the same before jumping to EndFrame.
        /// </summary>
        void FrameStartButtonClick(object sender, EventArgs e) {
            ApplicationManager.Instance.RebuildEffect();
            PlayManager.Instance.CurrentFrame = PlayManager.Instance.StartFrame;

            RepaintScene();
        }

        void FrameEndButtonClick(object sender, EventArgs e) {
            ApplicationManager.Instance.RebuildEffect();
            PlayManager.Instance.CurrentFrame = PlayManager.Instance.EndFrame;

            RepaintScene();
        }

        /// <summary>
        /// Pushes both edit values into PlayManager, truncated to int. It keeps the start edit's
        /// maximum one below end and the end edit's minimum one above start. For example, start 10
        /// and end 50 give a start maximum of 49, an end minimum of 11, and a 10 to 50 range for
        /// the slider and the current-frame edit.
        /// </summary>
        private void UpdateMinMax() {
            PlayManager.Instance.StartFrame = (int)StartFrameEdit.Value;
            FrameSlider.Minimum = PlayManager.Instance.StartFrame;
            CurrentFrameEdit.Minimum = PlayManager.Instance.StartFrame;
            StartFrameEdit.Maximum = EndFrameEdit.Value - 1;

            PlayManager.Instance.EndFrame = (int)EndFrameEdit.Value;
            FrameSlider.Maximum = PlayManager.Instance.EndFrame;
            CurrentFrameEdit.Maximum = PlayManager.Instance.EndFrame;
            EndFrameEdit.Minimum = StartFrameEdit.Value + 1;
        }

        void StartFrameEdit_ValueChanged( object sender, EventArgs e ) {
            UpdateMinMax();
            RepaintScene();
        }

        void EndFrameEdit_ValueChanged( object sender, EventArgs e ) {
            UpdateMinMax();
            RepaintScene();
        }

        /// <summary>
        /// Mirrors the slider into the current-frame edit and PlayManager.CurrentFrame, then
        /// repaints.
        /// </summary>
        void FrameSlider_ValueChanged( object sender, EventArgs e ) {
            CurrentFrameEdit.Value = FrameSlider.Value;
            PlayManager.Instance.CurrentFrame = (int)FrameSlider.Value;

            RepaintScene();
        }

        /// <summary>
        /// While playing, nothing is painted here. When stopped, only the scene view is requested,
        /// and the slider is refreshed.
        /// </summary>
        void RepaintScene() {
            if( PlayManager.Instance.IsPlaying == false )
            {
                RepaintDetail detail = new RepaintDetail();
                detail.SceneView = true;
                ApplicationManager.Instance.Repaint( detail );

                FrameSlider.Refresh();
            }
        }

        /// <summary>
        /// Routes the edit through the slider, so FrameSlider_ValueChanged does the PlayManager
        /// update and the repaint.
        /// </summary>
        void CurrentFrameEdit_ValueChanged( object sender, EventArgs e )
        {
            FrameSlider.Value = CurrentFrameEdit.Value;
        }

        /// <summary>
        /// An index of -1 is replaced by the first item. Setting that index raises this event again
        /// before the parse, and decimal.Parse reads the text using the current culture.
        /// </summary>
        void FpsComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (FpsComboBox.SelectedIndex == -1) {
                FpsComboBox.SelectedIndex = 0;
            }
            PlayManager.Instance.FramePerSecond = decimal.Parse(FpsComboBox.Text);
        }

        private void PlayControlView_Resize(object sender, EventArgs e) {
            // The layout counts as wide when Width exceeds 400 or is greater than Height. A 350x60
            // control counts as wide; a 300x500 control does not, so its separators hide and its
            // right margins drop to 0.
            bool visible = (Width > 400 || Height < Width);

            toolStripSeparator1.Visible = visible;
            toolStripSeparator2.Visible = visible;
            toolStripSeparator4.Visible = visible;

            StartFrameEdit.Margin = visible ? new Padding(2, 2, 2, 2) : new Padding(2, 2, 0, 2);
            EndFrameEdit.Margin = visible ? new Padding(2, 2, 2, 2) : new Padding(2, 2, 0, 2);
            CurrentFrameEdit.Margin = visible ? new Padding(2, 2, 2, 2) : new Padding(2, 2, 0, 2);
            FpsComboBox.Margin = visible ? new Padding(2, 2, 2, 2) : new Padding(2, 2, 0, 2);

            // Each label is middle-aligned when the flow panel named beside it is under 30 pixels
            // tall; otherwise it is bottom-aligned.
            label1.TextAlign = (flowLayoutPanel2.Height < 30 ? ContentAlignment.MiddleLeft : ContentAlignment.BottomLeft);
            label2.TextAlign = (flowLayoutPanel3.Height < 30 ? ContentAlignment.MiddleLeft : ContentAlignment.BottomLeft);
            label3.TextAlign = (flowLayoutPanel4.Height < 30 ? ContentAlignment.MiddleLeft : ContentAlignment.BottomLeft);
            label4.TextAlign = (flowLayoutPanel5.Height < 30 ? ContentAlignment.MiddleLeft : ContentAlignment.BottomLeft);

            FrameSlider.Orientation = (FrameSlider.Height < FrameSlider.Width ? Fenvarex.Control.Slider.OrientationType.Horizonal : Fenvarex.Control.Slider.OrientationType.Vertical);
        }


        private void StartToolTip_Popup(object sender, PopupEventArgs e) {
        }

        /// <summary>
        /// The new step type is written only when it differs from the stored one.
        /// </summary>
        private void StepFrameListBox_SelectedIndexChanged(object sender, EventArgs e) {
            if ((int)PlayManager.Instance.StepFrame != StepFrameListBox.SelectedIndex) {
                PlayManager.Instance.StepFrame = (PlayManager.StepFrameType)StepFrameListBox.SelectedIndex;
            }
        }
	}
}
