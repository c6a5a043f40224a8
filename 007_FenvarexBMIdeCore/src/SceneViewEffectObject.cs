/*
 * Wraps one effect from the effect system together with the renderer and the node parameters it
 * was created from. Update builds the effect's placement from the preview offset, combined with a
 * bone transform of the preview model when model attach is on. It then passes that placement, the
 * camera view matrix and the preview scale to the effect. Draw turns the renderer's fog settings
 * and the draw mode into a DrawInfo.
 */
using System;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Plugin.SceneView;
using Fenvarex.BM.Plugin.Preview;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    public class SceneViewEffectObject
    {
        public enum DrawModeType
        {
            /// <summary>
            /// Line sets the line flag in DrawInfo; Solid leaves it false.
            /// </summary>
            Solid,
            Line
        };
        private IBMEffect EffectInterface_;
        private ISceneViewRenderer renderer_;
        private UberParamStorage res_ide_node_;
        public IBMEffect EffectInterface
        {
            get { return EffectInterface_; }
        }

        public SceneViewEffectObject(IBMEffect ei, ISceneViewRenderer renderer, UberParamStorage res_ide_node)
        {
            this.EffectInterface_ = ei;
            this.renderer_ = renderer;
            this.res_ide_node_ = res_ide_node.Clone();
        }

        public void Update()
        {
            // モデルアタッチ
            Matrix44 preview_model_attach = new Matrix44();
            // The translation from PreviewOffset is the base; a bone transform, when found, is
            // combined into it with mul.
            preview_model_attach.set_translate(
                res_ide_node_.Basic_Meta_PreviewOffset.x_,
                res_ide_node_.Basic_Meta_PreviewOffset.y_,
                res_ide_node_.Basic_Meta_PreviewOffset.z_);
            if (res_ide_node_.Basic_Preview_ModelAttach)
            {
                // Attachment needs the plugin to be present and a model file loaded, and
                // GetBoneTransform must return true. In any other case only the offset is used.
                IPreviewModelPlugin m = PluginManager.Instance.PreviewModelPlugins.Find("PreviewModelPlugin");
                if (m != null && m.FileName != string.Empty)
                {
                    string bone_name = res_ide_node_.Basic_Preview_ModelAttachName;
                    int frame_number = PlayManager.Instance.CurrentFrame;
                    // A 16-element buffer for the 4x4 bone matrix, filled by the plugin for the
                    // current play frame.
                    float[] matrix = new float[16];
                    if (m.GetBoneTransform(bone_name, frame_number, ref matrix))
                    {
                        Matrix44 attach_mtx = new Matrix44();
                        attach_mtx.Set(matrix);
                        preview_model_attach.mul(attach_mtx);
                    }
                }
            }
            float preview_model_scale = res_ide_node_.Basic_Meta_PreviewScale;
            // The preview scale is passed on its own, not folded into the matrix.
            EffectInterface_.Update(new UpdateInfo(preview_model_attach, renderer_.CameraObject.ViewMatrix, preview_model_scale));
        }

        public void Draw(ISceneViewRenderer renderer, SceneViewCameraObject ca, bool depth_texture
            , DrawModeType draw_mode)
        {
            // Fog is passed only when the renderer has it enabled, else null. Its values are cast
            // to float and alpha is fixed at 1. Any exception from drawing is discarded, so the
            // caller's loop goes on to the next effect.
            try
            {
                EffectInterface_.Draw(new DrawInfo
                    (renderer.Fog.enabled_ ? new FogInfo
                    (new ColorRGBA(
                        (float)renderer.Fog.color_r_,
                        (float)renderer.Fog.color_g_,
                        (float)renderer.Fog.color_b_,
                        1),
                        (float)renderer.Fog.start_,
                        (float)renderer.Fog.end_,
                        (float)renderer.Fog.near_,
                        (float)renderer.Fog.far_)
                    : null
                    , draw_mode == DrawModeType.Line, res_ide_node_.Basic_Meta_PreviewScale)
                    , renderer_.Light);
            }
            catch (Exception) { }
        }

        private bool HighlightEnable
        {
            get
            {
                // True as soon as any selected node is an EffectEmitter.
                foreach (NodeBase nb in SolutionManager.Instance.SelectedNode)
                {
                    if (nb is EffectEmitter)
                        return true;
                }
                return false;
            }
        }

        public void SetMatrix(Matrix44 matrix)
        {
        }
    }
}
