/*
 * Renders the scene into ViewPanel through the shared render device and lets the user steer a free
 * camera, set projection, lighting and background colors, and write frames out as image sheets or
 * a movie. Mouse input from SceneViewInputControl is turned into changes of the
 * SceneViewCameraObject that the renderer also holds; those changes are copied into the camera
 * fields and followed by Draw unless playback is running. Editing a camera field writes the value
 * back into that same camera object, while projection settings and colors are read from the
 * controls at each Draw. Saving moves PlayManager through its frame range, drawing each frame and
 * handing it to the device for capture.
 */
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.BM.Plugin.SceneView;
using Fenvarex.Control;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenvarex.Math;
using Fenvarex.Util;
using LA = Fenvarex.BM.IdeCore.ApplicationManager;
using Fenvarex.BM.IdeCore.Resources;
using System.Diagnostics;

namespace Fenvarex.BM.IdeCore
{
    public partial class RenderView : UserControl, System.IDisposable, NeedRepaintInterface
    {
        /// <summary>
        /// Last view size this control applied; it is refreshed from
        /// ApplicationManager.Instance.ViewSize, which holds the size shared by every view.
        /// </summary>
        public Size ViewSize { get; set; }

        /// <summary>
        /// Pan scale per pixel of drag, used by UpdateMove before the distance and Range factors.
        /// </summary>
        const float move_speed_ = 0.135f;
        /// <summary>
        /// Degrees of rotation per pixel of right-button drag, used by UpdateRotate.
        /// </summary>
        const float rot_speed_ = 0.3f;
        SceneViewInputControl input_;
        ISceneViewRenderer renderer_;
		/// <summary>
		/// The camera object is passed to the renderer in the constructor, so changes made here are
		/// what the renderer draws with.
		/// </summary>
		SceneViewCameraObject camera_object_ = new SceneViewCameraObject();
		SceneViewImage2dControl image_control_ = new SceneViewImage2dControl();
		/// <summary>
		/// Indexed by the format combo's index passed as the capture type: index 0 gives ".png",
		/// index 1 gives ".tga".
		/// </summary>
		string[] format_table = new string[] { ".png", ".tga" };
		/// <summary>
		/// Set by UpdatePanelBounds so that OnResize ignores the one Resize event raised by its own
		/// SetBounds call.
		/// </summary>
		bool ignoreResize;
		/// <summary>
		/// Subtracted from the panel position when the board is larger than its container; see
		/// UpdatePanelBounds and UpdatePanelLocation.
		/// </summary>
		int hValue;
		int vValue;
		/// <summary>
		/// Cursor saved by WaitCursor and put back by RestoreCursor, so the two must be called in
		/// that order.
		/// </summary>
		Cursor cursor;
        /// <summary>
        /// Upper limits that ViewSizeEditBox_Validated accepts for a typed view size.
        /// </summary>
        private static int VIEW_WIDTH_MAX = 1920;
        private static int VIEW_HEIGHT_MAX = 1080;

        /// <summary>
        /// The setup order matters: InitializeComponent creates the controls used below, and the
        /// renderer and input control need ViewPanel before events are wired to it.
        /// </summary>
        public RenderView()
        {
			InitializeComponent();

			// ColorSelectButtonの設定
			this.BackColorSelectButton.DisableDifferentValueBackColor = true;
			// DifferentValue is set to the built-in defaults from Const.Default, and SetDefault
			// below is called on each button after it.
			this.BackColorSelectButton.DifferentValue = new DecimalColor((decimal)Const.Default.BackColor.r_, (decimal)Const.Default.BackColor.g_, (decimal)Const.Default.BackColor.b_);
			this.BackColorSelectButton.DifferentValueDraw = true;
			this.LightAmbientColorSelectButton.DisableDifferentValueBackColor = true;
			this.LightAmbientColorSelectButton.DifferentValue = new DecimalColor((decimal)Const.Default.LightAmbientColor.r_, (decimal)Const.Default.LightAmbientColor.g_, (decimal)Const.Default.LightAmbientColor.b_);
			this.LightAmbientColorSelectButton.DifferentValueDraw = true;
			this.LightDiffuseColorSelectButton.DisableDifferentValueBackColor = true;
			this.LightDiffuseColorSelectButton.DifferentValue = new DecimalColor((decimal)Const.Default.LightDiffuseColor.r_, (decimal)Const.Default.LightDiffuseColor.g_, (decimal)Const.Default.LightDiffuseColor.b_);
			this.LightDiffuseColorSelectButton.DifferentValueDraw = true;
            this.BackColorSelectButton.SetDefault();
            this.LightAmbientColorSelectButton.SetDefault();
            this.LightDiffuseColorSelectButton.SetDefault();

            // The renderer and this view share camera_object_, so the Camera property and the
            // renderer always see the same target, rotation and distance.
            renderer_ = new SceneViewRenderer(this.ViewPanel, camera_object_);
			input_ = new SceneViewInputControl(ViewPanel);

			InitializeEvent(ViewPanel);

            input_.MouseDown += new InputControlBase.MouseDownEventHandler(Input_OnMouseDown);
            input_.MouseDrag += new InputControlBase.MouseDragEventHandler(Input_OnMouseDrag);
            input_.MouseWheel += new InputControlBase.MouseWheelEventHandler(Input_OnMouseWheel);
			// Selecting the first format raises FormatComboBox_SelectedIndexChanged, which sets
			// the enabled state of the atlas fields.
			this.FormatComboBox.SelectedIndex = 0;

			ApplicationManager.Instance.SetStatusMessage(ViewPanel, SceneViewString.MouseOverMessage);
			ApplicationManager.Instance.AddNeedRepaint(this);
			PlayManager.Instance.RefreshCurrentFrame();

            // Setting these Values raises their ValueChanged handlers, which write the same
            // numbers back into Camera.
            this.comboBox_CameraType.SelectedIndex = ApplicationManager.Instance.IsOrtho ? 1 : 0;
            // FovY is converted from radians to degrees for the field; for example 0.785 rad gives
            // about 45.
            this.numericUpDown_Fov.Value = (decimal)((float)ApplicationManager.Instance.FovY * 180 / (float)System.Math.PI);
            this.numericUpDown_ZNear.Value = ApplicationManager.Instance.NearClip;
            this.numericUpDown_ZFar.Value = ApplicationManager.Instance.FarClip;

            this.numericUpDown_PosX.Value = (decimal)Camera.Target.x_;
            this.numericUpDown_PosY.Value = (decimal)Camera.Target.y_;
            this.numericUpDown_PosZ.Value = (decimal)Camera.Target.z_;
            this.numericUpDown_RotX.Value = (decimal)Camera.Rotation.x_;
            this.numericUpDown_RotY.Value = (decimal)Camera.Rotation.y_;
            this.numericUpDown_RotZ.Value = (decimal)Camera.Rotation.z_;
            this.numericUpDown_Distance.Value = (decimal)Camera.Distance;

            this.label_ImageMagickArgs.Hide();
            this.textBox_ImageMagickArgs.Hide();

			CheckAcceptingButtonEnabled();
		}

		/// <summary>
		/// Forwards the notice to both the renderer and the background image control.
		/// </summary>
		public void NotifyDatabaseDirChange()
		{
            this.renderer_.NotifyDatabaseDirChange();
			this.image_control_.NotifyDatabaseDirChange();
		}

		/// <summary>
		/// Forwards the reload to both the renderer and the background image control.
		/// </summary>
		public void ReloadResource()
		{
            this.renderer_.ReloadResource();
			this.image_control_.ReloadResource();
		}

		/// <summary>
		/// Unregisters the view, disposes the renderer and stops repaint notifications; renderer_
		/// set to null is what OnPaint and OnResize test.
		/// </summary>
		public void Release()
		{
			LA.Instance.RenderViews.Remove(this);
			if (renderer_ != null)
			{
				renderer_.Dispose();
				renderer_ = null;

				ApplicationManager.Instance.RemoveNeedRepaint(this);
			}
		}

		/// <summary>
		/// Pulls the shared size, shows it as "WxH" (for example "1280x720") and re-centres the
		/// panel.
		/// </summary>
		public void RefreshViewSize()
		{
			this.ViewSize = ApplicationManager.Instance.ViewSize;
			this.ViewSizeEditBox.Text = ViewSize.Width + "x" + ViewSize.Height;
			UpdatePanelBounds();
		}

		void InitializeEvent(Panel panel)
		{
			panel.Resize += new System.EventHandler(this.OnResize);
			panel.Paint += new PaintEventHandler(this.OnPaint);
		}

		/// <summary>
		/// Called through NeedRepaintInterface after the constructor registers this view; only
		/// requests flagged for the scene view cause a draw.
		/// </summary>
		public void Repaint(RepaintDetail repaint_detail)
		{
			if (repaint_detail.SceneView)
			{
				Draw();
			}
		}

		/// <summary>
		/// The three color handlers ask ApplicationManager for a scene-view repaint rather than
		/// calling Draw directly; this view receives it through Repaint.
		/// </summary>
		private void BackColorSelectButton_ColorChange(object sender, System.EventArgs e)
		{
			RepaintDetail rd = new RepaintDetail();
			rd.SceneView = true;
			ApplicationManager.Instance.Repaint(rd);
		}

		private void LightAmbientSelectButton_ColorChanged(object sender, System.EventArgs e)
		{
			RepaintDetail rd = new RepaintDetail();
			rd.SceneView = true;
			ApplicationManager.Instance.Repaint(rd);
		}

		private void LightDiffuseSelectButton_ColorChanged(object sender, System.EventArgs e)
		{
			RepaintDetail rd = new RepaintDetail();
			rd.SceneView = true;
			ApplicationManager.Instance.Repaint(rd);
		}

		/// <summary>
		/// Draws one frame: picks view and projection matrices, builds the light from the color
		/// buttons, then renders the background image, model and effects between Lock and Unlock on
		/// the shared device.
		/// </summary>
		public void Draw()
		{
            var di = RenderDeviceInterfaceManager.Interface;

            // 必要な情報を用意
            float[] viewMtx = new float[16];
            float[] projMtx = new float[16];
            CameraAnimationManager.Camera camera;
            // Update returns true when the selected combo item names an animated camera, whose
            // matrices are then used; otherwise the free camera and the projection built from the
            // fields are used.
            if (ApplicationManager.Instance.CameraAnimationManager.Update(this.CameraComboBox.SelectedItem.ToString()))
            {
                camera = ApplicationManager.Instance.CameraAnimationManager.Current;
                camera.Projection.Load(ref projMtx);
                camera.View.Load(ref viewMtx);
            }
            else
            {
                GetProjectionMatrix().Load(ref projMtx);
                Camera.ViewMatrix.Load(ref viewMtx);
            }
            // The color components are scaled from 0..1 to bytes; a component of 1.0 becomes 255
            // and 0.5 becomes 127.
            byte backgroundR = (byte)(this.BackColorSelectButton.Color.R * 255);
            byte backgroundG = (byte)(this.BackColorSelectButton.Color.G * 255);
            byte backgroundB = (byte)(this.BackColorSelectButton.Color.B * 255);
			LightInfo NewLight = new LightInfo();
			NewLight.Direction = Const.Default.LightDirection;
			NewLight.Ambient = new ColorRGBA((float)this.LightAmbientColorSelectButton.Color.R, (float)this.LightAmbientColorSelectButton.Color.G, (float)this.LightAmbientColorSelectButton.Color.B, 1.0f);
			NewLight.Color = new ColorRGBA((float)this.LightDiffuseColorSelectButton.Color.R, (float)this.LightDiffuseColorSelectButton.Color.G, (float)this.LightDiffuseColorSelectButton.Color.B, 1.0f);

			// 描画処理
			di.Lock();
			{
				// When the panel cannot be made the render target nothing is drawn, but the device
				// is still unlocked below.
				if (di.SetRenderTargetWindow(this.ViewPanel.Handle.ToInt64()))
				{
					di.Clear(backgroundR, backgroundG, backgroundB, 0);

                    di.DrawBegin();
					{
						image_control_.Draw();

						// エフェクトの描画はフォグをかけない
						SceneViewFogInfo new_fog = new SceneViewFogInfo();
						new_fog.Enabled(false);
						renderer_.Fog = new_fog;

                        di.SetProjectionMatrix(projMtx);
                        di.SetViewMatrix(viewMtx);
                        {
                            // レンダターゲットをデプス用に切り替え
                            di.SetDepthRenderTarget();

                            // デプスをクリア
                            di.Clear(255, 255, 255, 255);

                            // レンダターゲットを元に戻す
                            di.SetDefaultRenderTarget();
						    // The depth target was cleared just before, so the model is drawn
						    // against a fresh depth buffer after the background image.
						    image_control_.DrawModel();
                        }

						// ライトの設定
						renderer_.Light = NewLight;

                        // coreのエフェクトを描く
						renderer_.DrawEffect();
					}
					di.DrawEnd();
					di.Swap();
				}
			}
			// Runs after every Lock, whether or not drawing took place.
			di.Unlock();
        }

		/// <summary>
		/// Moves keyboard focus to the render panel.
		/// </summary>
		public void OnShortcut_ToggleFloat()
		{
			this.ActiveControl = ViewPanel;
		}

		// イベント

		private void OnPaint(object sender, PaintEventArgs e)
		{
			// After Release, panel repaints do nothing.
			if (renderer_ != null)
			{
				Draw();
			}
		}

		/// <summary>
		/// A resize caused by UpdatePanelBounds itself only clears the flag, which keeps the panel
		/// from being laid out again by its own bounds change.
		/// </summary>
		private void OnResize(object sender, System.EventArgs e)
		{
			if (ignoreResize)
			{
				ignoreResize = false;
			}
			else
			{
				if (renderer_ != null)
				{
					UpdatePanelBounds();
				}
			}
		}

        /// <summary>
        /// Centres the board-sized panel in its container; for a 800x600 container and a 640x480
        /// board the panel goes to (80, 60). When the board is wider or taller than the container,
        /// that axis uses the negative offset instead.
        /// </summary>
        private void UpdatePanelBounds()
        {
            Size bs = ApplicationManager.Instance.ViewSize; // Boardサイズ
            Size os = ViewPanel.Parent.Size;             // Boardコンテナサイズ

            int x = (os.Width - bs.Width) / 2;
            int y = (os.Height - bs.Height) / 2;
            if (x < 0) x = -hValue;
            if (y < 0) y = -vValue;

            // Set before SetBounds so the Resize event it raises is ignored by OnResize.
            ignoreResize = true;
            ViewPanel.SetBounds(x, y, bs.Width, bs.Height);
        }

		/// <summary>
		/// Places the panel at the negative offsets held in hValue and vValue.
		/// </summary>
		private void UpdatePanelLocation()
		{
			ViewPanel.Location = new System.Drawing.Point(-hValue, -vValue);
		}

        #region 情報取得

        /// <summary>
        /// Becomes null after Release.
        /// </summary>
        public ISceneViewRenderer renderer
        {
            get { return renderer_; }
        }

        public SceneViewCameraObject Camera
        {
            get { return camera_object_; }
        }

        /// <summary>
        /// True while the input control is tracking a mouse drag.
        /// </summary>
        public bool InDragging
        {
            get { return input_.InDragging; }
        }

        #endregion

        /// <summary>
        /// Reads the camera type, clip and field-of-view controls directly each time it is called,
        /// so their edits take effect at the next Draw.
        /// </summary>
        private Matrix44 GetProjectionMatrix()
        {
            Matrix44 prj_matrix = new Matrix44();
            int w = this.ViewPanel.Width;
            int h = this.ViewPanel.Height;
            bool bOrtho = this.comboBox_CameraType.SelectedIndex != 0;
            float zn = (float)this.numericUpDown_ZNear.Value;
            float zf = (float)this.numericUpDown_ZFar.Value;
            if (bOrtho)
            {
                // In orthographic mode the visible area grows with distance: at distance 50, ms is
                // 0.1 and a 640x480 panel shows a 64x48 area.
                float ms = Camera.Distance / 500.0f;
                prj_matrix.orthographic_r(w * ms, h * ms, zn, zf);
            }
            else
            {
                // For perspective the field of view is turned from degrees to radians: 45 gives
                // about 0.785, and a 640x480 panel gives an aspect of 1.333.
                float asp = (float)w / h;
                float fy = (float)this.numericUpDown_Fov.Value * (float)System.Math.PI / 180;
                prj_matrix.perspectivefov_r(fy, asp, zn, zf);
            }
            return prj_matrix;
        }

        /// <summary>
        /// Rebuilds the camera list with the free camera always at index 0, followed by the names
        /// of the animated cameras.
        /// </summary>
        public void UpdateCameraList()
        {
            CameraComboBox.Items.Clear();
            CameraComboBox.Items.Add(SceneViewString.Camera_FreeCamera);
            if (ApplicationManager.Instance.CameraAnimationManager.CameraCount > 0)
            {
                for (int i = 0; i < ApplicationManager.Instance.CameraAnimationManager.Cameras.Count; ++i)
                {
                    CameraComboBox.Items.Add(ApplicationManager.Instance.CameraAnimationManager.Cameras[i].Name);
                }
                // After Items.Clear the selection is -1, so selecting index 0 raises
                // CameraComboBox_SelectedIndexChanged, which resets the free camera and redraws.
                CameraComboBox.SelectedIndex = 0;
                CameraComboBox.Enabled = true;
            }
            else
            {
                CameraComboBox.SelectedIndex = 0;
                CameraComboBox.Enabled = false;
            }
            // Clearing Current makes the next Draw depend on Update for the selected name again.
            ApplicationManager.Instance.CameraAnimationManager.Current = null;
        }

		#region Input process

        /// <summary>
        /// Pans the target from where it was at mouse-down; with distance 100 (ms 1) and a 10-pixel
        /// drag, vx is 10 * 0.135 = 1.35 times Range.
        /// </summary>
        private void UpdateMove(int move_diff_x, int move_diff_y)
        {
            // 移動量は目標点とカメラとの距離に依存して変わる
            float ms = Camera.Distance / 100.0f;

            float vx = move_diff_x * move_speed_ * ms * (float)ApplicationManager.Instance.Range;
            float vy = move_diff_y * move_speed_ * ms * (float)ApplicationManager.Instance.Range;
            float vz = 0;
            // Screen y grows downward, so vy is negated; mul33 turns the screen-space step into
            // world space using the camera's pose.
            Vector3 move = new Vector3(vx, -vy, vz);
            move.mul33(Camera.PoseMatrix);

			// Adds to the target captured at mouse-down rather than the current one, so each drag
			// event sets an absolute offset instead of accumulating.
			Camera.Target.add(input_.BeginCameraTar, move);
			// The position fields accept -10000..10000, so the target is held to that range before
			// it is written to them.
			Camera.Target.x_ = System.Math.Max((float)numericUpDown_PosX.Minimum, System.Math.Min(Camera.Target.x_, (float)numericUpDown_PosX.Maximum));
			Camera.Target.y_ = System.Math.Max((float)numericUpDown_PosY.Minimum, System.Math.Min(Camera.Target.y_, (float)numericUpDown_PosY.Maximum));
			Camera.Target.z_ = System.Math.Max((float)numericUpDown_PosZ.Minimum, System.Math.Min(Camera.Target.z_, (float)numericUpDown_PosZ.Maximum));
			this.numericUpDown_PosX.Value = (decimal)Camera.Target.x_;
			this.numericUpDown_PosY.Value = (decimal)Camera.Target.y_;
			this.numericUpDown_PosZ.Value = (decimal)Camera.Target.z_;
            if (false == PlayManager.Instance.IsPlaying)
            {
                Draw();
            }
        }

		/// <summary>
		/// Rotation is taken from the value at mouse-down: a 10-pixel horizontal drag sets Y to the
		/// start value minus 3 degrees.
		/// </summary>
		private void UpdateRotate(int move_diff_x, int move_diff_y)
		{
			if (this.renderer != null)
			{
                Camera.Rotation.x_ = input_.BeginCameraRot.x_ - move_diff_y * rot_speed_;
				Camera.Rotation.y_ = input_.BeginCameraRot.y_ - move_diff_x * rot_speed_;

                // Pitch is held within -90..90 degrees.
                Camera.Rotation.x_ = Arithmetic.Clamp(Camera.Rotation.x_, -90.0f, 90.0f);
			}
			this.numericUpDown_RotX.Value = (decimal)Camera.Rotation.x_;
			this.numericUpDown_RotY.Value = (decimal)Camera.Rotation.y_;
			this.numericUpDown_RotZ.Value = (decimal)Camera.Rotation.z_;
            if (false == PlayManager.Instance.IsPlaying)
            {
                Draw();
            }
		}

		/// <summary>
		/// Changes the camera distance by length and holds it within the distance field's range
		/// before copying it to that field.
		/// </summary>
		private void MoveFront(float length)
		{
			this.Camera.Distance += length;
            this.Camera.Distance = System.Math.Max(this.Camera.Distance, (float)numericUpDown_Distance.Minimum);
            this.Camera.Distance = System.Math.Min(this.Camera.Distance, (float)numericUpDown_Distance.Maximum);
			this.numericUpDown_Distance.Value = (decimal)Camera.Distance;
            if (false == PlayManager.Instance.IsPlaying)
            {
                Draw();
            }
        }

        #endregion

		// 入力イベント
		protected void Input_OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// Captures the camera state at the start of a drag; UpdateMove and UpdateRotate work
			// from these saved values.
			this.input_.OnMouseDown(Camera.Distance, Camera.Rotation, Camera.Target);
		}

		protected void Input_OnMouseDrag(System.Windows.Forms.MouseEventArgs e, int move_diff_x, int move_diff_y)
		{
			// The right button rotates only while the free camera is selected; the middle button
			// pans whatever camera is selected; other buttons do nothing.
			if( e.Button == MouseButtons.Right )
			{
				if( false == ApplicationManager.Instance.CameraAnimationManager.IsFreeCamera(CameraComboBox.SelectedItem.ToString()) )
				{
					return;
				}
				UpdateRotate(move_diff_x, move_diff_y);
			}
			else if( e.Button == MouseButtons.Middle )
			{
				this.UpdateMove(move_diff_x, move_diff_y);
			}
		}

		protected void Input_OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
		{
			// Wheel input counts only while the mouse is over the panel.
			if (input_.InMouse)
			{
                float ms = Camera.Distance / 100.0f;
                // One notch with a delta of 120 at distance 100 gives -10 times Range, so rolling
                // forward moves the camera closer.
                this.MoveFront((float)e.Delta * (-1.0f / 12.0f) * (float)ApplicationManager.Instance.Range * ms);
			}
		}

		#region UI イベント

		private void CameraResetButton_Click(object sender, System.EventArgs e)
		{
			ResetCamera();
		}

		/// <summary>
		/// Resets the camera, copies its values into the fields and requests a scene-view repaint
		/// through ApplicationManager.
		/// </summary>
		public void ResetCamera()
		{
			this.Camera.Reset();
			this.numericUpDown_PosX.Value = (decimal)this.Camera.Target.x_;
			this.numericUpDown_PosY.Value = (decimal)this.Camera.Target.y_;
			this.numericUpDown_PosZ.Value = (decimal)this.Camera.Target.z_;
			this.numericUpDown_RotX.Value = (decimal)this.Camera.Rotation.x_;
			this.numericUpDown_RotY.Value = (decimal)this.Camera.Rotation.y_;
			this.numericUpDown_RotZ.Value = (decimal)this.Camera.Rotation.z_;
			this.numericUpDown_Distance.Value = (decimal)this.Camera.Distance;

			RepaintDetail rd = new RepaintDetail();
			rd.SceneView = true;
			ApplicationManager.Instance.Repaint(rd);
		}

		/// <summary>
		/// Saves the main form's cursor in the cursor field before showing the wait cursor.
		/// </summary>
		private void WaitCursor()
		{
			this.cursor = LA.Instance.MainForm.Cursor;
			LA.Instance.MainForm.Cursor = Cursors.WaitCursor;
		}

		private void RestoreCursor()
		{
			LA.Instance.MainForm.Cursor = this.cursor;
		}

		#endregion

		#region メニュー従来関数

		/// <summary>
		/// Choosing the free camera (index 0) resets it; any choice redraws at once so the new
		/// camera shows without waiting for a repaint.
		/// </summary>
		private void CameraComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (CameraComboBox.SelectedIndex == 0)
			{
				this.Camera.Reset();
			}
			Draw();
		}

		/// <summary>
		/// Renders the frame range from StartFrame to EndFrame and writes either a movie through
		/// the AVI capture calls or image sheets of AtlasNumericUpDown1 columns by
		/// AtlasNumericUpDown2 rows. Pressing Escape while the application is active stops the
		/// loop, and the finishing steps still run.
		/// </summary>
		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			if( (string.IsNullOrEmpty(this.FolderTextBox.Text)) || (string.IsNullOrEmpty(this.FileNameTextBox.Text)))
			{
				return;
			}
            bool gif = (this.FormatComboBox.SelectedIndex == 3);
            bool avi = (this.FormatComboBox.SelectedIndex == 2);
			int type = gif ? 0 : FormatComboBox.SelectedIndex;
			int at_column = gif ? 1 : (int)AtlasNumericUpDown1.Value;
			int at_row = gif ? 1 : (int)AtlasNumericUpDown2.Value;
			int interval = (int)this.IntervalNumericUpDown.Value;
			// num is the number of cells in one sheet; for 4 columns and 2 rows it is 8.
			int num = at_column * at_row;
			if( (false == gif) && (AllOverOnePieceCheckBox.Checked ) )
			{
				int frame_count = PlayManager.Instance.EndFrame - PlayManager.Instance.StartFrame + 1;
				// Spreads the whole range over one sheet: 20 frames into 8 cells gives (20 + 7) /
				// 8 = 3, so frames 0, 3, ..., 18 are captured, seven cells in all.
				interval = System.Math.Max(1, (frame_count + num  - 1) / num);
			}
            RenderDeviceInterface di = RenderDeviceInterfaceManager.Interface;
			if (CreateFolderAtPath(this.FolderTextBox.Text) == false)
			{
				return;
			}

			// 仮の逃避先を作る
			string tempFilepath = System.IO.Path.GetTempPath() + "bishamon_gif_files";
			System.IO.Directory.CreateDirectory(tempFilepath);
			string tempfilepath = tempFilepath + "\\" + this.FileNameTextBox.Text;
			string filepath = this.FolderTextBox.Text + "\\" + this.FileNameTextBox.Text;
            if (avi)
            {
                // The frame rate is rounded up for the movie; 29.97 becomes 30.
                int fps = (int)System.Math.Ceiling(PlayManager.Instance.FramePerSecond);
                di.AVICaptureStart(filepath, this.ViewPanel.Size.Width, this.ViewPanel.Size.Height, fps);
            }
			int evennumber = 0;
			int capture_count = 0;
			for (int frame = PlayManager.Instance.StartFrame; frame <= PlayManager.Instance.EndFrame; frame++)
			{
				LA.Instance.MainForm.Text = string.Format("Making a movie file... {0} / {1} [ESC]..Cancel", PlayManager.Instance.CurrentFrame, PlayManager.Instance.EndFrame);
				// The high bit 0x8000 of GetAsyncKeyState is set while the key is held down.
				if (ApplicationManager.Instance.IsActive && (0x8000 == (Win32.GetAsyncKeyState(Win32.VK_ESCAPE) & 0x8000)))
				{
					Fenvarex.Control.MessageBox.Show(SceneViewString.CancelMessage);
					break;
				}
				PlayManager.Instance.CurrentFrame = frame;
				this.Draw();
				// evennumber counts loop passes from StartFrame, so a capture is taken every
				// interval frames starting with the first one.
				if (0 == (evennumber % interval))
				{
                    if (avi)
                    {
                        di.AVICapture();
                    }
                    else
                    {
                        // 保存先のファイル名を作る
                        string filepath_tmp = gif ? (tempfilepath + string.Format("_{0:0000}", capture_count / num)) + format_table[type] : (filepath + string.Format("_{0:0000}", capture_count / num)) + format_table[type];
					    // The capture count picks the sheet file and the cell: capture 5 with 4
					    // columns and 8 cells goes to sheet "_0000", column 1, row 1.
					    int column = (capture_count % num) % at_column;
					    int row = (capture_count % num) / at_column;

					    di.Capture(filepath_tmp, type, column, row, at_column, at_row);
					    capture_count++;
                    }
				}
				evennumber++;
			}
			LA.Instance.MainForm.Text = "Finalizing..";
            if (!avi )
            {
			    // Flushes what the device still holds under the file name for sheet capture_count
			    // / num.
			    string output_filepath = filepath + string.Format("_{0:0000}", (capture_count / num)) + format_table[type];
			    di.CaptureFlush(output_filepath, type);
            }

            if( gif )
            {
                string sp = @" ";
                string q = @"""";

                string args = textBox_ImageMagickArgs.Text.Split('&')[0];
                string src = q + tempfilepath + "_*.png" + q;
                string dst = q + filepath + ".gif" + q;
                Execute(ApplicationManager.EntryAssemblyDir + "\\ImageMagick.exe", args + sp + src + sp + dst);
                try
                {
                    foreach (string png in System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(tempfilepath), System.IO.Path.GetFileName(tempfilepath) + "_*.png"))
                    {
                        System.IO.File.Delete(png);
                    }
                }
                catch (System.Exception)
                {
                }
            }

            if (avi)
            {
                di.AVICaptureEnd();
            }
			// Puts back the title text that the loop replaced with progress messages.
			LA.Instance.MainForm.UpdateTitle();
		}

        /// <summary>
        /// Runs a program without a window and returns its standard output; reading the output
        /// before WaitForExit keeps a full output pipe from blocking the child.
        /// </summary>
        string Execute(string command, string arguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = command;
            psi.Arguments = arguments;
            psi.CreateNoWindow = true;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process ps = Process.Start(psi);
            string str = ps.StandardOutput.ReadToEnd();
            ps.WaitForExit();
            return str;
        }

		private void FolderSelectButton_Click(object sender, System.EventArgs e)
		{
			using (var dialog = new FolderBrowserDialog())
			{
				dialog.RootFolder = Environment.SpecialFolder.MyComputer;
				dialog.SelectedPath = this.FolderTextBox.Text;
				dialog.ShowNewFolderButton = true;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					FolderTextBox.Text = dialog.SelectedPath;
				}
			}
			return;
		}

		/// <summary>
		/// Wired to the Validated event of all three save text boxes, but it always edits
		/// FolderTextBox: "C:/out" becomes "C:\out\".
		/// </summary>
		private void FolderTextBox_Validated(object sender, System.EventArgs e)
		{
			FolderTextBox.Text = FolderTextBox.Text.Replace("/", "\\");
			if (false == FolderTextBox.Text.EndsWith("\\"))
			{
				FolderTextBox.Text += "\\";
			}
		}

		private void FileNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			CheckAcceptingButtonEnabled();
		}

		/// <summary>
		/// Both save buttons are enabled only when folder plus file name form a rooted path:
		/// "C:\out\" with "shot" enables them, "out\" with "shot" does not.
		/// </summary>
		private void CheckAcceptingButtonEnabled()
		{
			if ((string.IsNullOrEmpty(FolderTextBox.Text) == false) && (string.IsNullOrEmpty(FileNameTextBox.Text) == false))
			{
				string fullPath = FolderTextBox.Text + FileNameTextBox.Text;
				bool rooted = System.IO.Path.IsPathRooted(fullPath);
				SaveButton.Enabled = rooted;
				SaveActiveFrameButton.Enabled = rooted;
			}
			else
			{
				SaveButton.Enabled = false;
				SaveActiveFrameButton.Enabled = false;
			}
		}

		/// <summary>
		/// With the whole range packed into one sheet, SaveButton_Click computes the interval, so
		/// the interval field is disabled.
		/// </summary>
		private void AllOverOnePieceCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			this.IntervalNumericUpDown.Enabled = (AllOverOnePieceCheckBox.Checked == false);
		}

		/// <summary>
		/// Draws the current frame and writes it as one image cell; the path joins folder and name
		/// directly, so it depends on the trailing separator added by FolderTextBox_Validated.
		/// </summary>
		private void SaveActiveFrameButton_Click(object sender, System.EventArgs e)
		{
			if ((string.IsNullOrEmpty(this.FolderTextBox.Text)) || (string.IsNullOrEmpty(this.FileNameTextBox.Text)))
			{
				return;
			}
			// Movie and GIF formats have no single-frame type, so a PNG is written as for GIF frames.
			int type = FormatComboBox.SelectedIndex < format_table.Length ? FormatComboBox.SelectedIndex : 0;
            RenderDeviceInterface di = RenderDeviceInterfaceManager.Interface;
			if (CreateFolderAtPath(this.FolderTextBox.Text) == false)
			{
				return;
			}
			string filepath = this.FolderTextBox.Text + FileNameTextBox.Text;
			Draw();
			string output_filepath = filepath + format_table[type];
			di.Capture(output_filepath, type, 0, 0, 1, 1);
		}

		/// <summary>
		/// Creates the folder when it does not exist; a failure is shown in a message box and
		/// returns false, which makes both save handlers stop.
		/// </summary>
		private bool CreateFolderAtPath(string folderPath)
		{
			if (!System.IO.Directory.Exists(FolderTextBox.Text))
			{
				try
				{
					System.IO.Directory.CreateDirectory(folderPath);
				}
				catch (System.Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(FolderTextBox.Text + "\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return (false);
				}
			}
			return (true);
		}

		private void comboBox_CameraType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void numericUpDown_Fov_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void numericUpDown_ZNear_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void numericUpDown_ZFar_ValueChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Each position, rotation and distance handler only writes its field into Camera; the
		/// change is seen at the next Draw.
		/// </summary>
		private void numericUpDown_PosX_ValueChanged(object sender, System.EventArgs e)
		{
			this.Camera.Target.x_ = (float)this.numericUpDown_PosX.Value;
		}

		private void numericUpDown_PosY_ValueChanged(object sender, System.EventArgs e)
		{
			this.Camera.Target.y_ = (float)this.numericUpDown_PosY.Value;
		}

		private void numericUpDown_PosZ_ValueChanged(object sender, System.EventArgs e)
		{
			this.Camera.Target.z_ = (float)this.numericUpDown_PosZ.Value;
		}

		private void numericUpDown_RotX_ValueChanged(object sender, System.EventArgs e)
		{
			this.Camera.Rotation.x_ = (float)this.numericUpDown_RotX.Value;
		}

		private void numericUpDown_RotY_ValueChanged(object sender, System.EventArgs e)
		{
			this.Camera.Rotation.y_ = (float)this.numericUpDown_RotY.Value;
		}

		private void numericUpDown_RotZ_ValueChanged(object sender, System.EventArgs e)
		{
			this.Camera.Rotation.z_ = (float)this.numericUpDown_RotZ.Value;
		}

		private void numericUpDown_Distance_ValueChanged(object sender, System.EventArgs e)
		{
			this.Camera.Distance = (float)this.numericUpDown_Distance.Value;
		}

        private void FormatComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ForImageMagick();
        }

        /// <summary>
        /// Format index 2 enables the extra argument fields and disables the atlas size fields.
        /// </summary>
        private void ForImageMagick()
        {
            bool IsForImageMagick = (this.FormatComboBox.SelectedIndex == 2);
            label_ImageMagickArgs.Enabled = IsForImageMagick;
            textBox_ImageMagickArgs.Enabled = IsForImageMagick;
            AtlasNumericUpDown1.Enabled = !IsForImageMagick;
            AtlasNumericUpDown2.Enabled = !IsForImageMagick;
        }

        /// <summary>
        /// Accepts "WxH" with each part within 1..1920 by 1..1080; for example "1280x720" is
        /// applied, stored in ApplicationManager and pushed to every scene view. Anything else,
        /// such as "2000x720" or "abc", puts the current size back into the box.
        /// </summary>
        private void ViewSizeEditBox_Validated(object sender, System.EventArgs e)
        {
            string[] size = this.ViewSizeEditBox.Text.Split('x');
            if (2 == size.Length)
            {
                try
                {
                    int w = int.Parse(size[0]);
                    int h = int.Parse(size[1]);
                    if( (w > 0) && (w <= VIEW_WIDTH_MAX) && (h > 0) && (h <= VIEW_HEIGHT_MAX) )
                    {
                        this.ViewSize = new Size(w, h);
                        System.Console.WriteLine("ViewSize: " + size[0] + "x" + size[1]);

                        ApplicationManager.Instance.ViewSize = this.ViewSize;
                        this.UpdatePanelBounds();
                        foreach (SceneView sv in ApplicationManager.Instance.SceneViews)
                        {
                            sv.RefreshViewSize();
                        }
                        return;
                    }
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine(ex.StackTrace);
                }
            }

            this.ViewSizeEditBox.Text = this.ViewSize.Width + "x" + this.ViewSize.Height;
            System.Console.WriteLine("Failed: UpdateViewSize");
        }

        /// <summary>
        /// Return applies the size at once instead of waiting for focus to leave the box; the
        /// handler does not use its arguments, so null is passed.
        /// </summary>
        private void ViewSizeEditBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ViewSizeEditBox_Validated(null, null);
            }
        }

        /// <summary>
        /// Switching tabs rewrites the size box from the shared size, so a size typed but not yet
        /// applied is replaced.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e )
        {
            {
                this.ViewSize = ApplicationManager.Instance.ViewSize;
                this.ViewSizeEditBox.Text = this.ViewSize.Width + "x" + this.ViewSize.Height;
            }
        }

		#endregion
    }
}
