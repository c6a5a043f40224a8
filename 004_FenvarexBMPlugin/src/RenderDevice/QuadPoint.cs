/*
 * One quad vertex: position and 32-bit colour, 16 bytes, the layout DeviceObjectQuad pushes.
 */
using System;


namespace Fenvarex.BM.Plugin.RenderDevice
{
    public struct QuadPoint
    {
        public const int Size = 16;
        public float x; public float y; public float z; public UInt32 color;
        public void Set(float x_, float y_, float z_, UInt32 c_) { x = x_; y = y_; z = z_; color = c_; }
    }
}
