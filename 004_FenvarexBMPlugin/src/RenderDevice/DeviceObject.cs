/*
 * Wraps device vertex buffers for simple line and quad geometry drawn through the shared
 * RenderDeviceInterfaceManager.Interface. DeviceObject owns the buffer handle and a world matrix,
 * and subclasses fill the buffer in Create and issue the draw call in Draw. Create writes each
 * vertex as three floats and a colour (16 bytes), and Draw binds the buffer with that 16-byte
 * stride. It then sets the primitive type and draws primitive_count_ primitives with the world
 * matrix. The manager's Interface must be set before Create or Dispose touches a buffer, because
 * every call goes through it.
 */
using System;
using System.Drawing.Imaging;

namespace Fenvarex.BM.Plugin.RenderDevice
{
    /// <summary>
    /// デバイスが絡むオブジェクト、例えば頂点バッファや設定ステージやシャーダーで使うテクスチャとか
    /// </summary>
    public class DeviceObject : IDisposable
    {
        /// <summary>
        /// Device handle of the vertex buffer; zero means no buffer exists, and every method checks
        /// that before using it.
        /// </summary>
        protected Int64 vertex_buffer_;
        /// <summary>
        /// Identity by default, so geometry is drawn untransformed until SetMatrix is called.
        /// </summary>
        protected float[] world_matrix = new float[]{ 1.0f, 0.0f, 0.0f, 0.0f,
                                                      0.0f, 1.0f, 0.0f, 0.0f,
                                                      0.0f, 0.0f, 1.0f, 0.0f,
                                                      0.0f, 0.0f, 0.0f, 1.0f };

        public DeviceObject()
        {
        }

        /// <summary>
        /// Resetting the handle to zero makes a second Dispose call do nothing instead of deleting
        /// the buffer twice.
        /// </summary>
        public virtual void Dispose()
        {
            RenderDeviceInterface r = RenderDeviceInterfaceManager.Interface;

            // The interface is fetched first but only used when a buffer exists, so disposing an
            // object that never created a buffer makes no device call.
            if (vertex_buffer_ != 0)
            {
                r.DeleteVertexBuffer(vertex_buffer_);
                vertex_buffer_ = 0;
            }
        }

        /// <summary>
        /// Any earlier buffer is deleted first, so one object never holds two handles; callers
        /// treat a zero handle after this call as a failed allocation and stop.
        /// </summary>
        protected void CreateBuffers(UInt32 vertex_buffer_size)
        {
            RenderDeviceInterface r = RenderDeviceInterfaceManager.Interface;

            if (vertex_buffer_ != 0)
            {
                r.DeleteVertexBuffer(vertex_buffer_);
                vertex_buffer_ = 0;
            }

            // Size is in bytes, as computed by the callers.
            vertex_buffer_ = r.CreateVertexBuffer(vertex_buffer_size);
        }

        /// <summary>
        /// Copies the first 16 elements in order; an array shorter than 16 throws
        /// IndexOutOfRangeException, and extra elements are ignored.
        /// </summary>
        public void SetMatrix(float[] matrix)
        {
            for (int i = 0; i < 4 * 4; ++i) world_matrix[i] = matrix[i];
        }

        public virtual void Draw()
        {
        }
    } // class DeviceObject

    /// <summary>
    /// Draws coloured line segments, either as one connected strip or as independent point pairs,
    /// chosen once at construction; the parameterless constructor gives a list.
    /// </summary>
    public class DeviceObjectLine : DeviceObject
    {
        UInt32 primitive_count_;
        bool is_strip_;

        public DeviceObjectLine()
        {
        }

        public DeviceObjectLine(bool is_strip)
        {
            is_strip_ = is_strip;
        }

        /// <summary>
        /// Passing count 0 means the whole array is used; otherwise only the first count points are
        /// read.
        /// </summary>
        public void Create(LinePoint[] line_data, UInt32 count)
        {
            RenderDeviceInterface r = RenderDeviceInterfaceManager.Interface;

            // A count larger than the array throws IndexOutOfRangeException in the copy loop
            // below.
            if (count == 0) count = (UInt32)line_data.Length; // 0の場合は配列の長さを使う

            // An empty array leaves the buffer untouched and draws nothing, because
            // primitive_count_ becomes 0.
            if (count == 0)
            {
                primitive_count_ = 0;
                return;
            }

            if (is_strip_)
            {
                // A strip joins neighbours, so 5 points give 4 segments and a single point gives
                // none.
                primitive_count_ = count - 1;
                UInt32 VB_size = count * sizeof(Single) * (3 + 1);

                // The buffer is allocated only on the first Create; later calls reuse the existing
                // handle and rely on LockVertexBuffer to provide the needed size.
                if (vertex_buffer_ == 0)
                {
                    CreateBuffers(VB_size);

                    if (vertex_buffer_ == 0) return;
                }

                r.LockVertexBuffer(vertex_buffer_, VB_size);

                for (UInt32 index = 0; index < count; ++index)
                {
                    r.VertexBuffer_PushFloat(vertex_buffer_, line_data[index].x);
                    r.VertexBuffer_PushFloat(vertex_buffer_, line_data[index].y);
                    r.VertexBuffer_PushFloat(vertex_buffer_, line_data[index].z);
                    r.VertexBuffer_PushUint(vertex_buffer_, line_data[index].color);
                }

                r.UnlockVertexBuffer(vertex_buffer_);
            }
            else
            {
                // A list pairs points, so 5 points give 2 segments; the odd last point is still
                // written but never drawn.
                primitive_count_ = count / 2;
                UInt32 VB_size = count * sizeof(Single) * (3 + 1);

                if (vertex_buffer_ == 0)
                {
                    CreateBuffers(VB_size);

                    if (vertex_buffer_ == 0) return;
                }

                r.LockVertexBuffer(vertex_buffer_, VB_size);

                for (UInt32 index = 0; index < count; ++index)
                {
                    r.VertexBuffer_PushFloat(vertex_buffer_, line_data[index].x);
                    r.VertexBuffer_PushFloat(vertex_buffer_, line_data[index].y);
                    r.VertexBuffer_PushFloat(vertex_buffer_, line_data[index].z);
                    r.VertexBuffer_PushUint(vertex_buffer_, line_data[index].color);
                }

                r.UnlockVertexBuffer(vertex_buffer_);
            }
        }

        public override void Draw()
        {
            if (vertex_buffer_ != 0)
            {
                RenderDeviceInterface r = RenderDeviceInterfaceManager.Interface;

                // Stride is 3 floats plus one colour, 16 bytes, matching the four values pushed
                // per point in Create.
                r.BindVertexBuffer(vertex_buffer_, 0, 0, (sizeof(Single) * 3) + sizeof(UInt32));
                r.SetDrawPrimitiveType(is_strip_ ? DrawPrimitiveType.LineStrip : DrawPrimitiveType.LineList);
                r.Draw(world_matrix, primitive_count_);
            }
        }
    } // DeviceObjectLine

    /// <summary>
    /// Draws coloured quads, either as a strip of triangles or as separate quads of four points
    /// each that are split into two triangles.
    /// </summary>
    public class DeviceObjectQuad : DeviceObject
    {
        UInt32 primitive_count_;
        bool is_strip_;

        public DeviceObjectQuad()
        {
        }

        public DeviceObjectQuad(bool is_strip)
        {
            is_strip_ = is_strip;
        }

        public void Create(QuadPoint[] quad_data, UInt32 count)
        {
            RenderDeviceInterface r = RenderDeviceInterfaceManager.Interface;

            if (count == 0) count = (UInt32)quad_data.Length;

            if (count == 0)
            {
                primitive_count_ = 0;
                return;
            }

            if (is_strip_)
            {
                // A strip of n points gives n - 2 triangles, so 6 points give 4; fewer than 2
                // points give 0.
                primitive_count_ = count >= 2 ? count - 2 : 0;
                UInt32 VB_size = (sizeof(Single) * 5 + sizeof(UInt32)) * count;

                if (vertex_buffer_ == 0)
                {
                    CreateBuffers(VB_size);

                    if (vertex_buffer_ == 0) return;
                }

                r.LockVertexBuffer(vertex_buffer_, VB_size);

                for (UInt32 index = 0; index < count; ++index)
                {
                    QuadPoint t = quad_data[index];
                    r.VertexBuffer_PushFloat(vertex_buffer_, t.x);
                    r.VertexBuffer_PushFloat(vertex_buffer_, t.y);
                    r.VertexBuffer_PushFloat(vertex_buffer_, t.z);
                    r.VertexBuffer_PushUint(vertex_buffer_, t.color);
                }

                r.UnlockVertexBuffer(vertex_buffer_);
            }
            else
            {
                // Each full group of four points becomes two triangles, and leftover points are
                // dropped: 10 points give 2 quads, so primitive_count_ is 4.
                primitive_count_ = (count / 4) * 2;
                UInt32 VB_size = primitive_count_ * 6 * (sizeof(Single) * 3 + sizeof(UInt32));

                if (vertex_buffer_ == 0)
                {
                    CreateBuffers(VB_size);

                    if (vertex_buffer_ == 0) return;
                }

                r.LockVertexBuffer(vertex_buffer_, VB_size);

                // Loops once per quad, because primitive_count_ counts two triangles for each
                // quad.
                for (UInt32 cnt = 0; cnt < primitive_count_ / 2; ++cnt)
                {
                    // The two triangles 0-1-3 and 3-2-0 share the diagonal from point 0 to point
                    // 3; for the second quad (cnt = 1) the points read are 4, 5, 7, 7, 6, 4.
                    UInt32[] indices = { 0, 1, 3, 3, 2, 0 };
                    for (UInt32 index = 0; index < 6; ++index)
                    {
                        QuadPoint t = quad_data[cnt * 4 + indices[index]];
                        r.VertexBuffer_PushFloat(vertex_buffer_, t.x);
                        r.VertexBuffer_PushFloat(vertex_buffer_, t.y);
                        r.VertexBuffer_PushFloat(vertex_buffer_, t.z);
                        r.VertexBuffer_PushUint(vertex_buffer_, t.color);
                    }
                }

                r.UnlockVertexBuffer(vertex_buffer_);
            }
        }

        public override void Draw()
        {
            if (vertex_buffer_ != 0)
            {
                RenderDeviceInterface r = RenderDeviceInterfaceManager.Interface;

                r.BindVertexBuffer(vertex_buffer_, 0, 0, (sizeof(Single) * 3) + sizeof(UInt32)); // 16byte
                // The quad draw types are used here, while the buffer holds the 16-byte
                // position-and-colour vertices written by Create.
                r.SetDrawPrimitiveType(is_strip_ ? DrawPrimitiveType.QuadStrip : DrawPrimitiveType.QuadList);
                r.Draw(world_matrix, primitive_count_);
            }
        }
    } // DeviceObjectQuad
} // namespace Fenvarex.BM.Plugin.RenderDevice
