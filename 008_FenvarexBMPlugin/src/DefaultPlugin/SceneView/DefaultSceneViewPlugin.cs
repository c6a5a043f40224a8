using System.Windows.Forms;
using Fenvarex.BM.Plugin.SceneView;

namespace Fenvarex.BM.Plugin.DefaultPlugin.SceneView
{
	/// <summary>
	/// Registers the default DirectX 9 scene-view plugin with the host. It creates the effect
	/// system that does the actual rendering work.
	/// </summary>
	public class DefaultSceneViewPlugin : BasePlugin, ISceneViewPlugin
	{
		#region IPlugin の実装
		public override string ID
		{
			get { return "DefaultSceneViewPlugin_v1_9_Dx9"; }
		}
		public override string DisplayName
		{
			get { return "v1.9 for DX9"; }
		}
		public override string Description
		{
			get { return "SceneViewPlugin for DX9"; }
		}
		public override bool HasConfigDialog
		{
			get { return true; }
		}
		public override void ShowConfigDialog( )
		{
			// Shows only a placeholder message. The button the user presses is not read.
			MessageBox.Show( "Setting form for SceneViewPlugin", "Default SceneViewPlugin", MessageBoxButtons.OKCancel );
		}
		public override bool Initialize( )
		{
			base.Initialize();
			return true;
		}
		public override void Dispose( )
		{
			if(HasFinished == false)
			{
				base.Dispose();
			}
		}
		#endregion

		#region ISceneViewPlugin の実装
		public bool IsMultiWindows
		{
			get { return false; }
		}
		public IBMEffectSystem CreateEffectSystem()
		{
			// Each call returns a new, separate effect system with its own resource manager.
			return new DefaultEffectSystem();
		}
		#endregion
	}
}
