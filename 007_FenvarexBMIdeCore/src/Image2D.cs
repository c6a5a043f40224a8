/*
 * Wraps a Bitmap as a textured quad for the render device. The constructor records the bitmap's
 * pixel size and places four corners at plus and minus the width and height, so a 100×50 image
 * spans x -100..100 and y -50..50. The corners sit at the given Z and carry texture coordinates
 * (0,0) to (1,1). It passes them, with the image and the filter choice, to a texture quad object.
 * Draw applies the inherited Matrix before drawing, and Dispose releases the quad.
 */
using System.Drawing;
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    public class Image2D : DrawObjectInterface
    {
        /// <summary>
        /// 実テクスチャの横ピクセル数 
        /// </summary>
        int texture_width_;
        /// <summary>
        /// 実テクスチャの縦ピクセル数
        /// </summary>
        int texture_height_;

        /// <summary>
        /// 実テクスチャの横ピクセル数を返す
        /// </summary>
        public int ImageWidth
        {
            get { return texture_width_; }
        }
        /// <summary>
        /// 実テクスチャの縦ピクセル数を返す
        /// </summary>
        public int ImageHeight
        {
            get { return texture_height_; }
        }

        /// <summary>
        /// 描画オブジェクト
        /// </summary>
        DeviceObjectTextureQuad draw_object_;


        /// <summary>
        /// テクスチャイメージとテクスチャ設定を指定して 2D イメージを構築。
        /// </summary>
        /// <param name="image">テクスチャのイメージ</param>
        /// <param name="is_linear_filter">線形フィルタを使うか</param>
        /// <param name="z_pos">Z 座標</param>
        public Image2D(Bitmap image, bool is_linear_filter, float z_pos)
        {
            texture_width_ = image.Width;
            texture_height_ = image.Height;

            // The corner order matches the other quads here: 0 (-w,-h), 1 (w,-h), 2 (-w,h), 3
            // (w,h).
            float s0 = (float)(-1 * image.Width);
            float s1 = (float)(1 * image.Width);
            float s2 = (float)(-1 * image.Width);
            float s3 = (float)(1 * image.Width);
            float t0 = (float)(-1 * image.Height);
            float t1 = (float)(-1 * image.Height);
            float t2 = (float)(1 * image.Height);
            float t3 = (float)(1 * image.Height);
            draw_object_ = new DeviceObjectTextureQuad(is_linear_filter);
            TexQuadPoint[] points = new TexQuadPoint[4];
            // Texture coordinate (0,0) goes on the -x,-y corner and (1,1) on the +x,+y corner.
            points[0].Set(s0, t0, z_pos, 0xffffffff, 0.0f, 0.0f);
            points[1].Set(s1, t1, z_pos, 0xffffffff, 1.0f, 0.0f);
            points[2].Set(s2, t2, z_pos, 0xffffffff, 0.0f, 1.0f);
            points[3].Set(s3, t3, z_pos, 0xffffffff, 1.0f, 1.0f);

            draw_object_.Create(points, image, 0/*TEX_PARA*/);
        }

        public override void Dispose()
        {
            draw_object_.Dispose();
        }

        public override void Draw()
        {
            // The matrix is set on every draw, so changes to the inherited Matrix take effect on
            // the next frame.
            draw_object_.SetMatrix(Matrix);
            draw_object_.Draw();
        }
    }
}
