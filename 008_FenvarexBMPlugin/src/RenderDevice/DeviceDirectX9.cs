/*
 * Implements RenderDeviceInterface by forwarding each call to the static native bindings in
 * NativeDirectX9, so this class keeps no state of its own and all device, buffer and texture state
 * lives on the native side. Its work is limited to casting enum arguments to the integer types the
 * bindings take and appending a terminating zero to strings sent as char arrays. Handles returned
 * by the Create methods are plain 64-bit values that the later Bind, Lock, Push and Delete methods
 * take as their first argument.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Fenvarex.BM.Plugin.RenderDevice
{
    /// DirectX9の描画に関する処理クラス
    public class DeviceDirectX9 : RenderDeviceInterface
    {
        #region RenderDeviceInterface メンバ

        public bool Initialize(long WindowHandle, DeviceType Type)
        {
            // DeviceType is sent as its underlying int value, so the enum's numbering must match
            // what the native Initialize expects.
            return NativeDirectX9.Initialize(WindowHandle, (int)Type);
        }

        public void Uninitialize()
        {
            // Maps to the native entry point spelled Unitialize.
            NativeDirectX9.Unitialize();
        }

        public void Lock()
        {
            NativeDirectX9.Lock();
        }

        public void Unlock()
        {
            NativeDirectX9.Unlock();
        }

        /// <summary>
        /// Window handles travel as long values, 64 bits wide on any platform.
        /// </summary>
        public bool SetRenderTargetWindow(long WindowHandle)
        {
            return NativeDirectX9.SetRenderTargetWindow(WindowHandle);
        }
        public uint GetViewportWidth()
        {
            return NativeDirectX9.GetViewportWidth();
        }
        public uint GetViewportHeight()
        {
            return NativeDirectX9.GetViewportHeight();
        }
        /// <summary>
        /// The depth test enum is cast to int; the other enum setters below cast to uint.
        /// </summary>
        public void SetDepthTestType(DepthTestType Type)
        {
            NativeDirectX9.SetDepthTestType((int)Type);
        }

        public void SetDepthRenderTarget()
        {
            NativeDirectX9.SetDepthRenderTarget();
        }

        public void SetDefaultRenderTarget()
        {
            NativeDirectX9.SetDefaultRenderTarget();
        }

        /// <summary>
        /// Colour components are bytes, 0 to 255 each.
        /// </summary>
        public void Clear(byte r, byte g, byte b, byte a)
        {
            NativeDirectX9.Clear(r, g, b, a);
        }

        public void Swap()
        {
            NativeDirectX9.Swap();
        }

        /// <summary>
        /// Pixels is a memory address held in a long, not managed data; the returned long is the
        /// texture handle used by BindTexture and DeleteTexture.
        /// </summary>
        public long CreateTextureFromPixelData(uint Width, uint Height, long Pixels)
        {
            return NativeDirectX9.CreateTextureFromPixelData(Width, Height, Pixels);
        }

        public void DeleteTexture(long Handle)
        {
            NativeDirectX9.DeleteTexture(Handle);
        }

        public void BindTexture(long Handle, uint Stage, TextureFilter TextureMinFilter, TextureFilter TextureMagFilter, TextureMipFilter TextureMipFilter, TextureAddress TextureAddressU, TextureAddress TextureAddressV)
        {
            // All five enum settings are cast to uint and passed in the order min, mag, mip, U, V.
            NativeDirectX9.BindTexture(Handle, Stage, (uint)TextureMinFilter, (uint)TextureMagFilter, (uint)TextureMipFilter, (uint)TextureAddressU, (uint)TextureAddressV);
        }

        public long CreateVertexBuffer(uint Size)
        {
            return NativeDirectX9.CreateVertexBuffer(Size);
        }

        public void DeleteVertexBuffer(long Handle)
        {
            NativeDirectX9.DeleteVertexBuffer(Handle);
        }

        public void LockVertexBuffer(long Handle, uint NeedSize)
        {
            NativeDirectX9.LockVertexBuffer(Handle, NeedSize);
        }

        public void UnlockVertexBuffer(long Handle)
        {
            NativeDirectX9.UnlockVertexBuffer(Handle);
        }

        public void VertexBuffer_PushFloat(long Handle, float Value)
        {
            NativeDirectX9.VertexBuffer_PushFloat(Handle, Value);
        }

        public void VertexBuffer_PushUint(long Handle, uint Value)
        {
            NativeDirectX9.VertexBuffer_PushUint(Handle, Value);
        }

        public void BindVertexBuffer(long Handle, uint Slot, uint Offset, uint Stride)
        {
            NativeDirectX9.BindVertexBuffer(Handle, Slot, Offset, Stride);
        }

        public long CreateIndexBuffer(uint Size)
        {
            return NativeDirectX9.CreateIndexBuffer(Size);
        }

        public void DeleteIndexBuffer(long Handle)
        {
            NativeDirectX9.DeleteIndexBuffer(Handle);
        }

        public void LockIndexBuffer(long Handle, uint NeedSize)
        {
            NativeDirectX9.LockIndexBuffer(Handle, NeedSize);
        }

        public void UnlockIndexBuffer(long Handle)
        {
            NativeDirectX9.UnlockIndexBuffer(Handle);
        }

        public void IndexBuffer_PushUShort(long Handle, ushort Value)
        {
            // Index values are ushort, so each index pushed is at most 65535.
            NativeDirectX9.IndexBuffer_PushUShort(Handle, Value);
        }

        public void BindIndexBuffer(long Handle)
        {
            NativeDirectX9.BindIndexBuffer(Handle);
        }

        public void SetDrawPrimitiveType(DrawPrimitiveType Type)
        {
            NativeDirectX9.SetDrawPrimitiveType((uint)Type);
        }

        public void GetViewMatrix(ref float[] ViewMatrix)
        {
            // ref has no effect here: the array reference is never reassigned and the native call
            // receives the caller's existing array, so it must be allocated before the call.
            NativeDirectX9.GetViewMatrix(ViewMatrix);
        }

        public void GetProjectionMatrix(ref float[] ProjectionMatrix)
        {
            NativeDirectX9.GetProjectionMatrix(ProjectionMatrix);
        }

        public void SetViewMatrix(float[] ViewMatrix)
        {
            // The array is passed as a pointer to its first element with no length, so its size is
            // set by agreement with the native side.
            NativeDirectX9.SetViewMatrix(ViewMatrix);
        }

        public void SetProjectionMatrix(float[] ProjectionMatrix)
        {
            NativeDirectX9.SetProjectionMatrix(ProjectionMatrix);
        }

        public void Set2DViewMatrix(float x, float y, float z)
        {
            NativeDirectX9.Set2DViewMatrix(x, y, z);
        }

        public void Set2DProjectionMatrix(float x, float y, bool IsCenterOrigin, bool IsMappingWindowSize)
        {
            // The two flags travel as Boolean values, marshaled as 4-byte Windows BOOL by default.
            NativeDirectX9.Set2DProjectionMatrix(x, y, IsCenterOrigin, IsMappingWindowSize);
        }

        public void DrawBegin()
        {
            NativeDirectX9.DrawBegin();
        }

        public void DrawEnd()
        {
            NativeDirectX9.DrawEnd();
        }

        public void Draw(float[] Matrix, uint PrimitiveCount)
        {
            // Matrix is passed the same way as in SetViewMatrix, together with the primitive
            // count.
            NativeDirectX9.Draw(Matrix, PrimitiveCount);
        }

        public void SetBlendOperation(BlendOp DstOp, BlendOp SrcOp)
        {
            // Note the order: destination operation first, then source.
            NativeDirectX9.SetBlendOperation((uint)DstOp, (uint)SrcOp);
        }

        public void TextBegin()
        {
            NativeDirectX9.TextBegin();
        }

        public void TextEnd()
        {
            NativeDirectX9.TextEnd();
        }

        public void TextSetPosition(int x, int y)
        {
            NativeDirectX9.TextSetPosition(x, y);
        }

        public void TextSetColor(float r, float g, float b)
        {
            NativeDirectX9.TextSetColor(r, g, b);
        }

        public void TextPutString(string text)
        {
            // Passed as a zero-terminated char array, with no separate length value.
            NativeDirectX9.TextPutString((text + "\0").ToCharArray());
        }

        public void Capture(string FileName, int format, int x, int y, int atlas_x, int atlas_y)
        {
            // The native side reads the name up to a zero, which ToCharArray does not add.
            NativeDirectX9.Capture((FileName + "\0").ToCharArray(), format, x, y, atlas_x, atlas_y);
        }

        public void CaptureFlush(string FileName, int format)
        {
            // Uses the same zero-terminated char array form as Capture.
            NativeDirectX9.CaptureFlush((FileName + "\0").ToCharArray(), format);
        }
		
		public void AVICaptureStart(string filename, int width, int height, int frameRate)
		{
            // Unlike the capture methods, filename is passed as a string, which interop marshaling
            // ends with a zero itself.
            NativeDirectX9.AVICaptureStart(filename, width, height, frameRate);
		}
		
		public void AVICapture()
		{
            NativeDirectX9.AVICapture(); 
		}
		
        public void AVICaptureEnd()
		{
            NativeDirectX9.AVICaptureEnd(); 
		}
		
        #endregion
    }
}
