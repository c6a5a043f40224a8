/*
 * Draws textured quads from a bitmap and a point array, extending DeviceObject with a device
 * texture handle that this class also owns. Create first replaces the texture with one built from
 * the bitmap's pixels, then fills the vertex buffer with 24-byte vertices (position, colour, u,
 * v). Strip mode writes the points in order, and list mode expands each group of four points into
 * two triangles. Draw binds the texture to stage 0 before binding the vertex buffer and drawing,
 * and Dispose deletes the texture before the base class deletes the vertex buffer.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Fenvarex.BM.Plugin.RenderDevice
{
    public class DeviceObjectTextureQuad : DeviceObject
    {
        UInt32 primitive_count_;
        bool is_strip_;
        bool is_linear_filter_;
        /// <summary>
        /// Device texture handle; zero means none, and both Create and Dispose delete it when
        /// nonzero.
        /// </summary>
        Int64 texture_object_;

        public DeviceObjectTextureQuad(bool is_linear_filter)
        {
            is_linear_filter_ = is_linear_filter;
        }

        /// <summary>
        /// The single-argument constructor leaves is_strip_ false, which selects list mode.
        /// </summary>
        public DeviceObjectTextureQuad(bool is_strip, bool is_linear_filter)
        {
            is_strip_ = is_strip;
            is_linear_filter_ = is_linear_filter;
        }

        /// <summary>
        /// The texture is released here and the vertex buffer in base.Dispose, so both handles are
        /// freed and reset to zero.
        /// </summary>
        public override void Dispose()
        {
            RenderDeviceInterface r = RenderDeviceInterfaceManager.Interface;

            if (texture_object_ != 0)
            {
                r.DeleteTexture(texture_object_);
                texture_object_ = 0;
            }

            base.Dispose();
        }

        public void Create(TexQuadPoint[] quad_data, Bitmap bitmap, UInt32 count)
        {
            RenderDeviceInterface r = RenderDeviceInterfaceManager.Interface;

            // Every Create rebuilds the texture, even when the point array turns out to be empty.
            if (texture_object_ != 0)
            {
                r.DeleteTexture(texture_object_);
                texture_object_ = 0;
            }

            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            // LockBits returns the pixels converted to 32-bit ARGB whatever the bitmap's own
            // format, which matches the 32-bit format CreateTextureFromPixelData expects.
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            // The pixel pointer is only valid while the bits are locked, so the texture must be
            // created before UnlockBits.
            texture_object_ = r.CreateTextureFromPixelData((UInt32)bitmap.Width, (UInt32)bitmap.Height, data.Scan0.ToInt64());

            // Unlocks right after the texture has been built from the pixels.
            bitmap.UnlockBits(data);


            if (count == 0) count = (UInt32)quad_data.Length;

            if (count == 0)
            {
                primitive_count_ = 0;
                return;
            }

            if (is_strip_)
            {
                // A strip of n points gives n - 2 triangles, so 6 points give 4.
                primitive_count_ = count - 2;
                UInt32 VB_size = (sizeof(Single) * 5 + sizeof(UInt32)) * count;

                if (vertex_buffer_ == 0)
                {
                    CreateBuffers(VB_size);

                    if (vertex_buffer_ == 0) return;
                }

                r.LockVertexBuffer(vertex_buffer_, VB_size);

                for (UInt32 index = 0; index < count; ++index)
                {
                    TexQuadPoint t = quad_data[index];
                    r.VertexBuffer_PushFloat(vertex_buffer_, t.x);
                    r.VertexBuffer_PushFloat(vertex_buffer_, t.y);
                    r.VertexBuffer_PushFloat(vertex_buffer_, t.z);
                    r.VertexBuffer_PushUint(vertex_buffer_, t.color);
                    r.VertexBuffer_PushFloat(vertex_buffer_, t.u);
                    r.VertexBuffer_PushFloat(vertex_buffer_, t.v);
                }

                r.UnlockVertexBuffer(vertex_buffer_);
            }
            else
            {
                // Only full groups of four points are used: 9 points give 2 quads, so
                // primitive_count_ is 4, and the ninth point is ignored.
                primitive_count_ = (count / 4) * 2;
                UInt32 VB_size = primitive_count_ * 6 * (sizeof(Single) * 5 + sizeof(UInt32));

                if (vertex_buffer_ == 0)
                {
                    CreateBuffers(VB_size);

                    if (vertex_buffer_ == 0) return;
                }

                r.LockVertexBuffer(vertex_buffer_, VB_size);

                for (UInt32 cnt = 0; cnt < primitive_count_ / 2; ++cnt)
                {
                    // Triangles 0-1-3 and 3-2-0 share the diagonal from point 0 to point 3; the
                    // second quad reads points 4, 5, 7, 7, 6, 4.
                    UInt32[] indices = { 0, 1, 3, 3, 2, 0 };
                    for (UInt32 index = 0; index < 6; ++index)
                    {
                        TexQuadPoint t = quad_data[cnt * 4 + indices[index]];
                        r.VertexBuffer_PushFloat(vertex_buffer_, t.x);
                        r.VertexBuffer_PushFloat(vertex_buffer_, t.y);
                        r.VertexBuffer_PushFloat(vertex_buffer_, t.z);
                        r.VertexBuffer_PushUint(vertex_buffer_, t.color);
                        r.VertexBuffer_PushFloat(vertex_buffer_, t.u);
                        r.VertexBuffer_PushFloat(vertex_buffer_, t.v);
                    }
                }

                r.UnlockVertexBuffer(vertex_buffer_);
            }
        }

        public override void Draw()
        {
            if (vertex_buffer_ != 0)
            {
                // A single flag picks linear or point sampling for the minify, magnify and mip
                // filters together.
                TextureFilter filter = is_linear_filter_ ? TextureFilter.Linear : TextureFilter.Point;
                TextureMipFilter mip_filter = is_linear_filter_ ? TextureMipFilter.Linear : TextureMipFilter.Point;

                RenderDeviceInterface r = RenderDeviceInterfaceManager.Interface;

                r.BindTexture(texture_object_, 0, filter, filter, mip_filter, TextureAddress.Clamp, TextureAddress.Clamp);
                // Stride of 24 bytes covers x, y, z, color, u and v in the order Create pushes
                // them; the texture is clamped at the edges on both axes.
                r.BindVertexBuffer(vertex_buffer_, 0, 0, (sizeof(Single) * 5) + sizeof(UInt32)); // 24byte
                r.SetDrawPrimitiveType(is_strip_ ? DrawPrimitiveType.TextureQuadStrip : DrawPrimitiveType.TextureQuadList);
                r.Draw(world_matrix, primitive_count_);
            }
        }
    } // DeviceObjectTextureQuad
} // namespace Fenvarex.BM.Plugin.RenderDevice
