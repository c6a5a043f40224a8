/*
 * Declares the scene view renderer's surface: draw mode, fog, light and camera, grid and
 * depth-object visibility, and read-only profiling counts for drawing and memory. It also has
 * calls to reload resources, draw the effect, dispose, and note database folder changes.
 */
namespace Fenvarex.BM.IdeCore {
	using lib = Fenvarex.BM.Plugin.SceneView;
	public interface ISceneViewRenderer {
		SceneViewEffectObject.DrawModeType DrawMode { get; set; }
		SceneViewFogInfo Fog { get; set; }
		lib.LightInfo Light { get; set; }
		SceneViewCameraObject CameraObject { get; }
		bool VisibleGrid { set; get; }
		bool VisibleDepthObject { set; get; }
		int[] Profile_Draw_PrimitiveProcessCount { get; }
		int Profile_Draw_TextureSwitchCount { get; }
		int Profile_Draw_ShaderSwitchCount { get; }
		int Profile_Draw_VertexArrayDrawCount { get; }
		int Profile_Draw_VertexProcessCount { get; }
		int Profile_Memory_AllocatedSize { get; }

		void ReloadResource();
		void Dispose();
		void DrawEffect();
		void NotifyDatabaseDirChange();
	}
}
