using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.Math;
using Fenvarex.Util;
using Resources=Fenvarex.BM.IdeCore.Resources;

namespace Fenvarex.BM.IdeCore {
	public partial class SceneView : UserControl, IDisposable, NeedRepaintInterface {
		/// <summary>
		/// Pan scale per pixel of drag, used by UpdateMove together with camera distance and
		/// ApplicationManager.Range.
		/// </summary>
		private const float move_speed_ = 0.135f;
		/// <summary>
		/// Rotation change per pixel of drag, used by UpdateRotate.
		/// </summary>
		private const float rot_speed_ = 0.3f;
		/// <summary>
		/// Free camera; Draw uses it whenever no animation camera is selected or the animation
		/// manager reports no update.
		/// </summary>
		private SceneViewCameraObject camera_object_ = new SceneViewCameraObject();

		/// <summary>
		/// Tracks mouse state and keeps the camera distance, rotation and target captured at
		/// mouse-down, which drags are measured from.
		/// </summary>
		private SceneViewInputControl input_;

		/// <summary>
		/// Drawn by Draw only while renderer_.VisibleGrid is set; disposed in Release.
		/// </summary>
		private GridObject	grid_obj_ = new GridObject();
		private DepthObject	depth_obj_ = new DepthObject();
		/// <summary>
		/// Set to null by Release; OnPaint, OnResize and Release test for null so nothing is drawn
		/// or disposed twice afterwards.
		/// </summary>
		private ISceneViewRenderer renderer_;
		/// <summary>
		/// Draws its image layer first and its model after the grid inside each Draw pass; also
		/// receives resource reload and database-directory notices.
		/// </summary>
		private SceneViewImage2dControl image_control_ = new SceneViewImage2dControl();

		/// <summary>
		/// Holds the main form's cursor between WaitCursor and RestoreCursor.
		/// </summary>
		private Cursor cursor;

		public SceneView() {
			// Must run first, because every step below reads or writes the toolbar controls it
			// creates.
			InitializeComponent();

			//init color button
			BackColorSelectButton.DisableDifferentValueBackColor = true;
			// DefaultColor is taken from the shared defaults, so DefaultSurfaceColor returns the
			// same values the application uses elsewhere.
			BackColorSelectButton.DefaultColor = new Fenvarex.Control.DecimalColor(
				(decimal)Fenvarex.Util.Const.Default.BackColor.r_,
				(decimal)Fenvarex.Util.Const.Default.BackColor.g_,
				(decimal)Fenvarex.Util.Const.Default.BackColor.b_);
			BackColorSelectButton.DifferentValueDraw = true;

			LightAmbientColorSelectButton.DisableDifferentValueBackColor = true;
			LightAmbientColorSelectButton.DefaultColor = new Fenvarex.Control.DecimalColor(
				(decimal)Fenvarex.Util.Const.Default.LightAmbientColor.r_,
				(decimal)Fenvarex.Util.Const.Default.LightAmbientColor.g_,
				(decimal)Fenvarex.Util.Const.Default.LightAmbientColor.b_);
			LightAmbientColorSelectButton.DifferentValueDraw = true;

			LightDiffuseColorSelectButton.DisableDifferentValueBackColor = true;
			LightDiffuseColorSelectButton.DefaultColor = new Fenvarex.Control.DecimalColor(
				(decimal)Fenvarex.Util.Const.Default.LightDiffuseColor.r_,
				(decimal)Fenvarex.Util.Const.Default.LightDiffuseColor.g_,
				(decimal)Fenvarex.Util.Const.Default.LightDiffuseColor.b_);
			LightDiffuseColorSelectButton.DifferentValueDraw = true;

			// The order of this filter list matters: the capture handlers turn the 1-based
			// FilterIndex into an ImageFormatType by subtracting 1.
			ImageSaveFileDialog.Filter = Constant.GetImageExtFiltter();

			// renderer_
			renderer_ = new SceneViewRenderer(ViewPanel, camera_object_);
			// The capture handler treats filter 1 as GIF and filter 2 as AVI, so this filter must
			// list them in that order.
			VideoSaveFileDialog.Filter = Constant.GetMovieExtFiltter();

			//camera select button
			CameraComboBox.Items.Clear();
			// Index 0 is always the free camera; UpdateCameraList rebuilds the list the same way.
			CameraComboBox.Items.Add(Resources.SceneViewString.Camera_FreeCamera);
			CameraComboBox.SelectedIndex = 0;
			// Stays disabled until UpdateCameraList finds animation cameras.
			CameraComboBox.Enabled = false;


			//input control
			input_ = new SceneViewInputControl(ViewPanel);
			// Hooks Resize and Paint on ViewPanel, not on this control.
			this.InitializeEvent(ViewPanel);
			input_.MouseDown += Input_OnMouseDown;
			input_.MouseDrag += Input_OnMouseDrag;
			input_.MouseWheel += Input_OnMouseWheel;

			// Must follow the creation of renderer_, because the DrawMode setter writes to
			// renderer_.
			this.DrawMode = SceneViewEffectObject.DrawModeType.Solid;

			ApplicationManager.Instance.SetStatusMessage(this.ViewPanel, Resources.SceneViewString.MouseOverMessage);
			// Registers this view so ApplicationManager repaint broadcasts can reach Repaint.
			ApplicationManager.Instance.AddNeedRepaint(this);//SceneView

			// 表示の更新
			PlayManager.Instance.RefreshCurrentFrame();

			// Applies the designer's initial Fit state (checked), docking ViewPanel to fill its
			// parent and setting the matching icon.
			FitButton_CheckedChanged(null, null);
		}

		#region Size関連

		/// <summary>
		/// Does nothing while Fit is checked, because UpdatePanelBounds returns early in that case.
		/// </summary>
		public void RefreshViewSize() {
			this.UpdatePanelBounds();
		}

		public void NotifyDatabaseDirChange() {
			renderer_.NotifyDatabaseDirChange();
			image_control_.NotifyDatabaseDirChange();
		}

		public void ReloadResource() {
			renderer_.ReloadResource();
			image_control_.ReloadResource();
		}

		#endregion

		#region IDisposable メンバ

		/// <summary>
		/// Calling this more than once skips the renderer block after the first call because
		/// renderer_ is null then; the grid and depth objects are disposed on every call.
		/// </summary>
		public void Release() {
			this.CameraComboBox.Enabled = false;
			ApplicationManager.Instance.SceneViews.Remove(this);


			grid_obj_.Dispose();
			depth_obj_.Dispose();
			if (renderer_ != null) {
				renderer_.Dispose();
				renderer_ = null;
				// The repaint registration is removed together with the renderer, so later
				// broadcasts stop calling Draw.
				ApplicationManager.Instance.RemoveNeedRepaint(this);
			}
		}

		#endregion

		#region 環境操作

		/// <summary>
		/// Colours are floats converted to decimal for the button; Draw reads them back and scales
		/// them to 0-255 bytes.
		/// </summary>
		public void SetSurfaceColor(float r, float g, float b) {
			BackColorSelectButton.Color = new Fenvarex.Control.DecimalColor((decimal)r, (decimal)g, (decimal)b);
		}

		public void SetAmbientLightColor(float r, float g, float b) {
			LightAmbientColorSelectButton.Color = new Fenvarex.Control.DecimalColor((decimal)r, (decimal)g, (decimal)b);
		}

		public void SetDiffuseColor(float r, float g, float b) {
			LightDiffuseColorSelectButton.Color = new Fenvarex.Control.DecimalColor((decimal)r, (decimal)g, (decimal)b);
		}

		public float SurfaceColorR {
			get { return (float)BackColorSelectButton.Color.R; }
		}

		public float SurfaceColorG {
			get { return (float)BackColorSelectButton.Color.G; }
		}

		public float SurfaceColorB {
			get { return (float)BackColorSelectButton.Color.B; }
		}

		public float LightAmbientColorR {
			get { return (float)LightAmbientColorSelectButton.Color.R; }
		}

		public float LightAmbientColorG {
			get { return (float)LightAmbientColorSelectButton.Color.G; }
		}

		public float LightAmbientColorB {
			get { return (float)LightAmbientColorSelectButton.Color.B; }
		}

		public float LightDiffuseColorR {
			get { return (float)LightDiffuseColorSelectButton.Color.R; }
		}

		public float LightDiffuseColorG {
			get { return (float)LightDiffuseColorSelectButton.Color.G; }
		}

		public float LightDiffuseColorB {
			get { return (float)LightDiffuseColorSelectButton.Color.B; }
		}

		public Fenvarex.Control.DecimalColor DefaultSurfaceColor {
			get { return BackColorSelectButton.DefaultColor; }
		}

		public Fenvarex.Control.DecimalColor DefaultLightAmbientColor {
			get { return LightAmbientColorSelectButton.DefaultColor; }
		}

		public Fenvarex.Control.DecimalColor DefaultLightDiffuseColor {
			get { return LightDiffuseColorSelectButton.DefaultColor; }
		}
		#endregion

		private void InitializeEvent(Panel panel) {
			panel.Resize += OnResize;
			panel.Paint += OnPaint;
		}

		// Repaintインターフェイスの実装
		public void Repaint(RepaintDetail repaint_detail) {
			// Draws only when the request includes the scene view.
			if (repaint_detail.SceneView) {
				Draw();
			}
		}

		/// <summary>
		/// Writes each counter twice, first in black one pixel down and right, then in white on
		/// top, so the text reads on light and dark backgrounds.
		/// </summary>
		private void DrawProfile() {
			var device = RenderDeviceInterfaceManager.Interface;

			device.TextBegin();

			// Indices 0 to 5 are read below, so the renderer must return at least six entries.
			int[] primitive_profile = renderer_.Profile_Draw_PrimitiveProcessCount;

			device.TextSetPosition(5, 5);
			device.TextSetColor(0, 0, 0);
			device.TextPutString("          Quad:" + primitive_profile[0]);
			device.TextPutString("      Particle:" + primitive_profile[1]);
			device.TextPutString("SimpleParticle:" + primitive_profile[2]);
			device.TextPutString("  MassParticle:" + primitive_profile[3]);
			device.TextPutString("         Model:" + primitive_profile[4]);
			device.TextPutString("        Stripe:" + primitive_profile[5]);
			device.TextPutString("        Vertex:" + renderer_.Profile_Draw_VertexProcessCount);
			device.TextPutString("Texture Switch:" + renderer_.Profile_Draw_TextureSwitchCount);
			device.TextPutString(" Shader Switch:" + renderer_.Profile_Draw_ShaderSwitchCount);
			device.TextPutString("     Draw Call:" + renderer_.Profile_Draw_VertexArrayDrawCount);
			device.TextPutString("   Memory Size:" + renderer_.Profile_Memory_AllocatedSize);

			device.TextSetPosition(4, 4);
			device.TextSetColor(1, 1, 1);
			device.TextPutString("          Quad:" + primitive_profile[0]);
			device.TextPutString("      Particle:" + primitive_profile[1]);
			device.TextPutString("SimpleParticle:" + primitive_profile[2]);
			device.TextPutString("  MassParticle:" + primitive_profile[3]);
			device.TextPutString("         Model:" + primitive_profile[4]);
			device.TextPutString("        Stripe:" + primitive_profile[5]);
			device.TextPutString("        Vertex:" + renderer_.Profile_Draw_VertexProcessCount);
			device.TextPutString("Texture Switch:" + renderer_.Profile_Draw_TextureSwitchCount);
			device.TextPutString(" Shader Switch:" + renderer_.Profile_Draw_ShaderSwitchCount);
			device.TextPutString("     Draw Call:" + renderer_.Profile_Draw_VertexArrayDrawCount);
			device.TextPutString("   Memory Size:" + renderer_.Profile_Memory_AllocatedSize);

			device.TextEnd();
		}

		/// <summary>
		/// Shows the free camera's distance, target and rotation near the bottom left, 80 pixels
		/// above the panel's lower edge, using the same black-then-white shadow as DrawProfile.
		/// </summary>
		private void DrawProfileCamera() {
			var device = RenderDeviceInterfaceManager.Interface;

			device.TextBegin();

			int[] primitive_profile = renderer_.Profile_Draw_PrimitiveProcessCount;

			device.TextSetPosition(1, ViewPanel.Height - 80 + 1);
			device.TextSetColor(0, 0, 0);
			// The "f" format prints fixed-point with the culture's default number of decimals.
			device.TextPutString("      CameraDist:"+string.Format( "{0:f}",Camera.Distance));
			device.TextPutString("      CameraTar :" + string.Format("{0:f}", Camera.Target.x_) + " " + string.Format("{0:f}", Camera.Target.y_) + " " + string.Format("{0:f}", Camera.Target.z_));
			device.TextPutString("      CameraRot :" + string.Format("{0:f}", Camera.Rotation.x_) + " " + string.Format("{0:f}", Camera.Rotation.y_) + " " + string.Format("{0:f}", Camera.Rotation.z_));

			device.TextSetPosition(0, ViewPanel.Height - 80);
			device.TextSetColor(1, 1, 1);
			device.TextPutString("      CameraDist:" + string.Format("{0:f}", Camera.Distance));
			device.TextPutString("      CameraTar :" + string.Format("{0:f}", Camera.Target.x_) + " " + string.Format("{0:f}", Camera.Target.y_) + " " + string.Format("{0:f}", Camera.Target.z_));
			device.TextPutString("      CameraRot :" + string.Format("{0:f}", Camera.Rotation.x_) + " " + string.Format("{0:f}", Camera.Rotation.y_) + " " + string.Format("{0:f}", Camera.Rotation.z_));

			device.TextEnd();
		}

		// 描画を行います
		public void Draw() {
			// Runs the whole frame between device.Lock and device.Unlock; if the panel cannot
			// become the render target nothing is drawn, but the device is still unlocked.
			var device = RenderDeviceInterfaceManager.Interface;

			float[] view = new float[16];
			float[] projection = new float[16];

			// カメラのセットアップ
			var camera_name = CameraComboBox.SelectedItem;
			// The animation camera is used only when a name is selected and the manager reports
			// that it updated for it; otherwise the free camera builds its projection from the
			// current panel size.
			if (camera_name != null && ApplicationManager.Instance.CameraAnimationManager.Update(camera_name.ToString())) {
				CameraAnimationManager.Camera camera = ApplicationManager.Instance.CameraAnimationManager.Current;
				camera.Projection.Load(ref projection);
				camera.View.Load(ref view);
			} else {
				camera_object_.GetProjectionMatrix(ViewPanel.Width, ViewPanel.Height).Load(ref projection);
				camera_object_.ViewMatrix.Load(ref view);
			}

			//background
			byte back_r = (byte)(BackColorSelectButton.Color.R * 255);
			byte back_g = (byte)(BackColorSelectButton.Color.G * 255);
			byte back_b = (byte)(BackColorSelectButton.Color.B * 255);

			// デバイスの描画
			device.Lock();
			if (device.SetRenderTargetWindow(this.ViewPanel.Handle.ToInt64())) {
				device.Clear(back_r, back_g, back_b , 255);
				device.DrawBegin();

				// get image
				image_control_.Draw();

				// Fog colour and ranges come from ApplicationManager only when the button is
				// checked; otherwise the fog info is just marked disabled.
				SceneViewFogInfo fog = new SceneViewFogInfo();
				fog.Enabled(FogButton.Checked);
				if (FogButton.Checked) {
					fog.SetColor(ApplicationManager.Instance.FogColor);
					fog.SetParam(ApplicationManager.Instance.FogStart, ApplicationManager.Instance.FogEnd, ApplicationManager.Instance.NearClip, ApplicationManager.Instance.FarClip);
				}
				renderer_.Fog = fog;

				// カメラ
				device.SetViewMatrix(view);
				// View and projection must be set before the depth pass and the grid, which both
				// draw with them.
				device.SetProjectionMatrix(projection);
				// The depth target is cleared to white, and the depth object goes into it, then
				// again into the default target, when depth display is on.
				device.SetDepthRenderTarget();
				device.Clear(255, 255, 255, 255);
				if (renderer.VisibleDepthObject) {
					depth_obj_.Draw();
				}

				device.SetDefaultRenderTarget();
				if (renderer.VisibleDepthObject) {
					depth_obj_.Draw();
				}

				// グリッド
				if (renderer_.VisibleGrid) {
					// Grid is drawn before the model and effects so they appear over it.
					grid_obj_.Draw();
				}

				// モデル
				image_control_.DrawModel();

				// 光源
				var light = new Plugin.SceneView.LightInfo();
				// Light colours are read from the toolbar buttons on every frame, so a colour
				// change shows on the next Draw.
				light.Ambient = new ColorRGBA(
					(float)LightAmbientColorSelectButton.Color.R,
					(float)LightAmbientColorSelectButton.Color.G,
					(float)LightAmbientColorSelectButton.Color.B,
					1);
				light.Color = new ColorRGBA(
					(float)LightDiffuseColorSelectButton.Color.R,
					(float)LightDiffuseColorSelectButton.Color.G,
					(float)LightDiffuseColorSelectButton.Color.B,
					1);
				light.Direction = Fenvarex.Util.Const.Default.LightDirection;
				// Light and fog are handed to the renderer before DrawEffect, which is the step
				// that uses them.
				renderer_.Light = light;

				// エフェクト
				renderer_.DrawEffect();

				// プロファイル
				if (this.VisibleProfile) {
					// Profile overlays are drawn after the effects, so they sit on top of the
					// scene.
					DrawProfile();
				}

				// プロファイルカメラ
				if (this.VisibleCameraProfile) {
					DrawProfileCamera();
				}

				device.DrawEnd();
				// Swap presents the finished frame in the panel window.
				device.Swap();
			}
			device.Unlock();
		}

		public void OnShortcut_ToggleFloat() {
			// Moves focus to the view panel.
			this.ActiveControl = ViewPanel;
		}

		#region EventMethod
		private void OnPaint(object sender, PaintEventArgs e) {
			// After Release, panel repaints do nothing.
			if (renderer_ != null) {
				this.Draw();
			}
		}

		/// <summary>
		/// Panel resize only re-centres when Fit is off; with Fit on, docking sizes the panel.
		/// </summary>
		private void OnResize(object sender, EventArgs e) {
			if (renderer_ != null) {
				if (!FitButton.Checked) {
					UpdatePanelBounds();
				}
			}
		}

		/// <summary>
		/// Resizing the whole control re-centres the panel too; UpdatePanelBounds exits early while
		/// Fit is checked.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			UpdatePanelBounds();
		}
		#endregion

		private void UpdatePanelBounds() {
			// fitは毎回再計算せずにおく
			// （Dock=Fillならば自動なので、Boundsは古いまま固まってしまう）
			if (FitButton.Checked) { return; }

			// Centres a panel of the document's view size in its parent. Example: parent 800 wide,
			// document 640 gives a left offset of (800 - 640) / 2 = 80.
			var doc_size = ApplicationManager.Instance.ViewSize;
			var parent = ViewPanel.Parent.Size;

			//<-- 中央寄せ
			int width = parent.Width - doc_size.Width;
			int height = parent.Height - doc_size.Height;
			width /= 2;
			height /= 2;

			// If the document is larger than the parent, for example 500 - 640 gives -70, the
			// offset is instead taken from the current scroll position so the panel follows the
			// scrollbar.
			if (width < 0) {
				width = -ViewPanelBase.HorizontalScroll.Value;
			}
			if (height < 0) {
				height = -ViewPanelBase.VerticalScroll.Value;
			}

			ViewPanel.SetBounds(width, height, doc_size.Width, doc_size.Height);
		}

		#region Property
		public ISceneViewRenderer renderer {
			get { return renderer_; }
		}

		public SceneViewCameraObject Camera {
			get { return camera_object_; }
		}

		/// <summary>
		/// True while input_ reports a drag in progress.
		/// </summary>
		public bool InDragging {
			get { return input_.InDragging; }
		}
		#endregion

		/// <summary>カメラ変更に応じて呼ばれる</summary>
		public void UpdateCameraList() {
			// Rebuilds the list with the free camera at index 0 followed by each animation camera
			// name; after Clear, setting index 0 selects the free camera again.
			CameraComboBox.Items.Clear();
			CameraComboBox.Items.Add(Resources.SceneViewString.Camera_FreeCamera);

			if (ApplicationManager.Instance.CameraAnimationManager.CameraCount > 0) {
				for (int i = 0; i < ApplicationManager.Instance.CameraAnimationManager.Cameras.Count; i++) {
					CameraComboBox.Items.Add(ApplicationManager.Instance.CameraAnimationManager.Cameras[i].Name);
				}
				CameraComboBox.SelectedIndex = 0;
				CameraComboBox.Enabled = true;
			} else {
				CameraComboBox.SelectedIndex = 0;
				CameraComboBox.Enabled = false;
			}

			// ずっと更新にしておく
			ApplicationManager.Instance.CameraAnimationManager.Current = null;
		}
		/// <summary>
		/// Pans the camera target. Example: distance 100, Range 1, a 10-pixel drag gives 10 * 0.135
		/// * 1 * 1 = 1.35 units, so pan speed grows with distance.
		/// </summary>
		private void UpdateMove(int move_diff_x, int move_diff_y) {
			float length = Camera.Distance / 100.0f;

			// 水平方向のDiff(左右)
			float move_diff_x_f = move_diff_x * move_speed_ * length * (float)ApplicationManager.Instance.Range;
			// 垂直方向のDiff（上下）
			float move_diff_y_f = move_diff_y * move_speed_ * length * (float)ApplicationManager.Instance.Range;

			// target_
			Vector3 tar_diff = new Vector3(move_diff_x_f, -move_diff_y_f, 0);

			// カメラ座標に変換する
			tar_diff.mul33(Camera.PoseMatrix);

			// The target is set to the mouse-down target plus the offset, so each drag event
			// replaces the previous one and errors do not add up.
			Camera.Target.add(input_.BeginCameraTar, tar_diff);

			// During playback the next frame draws anyway, so an extra Draw is skipped.
			if (!PlayManager.Instance.IsPlaying) {
				Draw();
			}
		}

		/// <summary>
		/// Rotation is also measured from the mouse-down value. Example: dragging 100 pixels right
		/// lowers y rotation by 100 * 0.3 = 30.
		/// </summary>
		private void UpdateRotate(int move_diff_x, int move_diff_y) {
			if (this.renderer != null) {
				// 上下
				Camera.Rotation.x_ = input_.BeginCameraRot.x_ - move_diff_y * rot_speed_;
				// 左右
				Camera.Rotation.y_ = input_.BeginCameraRot.y_ - move_diff_x * rot_speed_;
				// Only the vertical angle is clamped, to -90 to 90; the horizontal angle is
				// unbounded.
				Camera.Rotation.x_ = Arithmetic.Clamp(Camera.Rotation.x_, -90.0f, 90.0f);
			}

			if (!PlayManager.Instance.IsPlaying) {
				Draw();
			}
		}

		/// <summary>
		/// Distance never drops below 0.1, however far the wheel is turned.
		/// </summary>
		private void MoveFront(float length) {
			Camera.Distance = System.Math.Max(0.1f, Camera.Distance + length);

			if (!PlayManager.Instance.IsPlaying) {
				Draw();
			}
		}

		#region InputEvent
		protected void Input_OnMouseDown(MouseEventArgs e) {
			// Captures the camera state that later drags are measured from.
			input_.OnMouseDown(Camera.Distance, Camera.Rotation, Camera.Target);
		}

		protected void Input_OnMouseDrag(MouseEventArgs e, int move_diff_x, int move_diff_y) {
			if (e.Button == MouseButtons.Right) {
				// Rotation is allowed only when the selected camera is the free camera; panning
				// with the middle button is not limited this way.
				if (ApplicationManager.Instance.CameraAnimationManager.IsFreeCamera(CameraComboBox.SelectedItem.ToString())) {
					UpdateRotate(move_diff_x, move_diff_y);
				}
			} else if (e.Button == MouseButtons.Middle) {
				UpdateMove(move_diff_x, move_diff_y);
			}
		}

		protected void Input_OnMouseWheel(MouseEventArgs e) {
			if (input_.InMouse) {
				float length = Camera.Distance / 100.0f;
				// One wheel notch of 120 gives -120 / 12 = -10, times Range and distance/100. With
				// distance 100 and Range 1 the distance goes from 100 to 90, so rolling forward
				// moves closer.
				MoveFront(e.Delta * -1.0f / 12 * (float)ApplicationManager.Instance.Range * length);
			}
		}
		#endregion

		/// <summary>
		/// Runs on clicks and also when VisibleGrid or CheckGridButton set the button.
		/// </summary>
		private void GridButton_CheckedChanged(object sender, EventArgs e) {
			renderer_.VisibleGrid = GridButton.Checked;
			this.Draw();
		}

		private void DepthObjectButton_CheckedChanged(object sender, EventArgs e) {
			renderer_.VisibleDepthObject = DepthObjectButton.Checked;
			this.Draw();
		}

		private void FogButton_CheckedChanged(object sender, EventArgs e) {
			Draw();
		}

		private void ProfileButton_CheckedChanged(object sender, EventArgs e) {
			Draw();
		}

		/// <summary>
		/// Setting the button also raises CheckedChanged, whose handler updates the renderer and
		/// draws.
		/// </summary>
		public bool VisibleGrid {
			get { return GridButton.Checked; }
			set {
				GridButton.Checked = value;
				renderer_.VisibleGrid = value;
			}
		}
		public bool VisibleDepthObject {
			get { return DepthObjectButton.Checked; }
			set {
				DepthObjectButton.Checked = value;
				renderer_.VisibleDepthObject = value;
			}
		}
		/// <summary>
		/// Fog is read from the button in each Draw, so the setter only changes the button, and its
		/// handler redraws.
		/// </summary>
		public bool VisibleFog {
			get { return FogButton.Checked; }
			set { FogButton.Checked = value; }
		}
		public bool VisibleProfile {
			get { return ProfileButton.Checked; }
			set { ProfileButton.Checked = value; }
		}
		public bool VisibleCameraProfile {
			get { return CameraProfileButton.Checked; }
			set { CameraProfileButton.Checked = value; }
		}


		/// <summary>
		/// The combo box index and the enum are cast to each other, so the list items must follow
		/// the enum's order.
		/// </summary>
		public SceneViewEffectObject.DrawModeType DrawMode {
			get
			{
				return (SceneViewEffectObject.DrawModeType)DrawModeList.SelectedIndex; }
			set
			{
				DrawModeList.SelectedIndex = (int)value;
				// List changes come back through DrawModeList_SelectedIndexChanged to this setter,
				// so the list and the renderer stay in step.
				renderer_.DrawMode = value;
			}
		}

		#region ボタン操作
		/// <summary>
		/// Asks ApplicationManager for a scene-view repaint instead of calling Draw directly.
		/// </summary>
		private void BackColorSelectButton_ColorChange(object sender, EventArgs e) {
			RepaintDetail detail = new RepaintDetail();
			detail.SceneView = true;
			ApplicationManager.Instance.Repaint(detail);
		}
		private void AmbientLightColorSelectButton_ColorChange(object sender, EventArgs e) {
		}
		private void DiffuseColorButton_ColorChange(object sender, EventArgs e) {
		}
		private void CameraResetButton_Click(object sender, EventArgs e) {
			this.ResetCamera();
		}
		#endregion

		#region ショートカット

		/// <summary>
		/// Steps the background through black, 0.33, 0.66 and white; any other colour, white
		/// included, goes back to black because gray stays 0.
		/// </summary>
		public void RotateGrayscaleColor() {
			float gray = 0;
			if (this.SurfaceColorR == 0 && this.SurfaceColorG == 0 && this.SurfaceColorB == 0) {
				gray = 0.33f;
			} else if (this.SurfaceColorR == 0.33f && this.SurfaceColorG == 0.33f && this.SurfaceColorB == 0.33f) {
				gray = 0.66f;
			} else if (this.SurfaceColorR == 0.66f && this.SurfaceColorG == 0.66f && this.SurfaceColorB == 0.66f) {
				gray = 1;
			}
			this.SetSurfaceColor(gray, gray, gray);
		}

		public void ToggleGridVisible() {
			this.VisibleGrid = !this.VisibleGrid;
		}

		public void ToggleDepthObjectVisible() {
			this.VisibleDepthObject = !this.VisibleDepthObject;
		}

		public void ToggleFogVisible() {
			this.VisibleFog = !this.VisibleFog;
		}

		public void ToggleProfileVisible() {
			this.VisibleProfile = !this.VisibleProfile;
		}

		/// <summary>
		/// Resets the free camera and asks for a scene-view repaint.
		/// </summary>
		public void ResetCamera() {
			Camera.Reset();

			RepaintDetail detail = new RepaintDetail();
			detail.SceneView = true;
			ApplicationManager.Instance.Repaint(detail);
		}

		/// <summary>
		/// Moves to the next draw mode and wraps to 0 after the last; the index change reaches the
		/// renderer through the list handler.
		/// </summary>
		public void RotateDrawMode() {
			int index = DrawModeList.SelectedIndex + 1;
			if (index >= DrawModeList.Items.Count) {
				index = 0;
			}
			DrawModeList.SelectedIndex = index;
		}

		#endregion

		/// <summary>
		/// Must be followed by RestoreCursor, which puts back the cursor saved here.
		/// </summary>
		private void WaitCursor() {
			cursor = ApplicationManager.Instance.MainForm.Cursor;
			ApplicationManager.Instance.MainForm.Cursor = Cursors.WaitCursor;
		}

		private void RestoreCursor() {
			ApplicationManager.Instance.MainForm.Cursor = cursor;
		}

		/// <summary>
		/// Setting this raises FitButton_CheckedChanged, which switches docking and the icon.
		/// </summary>
		public bool CheckFitButton {
			get { return FitButton.Checked; }
			set { FitButton.Checked = value; }
		}

		public bool CheckGridButton {
			get { return GridButton.Checked; }
			set { GridButton.Checked = value; }
		}

		public bool CheckProfilerButton {
			get { return ProfileButton.Checked; }
			set { ProfileButton.Checked = value; }
		}

		private void CaptureImageButton_Click(object sender, EventArgs e) {
			ImageSaveFileDialog.FileName = string.Empty;
			// A cancelled dialog or FilterIndex 0 skips the capture; the final flag picks one
			// image (true) rather than a numbered sequence (false).
			if (ImageSaveFileDialog.ShowDialog() == DialogResult.OK && ImageSaveFileDialog.FilterIndex > 0) {
				using (ImagesBuilder builder = new ImagesBuilder(this, ImageSaveFileDialog.FileName,
						(ImageFormatType)(ImageSaveFileDialog.FilterIndex - 1), true)) {
					builder.Execute();
				}
			}
		}

		private void CaptureImagesButton_Click(object sender, EventArgs e) { // 数字付きで連続保存
			ImageSaveFileDialog.FileName = string.Empty;
			if (ImageSaveFileDialog.ShowDialog() == DialogResult.OK && ImageSaveFileDialog.FilterIndex > 0) {
				using (ImagesBuilder builder = new ImagesBuilder(this, ImageSaveFileDialog.FileName,
						(ImageFormatType)(ImageSaveFileDialog.FilterIndex - 1), false)) {
					builder.Execute();
				}
			}
		}

		private void CaptureVideoButton_Click(object sender, EventArgs e) {
			VideoSaveFileDialog.FileName = string.Empty;
			// GIF or AVI で分ける
			if (VideoSaveFileDialog.ShowDialog() == DialogResult.OK) {
				// Filters other than 1 and 2 write nothing.
				if (VideoSaveFileDialog.FilterIndex == 1) {
					// GIF
					using (GIFBuilder builder = new GIFBuilder(this, VideoSaveFileDialog.FileName)) {
						builder.Execute();
					}
				} else if (VideoSaveFileDialog.FilterIndex == 2) {
					// AVI
					using (AVIBuilder builder = new AVIBuilder(this, VideoSaveFileDialog.FileName, this.Handle)) {
						builder.Execute();
					}
				}
			}
		}


		private void DrawModeList_SelectedIndexChanged(object sender, EventArgs e) {
			DrawMode = ((SceneViewEffectObject.DrawModeType)(this.DrawModeList.SelectedIndex));
		}

		private void Capture3DVideoButton_Click(object sender, EventArgs e) {
			VideoSetting dialog = new VideoSetting();
			dialog.pointer = this;
		}

		private void CameraProfileButton_CheckedChanged(object sender, EventArgs e) {
			Draw();
		}

		private void Value3DViewDistance_Click(object sender, EventArgs e) {

		}

		/// <summary>
		/// Checked: the panel fills its parent. Unchecked: docking is removed and the panel takes
		/// the document view size, which UpdatePanelBounds later centres.
		/// </summary>
		private void FitButton_CheckedChanged(object sender, EventArgs e) {
			if (this.FitButton.Checked) {
				ViewPanel.Dock = DockStyle.Fill;
				FitButton.Image = Properties.Resources.scene_fit_off;
			} else {
				ViewPanel.Dock = DockStyle.None;
				FitButton.Image = Properties.Resources.scene_fit_on;
				var doc_size = ApplicationManager.Instance.ViewSize;
				ViewPanel.Size = doc_size;
			}
		}

		private void CameraComboBox_Click(object sender, EventArgs e) {
		}

		private void CameraComboBox_SelectedIndexChanged(object sender, EventArgs e) {

			// selectセレクト変更に応じて カメラをDraw
			if (CameraComboBox.SelectedIndex == 0) {
				Camera.Reset();
			}

			this.Draw();
		}
	}
}
