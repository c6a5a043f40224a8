/*
 * Draws the timeline ruler with three device objects: a tick per frame, an underline along the
 * whole length, and fill quads every tenth frame. fill_size_ counts the frames covered and is
 * rounded up past the requested width to a multiple of 640. RebuildVertex rebuilds only when that
 * count changes, while ResetVertex rebuilds with a new frame spacing. Draw gives all three objects
 * the inherited Matrix, then draws fill, ticks and underline in that order.
 */
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    public class TimelineRuler : DrawObjectInterface
    {
        private DeviceObjectQuad draw_object_fill_;
        private DeviceObjectLine draw_object_under_;
        private DeviceObjectLine draw_object_scale_;

        /// <summary>
        /// Frames covered by the vertices; a multiple of 640 from the constructor on, which also
        /// makes it a multiple of fill_intrval_.
        /// </summary>
        private int fill_size_;
        private const int fill_intrval_ = 10;
        private const int fill_unit_ = 64;

        /// <summary>
        /// Spacing factor on the frame box width, kept so that RebuildVertex rebuilds with the last
        /// rate given to ResetVertex.
        /// </summary>
        private float frame_space_rate = 1.0f;

        public TimelineRuler()
        {
            draw_object_fill_ = new DeviceObjectQuad();
            draw_object_under_ = new DeviceObjectLine();
            draw_object_scale_ = new DeviceObjectLine();
            RebuildVertex(0);
        }

        public void RebuildVertex(int width)
        {
            // display_frame_size以上はみ出る領域が必要
            int u = fill_intrval_ * fill_unit_;
            // With u = 640: width 0 gives 640, 639 gives 640, 640 gives 1280, and 1000 gives 1280.
            // The result is always strictly larger than width.
            int fill_size_test = (width / u + 1) * u; // 切り上げ
            // fill_size_ starts at 0, so the constructor's call always builds. After that, widths
            // inside the same 640 block cause no rebuild.
            if (fill_size_test != fill_size_)
            {
                fill_size_ = fill_size_test;
                ResetVertex(frame_space_rate);
            }
        }

        public void ResetVertex(float rate)
        {
            frame_space_rate = rate;
            // w is the horizontal distance between frames; h is the ruler height, the life bar
            // height plus the base frame interval.
            float w = Const.Size.TimelineViewFrameBoxWidth * frame_space_rate;
            float h = Const.Size.TimelineViewLifeBarHeight + Const.Size.TimelineViewBaseFrameHeightInterval;
            SetVertex(w, h);
        }

        private void SetVertex(float w, float h)
        {
            {	// スケール
                uint u32Color = Const.Color.TimelineRulerLine.BGRA32;
                LinePoint[] tmp = new LinePoint[fill_size_ * 2];
                // Two points per frame make a tick from h - 2 down to h, so 640 frames give 1280
                // points.
                for (int i = 0; i < fill_size_; ++i)
                {
                    tmp[i * 2 + 0].Set(i * w, h - 2.0f, Const.Depth.TimelineViewRulerScale, u32Color);
                    tmp[i * 2 + 1].Set(i * w, h, Const.Depth.TimelineViewRulerScale, u32Color);
                }
                draw_object_scale_.Create(tmp, 0);
            }
            {	// 下線
                uint u32Color = Const.Color.TimelineRulerLine.BGRA32;
                LinePoint[] tmp = new LinePoint[2];
                tmp[0].Set(0.0f, h, Const.Depth.TimelineViewRulerScaleUnderLine, u32Color);
                // The underline runs at height h from x 0 to fill_size_ * w.
                tmp[1].Set(fill_size_ * w, h, Const.Depth.TimelineViewRulerScaleUnderLine, u32Color);
                draw_object_under_.Create(tmp, 0);
            }
            {	// 塗りつぶし
                int loop = 0;
                // One quad of four points for every 10 frames: 640 frames give 64 quads and 256
                // points. The division is exact because fill_size_ is a multiple of 10.
                QuadPoint[] tmp = new QuadPoint[(fill_size_ / fill_intrval_) * 4];
                for (int i = 0; i < fill_size_; i += fill_intrval_, ++loop)
                {
                    // Quads 0, 3, 6 and so on use FillA; all the others use FillB.
                    ColorRGBA calor = ((loop % 3) == 0)
                        ? Const.Color.TimelineRulerFillA
                        : Const.Color.TimelineRulerFillB;

                    uint u32Color = calor.BGRA32;
                    // The corner order is top-left, top-right, bottom-left, bottom-right, starting
                    // at frame i.
                    tmp[loop * 4 + 0].Set(i * w, 0.0f, Const.Depth.TimelineViewRulerFill, u32Color);
                    tmp[loop * 4 + 1].Set((i + 1) * w, 0.0f, Const.Depth.TimelineViewRulerFill, u32Color);
                    tmp[loop * 4 + 2].Set(i * w, h, Const.Depth.TimelineViewRulerFill, u32Color);
                    tmp[loop * 4 + 3].Set((i + 1) * w, h, Const.Depth.TimelineViewRulerFill, u32Color);
                }
                draw_object_fill_.Create(tmp, 0);
            }
        }

        public override void Dispose()
        {
            draw_object_fill_.Dispose();
            draw_object_under_.Dispose();
            draw_object_scale_.Dispose();
        }

        public override void Draw()
        {
            // All three objects share one matrix, so they scroll and scale together.
            draw_object_fill_.SetMatrix(Matrix);
            draw_object_scale_.SetMatrix(Matrix);
            draw_object_under_.SetMatrix(Matrix);

            draw_object_fill_.Draw();
            draw_object_scale_.Draw();
            draw_object_under_.Draw();
        }
    }
}
