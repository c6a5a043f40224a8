/*
 * One textured vertex: position, 32-bit colour and u, v texture coordinates, 24 bytes, matching
 * DeviceObjectTextureQuad's stride.
 */
using System;


namespace Fenvarex.BM.Plugin.RenderDevice
{
    public struct TexQuadPoint
    {
        public const int Size = 24;
        public float x; public float y; public float z; public UInt32 color;
        public float u; public float v;
        public void Set(float x_, float y_, float z_, UInt32 c_, float u_, float v_) { x = x_; y = y_; z = z_; color = c_; u = u_; v = v_; }
    }
}
