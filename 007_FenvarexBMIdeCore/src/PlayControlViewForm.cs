/*
 * Hosts one PlayControlView filling a dockable form and keeps it in step with PlayManager. The
 * constructor subscribes to PlayManager's change events and forwards each one to the matching
 * setter on the view. Closing the form removes those subscriptions and the form's
 * ApplicationManager registration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Fenvarex.BM.IdeCore {
    public class PlayControlViewForm : DockingFormBase , NeedFormCloseReleaseInterface {
        PlayControlView view_;
        private System.ComponentModel.IContainer components;

		static PlayControlViewForm() {
		}

        public PlayControlViewForm() {
            InitializeComponent();

            view_ = new PlayControlView();
            view_.Dock = DockStyle.Fill;
            Controls.Add(view_);
            ApplicationManager.Instance.AddNeedFormCloseRelease( this );

            // These subscriptions live on the singleton, so PlayManager holds a reference to this
            // form until FormClosing removes each one.
            PlayManager.Instance.CurrentFrameChange += new EventHandler(OnFrameChange);
            PlayManager.Instance.StartFrameChange += new EventHandler(OnStartFrameChange);
            PlayManager.Instance.EndFrameChange += new EventHandler(OnEndFrameChange);
            PlayManager.Instance.FramePerSecondChange += new EventHandler(OnFramePerSecondChange);
            PlayManager.Instance.IsPlayingChange += new EventHandler(OnIsPlayingChange);
        }

        /// <summary>
        /// The dictionary is ignored; this constructor only chains to the default one.
        /// </summary>
        public PlayControlViewForm( Dictionary< string , string > param_dict ) : this() {
        }

        void OnFrameChange( object sender, EventArgs e ) {
            view_.SetCurentFrame(PlayManager.Instance.CurrentFrame);
        }

        void OnStartFrameChange( object sender, EventArgs e ) {
            view_.SetStartFrame( PlayManager.Instance.StartFrame );
        }

        void OnEndFrameChange( object sender, EventArgs e ) {
            view_.SetEndFrame( PlayManager.Instance.EndFrame );
        }

        void OnFramePerSecondChange(object sender, EventArgs e ) {
            view_.SetFramePerSecond(PlayManager.Instance.FramePerSecond);
        }

        void OnIsPlayingChange(object sender, EventArgs e) {
            view_.MakeButtonState();
        }

        /// <summary>
        /// This handler is attached in InitializeComponent. It undoes every registration made by
        /// the constructor. Each removal uses a new delegate with the same target and method, which
        /// matches the one added.
        /// </summary>
        void InspectorViewForm_FormClosing(object sender, FormClosingEventArgs e) {
            view_.OnClose();

            ApplicationManager.Instance.RemoveNeedFormCloseRelease( this );

            PlayManager.Instance.CurrentFrameChange -= new EventHandler(OnFrameChange);
            PlayManager.Instance.StartFrameChange -= new EventHandler(OnStartFrameChange);
            PlayManager.Instance.EndFrameChange -= new EventHandler(OnEndFrameChange);
            PlayManager.Instance.FramePerSecondChange -= new EventHandler(OnFramePerSecondChange);
            PlayManager.Instance.IsPlayingChange -= new EventHandler(OnIsPlayingChange);
        }

        /// <summary>
        /// This only calls OnClose on the view; the event subscriptions stay until the form closes.
        /// </summary>
        public void Release() {
            view_.OnClose();
        }

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイン サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayControlViewForm));
            this.SuspendLayout();
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "PlayControlViewForm";
            ToolTipText = null;
            this.FormClosing += new FormClosingEventHandler(this.InspectorViewForm_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
