/*
 * A docking form that hosts one SceneView and round-trips its display flags, light and surface
 * colors and camera through a key/value persist string. The dictionary constructor creates the
 * view, wires Shift-driven camera syncing to the other open forms, applies the saved values, and
 * then registers the form in form_list_ and with ApplicationManager. Closing or Release snapshots
 * the persist string before releasing the view and leaves form_list_. The static methods fan out
 * to every form still in that list. Only the dictionary constructor creates view_.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.Control;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
	public partial class SceneViewForm : 
		DockingFormBase, 
		NeedFormCloseReleaseInterface,
		ShortcutReceiveInterface
	{
		/// <summary>
		/// Leaves view_ null. The dictionary constructor chains here first for designer setup.
		/// </summary>
		public SceneViewForm()
		{
			InitializeComponent();
			IsEnableShortcutToggleFloat = true;
		}
		
		/// <summary>
		/// Toggles floating on the docking form, then lets the view react to the new state.
		/// </summary>
		public override void Shortcut_ToggleFloat()
		{
			base.Shortcut_ToggleFloat();
			view_.OnShortcut_ToggleFloat();			
		}
		/// <summary>
		/// Returns the fixed base type rather than GetType(), so a SceneViewForm_Plugin also
		/// reports SceneViewForm.
		/// </summary>
		public Type ShortcutBaseType()
		{
			return typeof(SceneViewForm);
		}
		
		/// <summary>
		/// Shared by all instances. The dictionary constructor adds to it, while FormClosing and
		/// Release remove from it. The Shift-sync handler and the static notifiers iterate over it.
		/// </summary>
		public static List<SceneViewForm> form_list_ = new List<SceneViewForm>();
		
		#region Serialize/Deserialize
		
		/// <summary>
		/// Values are written with ToString and read back by float.Parse or by comparison with
		/// true.ToString(). If reading the view throws, for example when view_ is null, the
		/// snapshot taken at close or release is returned instead. That snapshot is null if none
		/// was taken yet.
		/// </summary>
		protected override string GetPersistString()
		{
			string persist_string;
			try
			{
				Dictionary<string, string> dict = new Dictionary<string, string>();
				dict["DrawMode"] = view_.DrawMode.ToString();
				dict["VisibleGrid"] = view_.VisibleGrid.ToString();
				dict["VisibleDepthObject"] = view_.VisibleDepthObject.ToString();
				dict["VisibleFog"] = view_.VisibleFog.ToString();
				dict["VisibleProfile"] = view_.VisibleProfile.ToString();
				dict["SurfaceColorR"] = view_.SurfaceColorR.ToString();
				dict["SurfaceColorG"] = view_.SurfaceColorG.ToString();
				dict["SurfaceColorB"] = view_.SurfaceColorB.ToString();
				dict["LightAmbientColorR"] = view_.LightAmbientColorR.ToString();
				dict["LightAmbientColorG"] = view_.LightAmbientColorG.ToString();
				dict["LightAmbientColorB"] = view_.LightAmbientColorB.ToString();
				dict["LightDiffuseColorR"] = view_.LightDiffuseColorR.ToString();
				dict["LightDiffuseColorG"] = view_.LightDiffuseColorG.ToString();
				dict["LightDiffuseColorB"] = view_.LightDiffuseColorB.ToString();
				dict["CurrentCameraDistance"] = view_.Camera.Distance.ToString();
				dict["CurrentCameraRotateX"] = view_.Camera.Rotation.x_.ToString();
				dict["CurrentCameraRotateY"] = view_.Camera.Rotation.y_.ToString();
				dict["CurrentCameraRotateZ"] = view_.Camera.Rotation.z_.ToString();
				dict["CurrentCameraTargetX"] = view_.Camera.Target.x_.ToString();
				dict["CurrentCameraTargetY"] = view_.Camera.Target.y_.ToString();
				dict["CurrentCameraTargetZ"] = view_.Camera.Target.z_.ToString();
				// Appends the key/value pairs to the base docking persist string.
				persist_string = base.GetPersistString() + DockingFormManager.MakeParamString(dict);
			}
			catch
			{
				persist_string = persist_string_release_;
			}
			return persist_string;
		}

		/// <summary>
		/// view_ must exist before the handlers and settings below use it. The form is registered
		/// only at the end, after every saved value has been applied.
		/// </summary>
		public SceneViewForm(Dictionary<string, string> param_dict):this()
		{
			view_ = new SceneView();
			view_.Dock = DockStyle.Fill;
			view_.UpdateCameraList();
			ApplicationManager.Instance.SceneViews.Add(view_);
			{
				// Runs only while Shift is the sole modifier, and then only during a drag or a
				// wheel step with nonzero delta. It copies camera distance, rotation, target and
				// surface color to every other form's view, then requests one scene-view repaint.
				// Vectors are cloned per view so views do not share one instance. Light colors are
				// not synced.
				Action<MouseEventArgs> mouse_event = (MouseEventArgs e) =>
				{
					if (ModifierKeys == Keys.Shift)
					{
						if (view_.InDragging || e.Delta != 0)
						{
							float d = view_.Camera.Distance;
							Vector3 r = view_.Camera.Rotation.clone();
							Vector3 t = view_.Camera.Target.clone();
							float sr = view_.SurfaceColorR;
							float sg = view_.SurfaceColorG;
							float sb = view_.SurfaceColorB;
							foreach (SceneViewForm f in form_list_)
							{
								if (f.view_ != view_)
								{
									f.view_.Camera.Distance = d;
									f.view_.Camera.Rotation = r.clone();
									f.view_.Camera.Target = t.clone();
									f.view_.SetSurfaceColor(sr, sg, sb);
								}
							}
							RepaintDetail detail = new RepaintDetail();
							detail.SceneView = true;
							ApplicationManager.Instance.Repaint(detail);
						}
					}
				};
				view_.ViewPanel.MouseMove += 
					(object sender, MouseEventArgs e) => { mouse_event(e); };
				view_.ViewPanel.MouseWheel += 
					(object sender, MouseEventArgs e) => { mouse_event(e); };
			}
			Controls.Add(view_);
			Text = Resources.SceneViewString.SceneStart;
			
			// Flags become true only when the stored text equals true.ToString(); any other text
			// gives false, and a missing key keeps the view's current value. Each color channel
			// falls back to the view default on its own, but a present yet malformed number makes
			// float.Parse throw out of the constructor.
			string data;
			
			//---描画モード
			if (param_dict.TryGetValue("DrawMode", out data))
			{
				// Any text other than "Solid", such as "Line" or a corrupted value, selects Line.
				view_.DrawMode = data == "Solid" ?
					SceneViewEffectObject.DrawModeType.Solid :
					SceneViewEffectObject.DrawModeType.Line;
			}
			
			//---Gridを表示するか
			if (param_dict.TryGetValue("VisibleGrid", out data))
				view_.VisibleGrid = data == true.ToString();
			//---Fogを有効にするか
			if (param_dict.TryGetValue("VisibleFog", out data))
				view_.VisibleFog = data == true.ToString();
			//---Profileを有効にするか
			if (param_dict.TryGetValue("VisibleProfile", out data))
				view_.VisibleProfile = data == true.ToString();
			//---Z軸オブジェクトを表示するか
			if (param_dict.TryGetValue("VisibleDepthObject", out data))
				view_.VisibleDepthObject = data == true.ToString();

				
			//---SurfaceColor
			view_.SetSurfaceColor(
				param_dict.TryGetValue("SurfaceColorR", out data) ? float.Parse(data) : (float)view_.DefaultSurfaceColor.R,
				param_dict.TryGetValue("SurfaceColorG", out data) ? float.Parse(data) : (float)view_.DefaultSurfaceColor.G,
				param_dict.TryGetValue("SurfaceColorB", out data) ? float.Parse(data) : (float)view_.DefaultSurfaceColor.B
			);

			//---AmbientLightColor
			view_.SetAmbientLightColor(
				param_dict.TryGetValue("LightAmbientColorR", out data) ? float.Parse(data) : (float)view_.DefaultLightAmbientColor.R,
				param_dict.TryGetValue("LightAmbientColorG", out data) ? float.Parse(data) : (float)view_.DefaultLightAmbientColor.G,
				param_dict.TryGetValue("LightAmbientColorB", out data) ? float.Parse(data) : (float)view_.DefaultLightAmbientColor.B
			);
			
			//---DiffuseColor
			view_.SetDiffuseColor(
				param_dict.TryGetValue("LightDiffuseColorR", out data) ? float.Parse(data) : (float)view_.DefaultLightDiffuseColor.R,
				param_dict.TryGetValue("LightDiffuseColorG", out data) ? float.Parse(data) : (float)view_.DefaultLightDiffuseColor.G,
				param_dict.TryGetValue("LightDiffuseColorB", out data) ? float.Parse(data) : (float)view_.DefaultLightDiffuseColor.B
			);

			//---maya
			{
				string distance;
				string rotate_x;
				string rotate_y;
				string rotate_z;
				string target_x;
				string target_y;
				string target_z;
				// The camera is restored only when all seven keys are present. If any key is
				// missing, the camera is left untouched.
				if (
					param_dict.TryGetValue("CurrentCameraDistance", out distance) &&
					param_dict.TryGetValue("CurrentCameraRotateX", out rotate_x) &&
					param_dict.TryGetValue("CurrentCameraRotateY", out rotate_y) &&
					param_dict.TryGetValue("CurrentCameraRotateZ", out rotate_z) &&
					param_dict.TryGetValue("CurrentCameraTargetX", out target_x) &&
					param_dict.TryGetValue("CurrentCameraTargetY", out target_y) &&
					param_dict.TryGetValue("CurrentCameraTargetZ", out target_z)
				)
				{
					float d = float.Parse(distance);
					Vector3 r = new Vector3();
					r.x_ = float.Parse(rotate_x);
					r.y_ = float.Parse(rotate_y);
					r.z_ = float.Parse(rotate_z);
					Vector3 t = new Vector3();
					t.x_ = float.Parse(target_x);
					t.y_ = float.Parse(target_y);
					t.z_ = float.Parse(target_z);
					view_.Camera.Distance = d;
					view_.Camera.Rotation = r;
					view_.Camera.Target = t;
				}
			}
			
			// Registration happens only if every parse above succeeded, because an exception skips
			// these lines.
			ApplicationManager.Instance.AddNeedFormCloseRelease(this);
			form_list_.Add(this);			
		}
		
		/// <summary>
		/// The persist string is taken before view_.Release so that it holds live values and not
		/// released state. Closing also unregisters from ApplicationManager, which Release does not
		/// do.
		/// </summary>
		private void SceneViewForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			persist_string_release_ = GetPersistString();
			view_.Release();
			ApplicationManager.Instance.RemoveNeedFormCloseRelease(this);
			form_list_.Remove(this);
		}

		#endregion
		
		#region Override
		
		/// <summary>
		/// Does the same as closing, except that it keeps the ApplicationManager registration.
		/// </summary>
		public void Release()
		{
			persist_string_release_ = GetPersistString();
			view_.Release();
			form_list_.Remove(this);
		}
		
		#endregion

		#region Method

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
		
		public void RotateGrayscaleColor()
		{
			view_.RotateGrayscaleColor();
		}
		
		public void ToggleGridVisible()
		{
			view_.ToggleGridVisible();
		}
		
		public void ToggleDepthObjectVisible()
		{
			view_.ToggleDepthObjectVisible();
		}
		
		public void ToggleFogVisible()
		{
			view_.ToggleFogVisible();
		}
		
		public void ToggleProfileVisible()
		{
			view_.ToggleProfileVisible();
		}
		
		public void ResetCamera()
		{
			view_.ResetCamera();
		}
		
		public void RotateDrawMode()
		{
			view_.RotateDrawMode();
		}

		#endregion
		
		#region Static Method
		
		/// <summary>
		/// Calls the private per-form handler on each form in form_list_.
		/// </summary>
		public static void NotifyDatabaseDirChange()
		{
			foreach (SceneViewForm sv in form_list_)
				sv.NotifyDatabaseDirChangeCore();
		}
		
		public static void ReloadResource()
		{
			foreach (SceneViewForm sv in form_list_)
				sv.ReloadResourceCore();
		}
		
		/// <summary>
		/// Builds a form from a saved parameter dictionary. An empty dictionary leaves the view's
		/// flags and camera as they are and uses the default colors.
		/// </summary>
		public static SceneViewForm CreateInstance(Dictionary<string, string> param_dict)
		{
			return new SceneViewForm(param_dict);
		}

		#endregion
		#region MemberVariable
		
		private SceneView view_;
		
		#endregion

		/// <summary>
		/// Last persist string captured at close or release, used by GetPersistString when reading
		/// view_ fails.
		/// </summary>
		private string persist_string_release_;
	}

	/// <summary>
	/// Runs the dictionary constructor unchanged, so it restores state and registers exactly like
	/// SceneViewForm.
	/// </summary>
	public class SceneViewForm_Plugin : SceneViewForm
	{
		public SceneViewForm_Plugin(Dictionary<string, string> param_dict) : base(param_dict)
		{}
	}
}
