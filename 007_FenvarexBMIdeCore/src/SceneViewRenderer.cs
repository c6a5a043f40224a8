using System.Windows.Forms;

using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
	/// <summary>
	/// シーンビューＲＥＮＤＥＲＥＲ
	/// </summary>
	public class SceneViewRenderer : RendererBase, ISceneViewRenderer
	{
		private Plugin.SceneView.ISceneViewPlugin m_plugin = null;
		private Panel m_panel = null;

		private SceneViewCameraObject camera_object_ = null;

		private SceneViewEffectControl effect_control_ = null;

		/// <summary>
		/// カメラ情報
		/// </summary>
		public SceneViewCameraObject CameraObject
		{
			get { return camera_object_; }
		}

		/// <summary>
		/// 頂点プロセスの回数 (デバッグプロファイル情報)
		/// </summary>
		public int Profile_Draw_VertexProcessCount
		{
			get { return effect_control_.Profile_Draw_VertexProcessCount; }
		}

		/// <summary>
		/// プリミティブのタイプごとのプロセス回数 (デバッグプロファイル情報)
		/// </summary>
		public int[] Profile_Draw_PrimitiveProcessCount
		{
			get { return effect_control_.Profile_Draw_PrimitiveProcessCount; }
		}

		/// <summary>
		/// テクスチャ切り替え回数 (デバッグプロファイル情報)
		/// </summary>
		public int Profile_Draw_TextureSwitchCount
		{
			get { return effect_control_.Profile_Draw_TextureSwitchCount; }
		}

		/// <summary>
		/// シェーダースイッチ回数 (デバッグプロファイル情報)
		/// </summary>
		public int Profile_Draw_ShaderSwitchCount
		{
			get { return effect_control_.Profile_Draw_ShaderSwitchCount; }
		}

		/// <summary>
		/// DrawPrimitiveを呼び出した値 (デバッグプロファイル情報)
		/// </summary>
		public int Profile_Draw_VertexArrayDrawCount
		{
			get { return effect_control_.Profile_Draw_VertexArrayDrawCount; }
		}

		/// <summary>
		/// 割り当てメモリサイズ (デバッグプロファイル情報)
		/// </summary>
		public int Profile_Memory_AllocatedSize
		{
			get { return effect_control_.Profile_Memory_AllocatedSize; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="panel">Direct3D描画用パネル</param>
		/// <param name="camera_object">カメラオブジェクト</param>
		public SceneViewRenderer( Panel panel, SceneViewCameraObject camera_object )
			: base( panel )
		{
			// プラグインの取得
			PluginManager.Instance.Lock();
			// The plugin is looked up by exact name while the plugin manager is locked. The lock
			// is released before the plugin is used.
			m_plugin = PluginManager.Instance.SceneViewPlugins.Find( "DefaultSceneViewPlugin_v1_9_Dx9" );
			PluginManager.Instance.Unlock();

			m_panel = panel;
			// The effect control is created here, in the constructor. Every Profile_* property and
			// the Draw and Dispose calls go through it.
			effect_control_ = new SceneViewEffectControl( m_plugin.CreateEffectSystem(), this );

			camera_object_ = camera_object;

			// Initial display options: grid on, depth objects hidden, solid drawing.
			// VisibleCamera, Fog and Light keep their defaults.
			VisibleGrid = true;
			VisibleDepthObject = false;
			DrawMode = SceneViewEffectObject.DrawModeType.Solid;
		}

		/// <summary>
		/// 破棄
		/// </summary>
		public override void Dispose()
		{
			// Disposes the effect control before the base renderer.
			effect_control_.Dispose();

			base.Dispose();
		}

		/// <summary>
		/// データベースのパス変更時に呼び出し
		/// </summary>
		public void NotifyDatabaseDirChange()
		{
			effect_control_.NotifyDatabaseDirChange();
		}
		/// <summary>
		/// Forwards to the effect control to reload its resources.
		/// </summary>
		public void ReloadResource()
		{
			effect_control_.ReloadResource();
		}

		/// <summary>
		/// エフェクト再生
		/// </summary>
		public void DrawEffect()
		{
			// Passes an identity matrix as the view. The camera object is handed over separately.
			Matrix44 view = new Matrix44();

			view.set_unit();

			effect_control_.Draw( view, camera_object_, VisibleDepthObject, DrawMode );
		}


		/// <summary>
		/// グリッドの表示を切り替える
		/// </summary>
		public bool VisibleGrid
		{
			get;
			set;
		}

		/// <summary>
		/// デプスオブジェクトの表示を切り替える
		/// </summary>
		public bool VisibleDepthObject
		{
			get;
			set;
		}

		/// <summary>
		/// カメラの表示を切り替える
		/// </summary>
		public bool VisibleCamera
		{
			get;
			set;
		}

		/// <summary>
		/// 描画モード
		/// </summary>		
		public SceneViewEffectObject.DrawModeType DrawMode
		{
			get;
			set;
		}

		/// <summary>
		/// フォグ情報
		/// </summary>
		public SceneViewFogInfo Fog
		{
			get;
			set;
		}

		/// <summary>
		/// ライティング情報
		/// </summary>
		public Plugin.SceneView.LightInfo Light
		{
			get;
			set;
		}

		/// <summary>
		/// 有効かどうか
		/// </summary>
		public bool IsValid()
		{
			// Always returns true.
			return true;
		}
	}
}
