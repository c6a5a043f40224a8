/*
 * Declares the raw P/Invoke bindings to the native rendering module named by ModuleName, which
 * DeviceDirectX9 wraps. Every method is an extern static import whose EntryPoint matches its own
 * name and uses the cdecl calling convention, so the native exports must be plain C functions with
 * those exact names. The module is loaded on the first call to any of them; if it cannot be found
 * a DllNotFoundException is thrown then, and a missing export gives EntryPointNotFoundException.
 * No CharSet is set, so strings and chars are marshaled with the default ANSI conversion.
 */
using System;

namespace Fenvarex.BM.Plugin.RenderDevice
{
	public class NativeDirectX9
	{
		/// <summary>
		/// A bare file name, so the module is located through the normal Windows DLL search order,
		/// starting with the application's folder.
		/// </summary>
		private const string ModuleName = "JalnoDorNative.dll";

		/// <summary>
		/// The bool result is marshaled from a 4-byte Win32 BOOL, the default for bool returns.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "Initialize", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static bool Initialize(System.Int64 WindowHandle, System.Int32 DeviceType);

		/// <summary>
		/// The entry point is spelled Unitialize here and in the method name, and must match the
		/// export exactly.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "Unitialize", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void Unitialize();

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "Lock", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void Lock();

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "Unlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void Unlock();

		/// <summary>
		/// Window handles are declared Int64 rather than IntPtr, so the width is fixed at 64 bits
		/// whatever the process.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "SetRenderTargetWindow", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static bool SetRenderTargetWindow(System.Int64 WindowHandle);

		/// <summary>
		/// Viewport sizes come back as unsigned 32-bit values.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "GetViewportWidth", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static uint GetViewportWidth();

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "GetViewportHeight", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static uint GetViewportHeight();

		/// <summary>
		/// The depth test type is a signed 32-bit value, unlike the uint enum values passed to
		/// later bindings.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "SetDepthTestType", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void SetDepthTestType(System.Int32 Type);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "SetDepthRenderTarget", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void SetDepthRenderTarget();

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "SetDefaultRenderTarget", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void SetDefaultRenderTarget();

		/// <summary>
		/// Four single bytes, red, green, blue and alpha, passed in that order.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "Clear", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void Clear(System.Byte r, System.Byte g, System.Byte b, System.Byte a);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "Swap", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void Swap();

		/// <summary>
		/// Pixels is a raw address carried as Int64 rather than an array, so no data is copied or
		/// pinned by the marshaler; the returned Int64 is the texture handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "CreateTextureFromPixelData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static System.Int64 CreateTextureFromPixelData(System.UInt32 Width, System.UInt32 Height, System.Int64 Pixels);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "DeleteTexture", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void DeleteTexture(System.Int64 Handle);

		/// <summary>
		/// Seven arguments: the texture handle, a stage number and five filter and address settings
		/// as uint.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "BindTexture", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void BindTexture(System.Int64 Handle, System.UInt32 Stage, System.UInt32 TextureMinFilter, System.UInt32 TextureMagFilter, System.UInt32 TextureMipFilter, System.UInt32 TextureAddressU, System.UInt32 TextureAddressV);

		/// <summary>
		/// Returns an Int64 handle that the lock, push, bind and delete vertex buffer bindings take
		/// as their first argument.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "CreateVertexBuffer", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static System.Int64 CreateVertexBuffer(System.UInt32 Size);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "DeleteVertexBuffer", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void DeleteVertexBuffer(System.Int64 Handle);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "LockVertexBuffer", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void LockVertexBuffer(System.Int64 Handle, System.UInt32 NeedSize);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "UnlockVertexBuffer", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void UnlockVertexBuffer(System.Int64 Handle);

		/// <summary>
		/// Each call sends a single 32-bit float for the buffer named by Handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "VertexBuffer_PushFloat", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void VertexBuffer_PushFloat(System.Int64 Handle, System.Single Value);

		/// <summary>
		/// The uint counterpart of VertexBuffer_PushFloat, also 32 bits per call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "VertexBuffer_PushUint", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void VertexBuffer_PushUint(System.Int64 Handle, System.UInt32 Value);

		/// <summary>
		/// Slot, Offset and Stride are unsigned 32-bit values passed as given.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "BindVertexBuffer", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void BindVertexBuffer(System.Int64 Handle, System.UInt32 Slot, System.UInt32 Offset, System.UInt32 Stride);

		/// <summary>
		/// Index buffers have the same create, lock, push, unlock, bind and delete set of bindings
		/// as vertex buffers.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "CreateIndexBuffer", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static System.Int64 CreateIndexBuffer(System.UInt32 Size);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "DeleteIndexBuffer", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void DeleteIndexBuffer(System.Int64 Handle);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "LockIndexBuffer", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void LockIndexBuffer(System.Int64 Handle, System.UInt32 NeedSize);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "UnlockIndexBuffer", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void UnlockIndexBuffer(System.Int64 Handle);

		/// <summary>
		/// Index values are UInt16, so one pushed index ranges from 0 to 65535.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "IndexBuffer_PushUShort", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void IndexBuffer_PushUShort(System.Int64 Handle, System.UInt16 Value);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "BindIndexBuffer", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void BindIndexBuffer(System.Int64 Handle);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "SetDrawPrimitiveType", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void SetDrawPrimitiveType(System.UInt32 Type);

		/// <summary>
		/// float[] is blittable, so the marshaler pins the array and passes a pointer to its first
		/// element; values the native side writes into it are seen by the caller without a copy
		/// back. The length is not passed.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "GetViewMatrix", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void GetViewMatrix(float[] ViewMatrix);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "GetProjectionMatrix", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void GetProjectionMatrix(float[] ProjectionMatrix);

		/// <summary>
		/// The same pointer passing as GetViewMatrix, used here for input.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "SetViewMatrix", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void SetViewMatrix(float[] ViewMatrix);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "SetProjectionMatrix", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void SetProjectionMatrix(float[] ProjectionMatrix);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "Set2DViewMatrix", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void Set2DViewMatrix(System.Single x, System.Single y, System.Single z);

		/// <summary>
		/// The two Boolean flags are marshaled as 4-byte BOOL values, the default for bool
		/// parameters.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "Set2DProjectionMatrix", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void Set2DProjectionMatrix(System.Single x, System.Single y, System.Boolean IsCenterOrigin, System.Boolean IsMappingWindowSize);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "DrawBegin", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void DrawBegin();

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "DrawEnd", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void DrawEnd();

		/// <summary>
		/// Matrix is passed as a pointer with no length, together with a 32-bit primitive count.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "Draw", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void Draw(float[] Matrix, System.UInt32 PrimitiveCount);

		/// <summary>
		/// Takes the destination operation before the source operation.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "SetBlendOperation", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void SetBlendOperation(System.UInt32 DstOp, System.UInt32 SrcOp);

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "TextBegin", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void TextBegin();

		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "TextEnd", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void TextEnd();

		/// <summary>
		/// Text position takes signed 32-bit integers.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "TextSetPosition", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void TextSetPosition(System.Int32 x, System.Int32 y);

		/// <summary>
		/// Text colour components are 32-bit floats, not bytes as in Clear.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "TextSetColor", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void TextSetColor(float r, float g, float b);

		/// <summary>
		/// A char[] is marshaled here as an ANSI byte array copied in for the call, with no
		/// terminator added by the marshaler, which is why the wrapper appends one.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "TextPutString", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public extern static void TextPutString(System.Char[] text);

        /// <summary>
        /// FileName is passed like the text in TextPutString, followed by four 32-bit integers for
        /// format, position and atlas values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "Capture", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public extern static void Capture(System.Char[] FileName, int format, int x, int y, int atlas_x, int atlas_y);

        /// <summary>
        /// Takes the same char array and format as Capture, without position values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint = "CaptureFlush", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public extern static void CaptureFlush(System.Char[] FileName, int format);

		/// <summary>
		/// filename is a string, so the marshaler converts it to an ANSI, zero-terminated copy on
		/// its own.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint="AVICaptureStart", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public extern static void AVICaptureStart(string filename, int width, int height, int frameRate);
		
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint="AVICapture", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public extern static void AVICapture();
		
		[System.Runtime.InteropServices.DllImport(ModuleName, EntryPoint="AVICaptureEnd", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public extern static void AVICaptureEnd();
	} 
}
