using System;
using System.Xml.Serialization;

namespace Fenvarex.Util
{
    /// <summary>
    /// Colour with float channels 0..1. As a curve key it has 3 slots (r, g, b); the indexer also
    /// reaches alpha at 3.
    /// </summary>
    [Serializable]
    public class ColorRGBA : IFixedCollection<float>
    {
        public float r_;
        public float g_;
        public float b_;
        public float a_;

        public ColorRGBA() { }
        public ColorRGBA(float r, float g, float b, float a) { r_ = r; g_ = g; b_ = b; a_ = a; }
        public ColorRGBA(IFixedCollection<float> c)
        {
            r_ = c[0]; g_ = c[1]; b_ = c[2];
            a_ = c.Count > 3 || c is ColorRGBA ? c[3] : 1.0f;
        }

        public float this[int index]
        {
            get
            {
                switch (index) { case 0: return r_; case 1: return g_; case 2: return b_; case 3: return a_; }
                throw new IndexOutOfRangeException();
            }
            set
            {
                switch (index) { case 0: r_ = value; return; case 1: g_ = value; return; case 2: b_ = value; return; case 3: a_ = value; return; }
                throw new IndexOutOfRangeException();
            }
        }

        public int Count { get { return 3; } }

        [XmlIgnore] public float R { get { return r_; } set { r_ = value; } }
        [XmlIgnore] public float G { get { return g_; } set { g_ = value; } }
        [XmlIgnore] public float B { get { return b_; } set { b_ = value; } }
        [XmlIgnore] public float A { get { return a_; } set { a_ = value; } }

        /// <summary>
        /// 0xAARRGGBB, so the bytes in memory run B, G, R, A (as in Format32bppArgb); channels are
        /// clamped to 0..1.
        /// </summary>
        [XmlIgnore]
        public uint BGRA32
        {
            get { return (ToByte(a_) << 24) | (ToByte(r_) << 16) | (ToByte(g_) << 8) | ToByte(b_); }
        }

        private static uint ToByte(float v)
        {
            return (uint)(System.Math.Max(0.0f, System.Math.Min(1.0f, v)) * 255.0f + 0.5f);
        }

        public ColorRGBA clone() { return new ColorRGBA(r_, g_, b_, a_); }

        public ColorRGBA Set(ColorRGBA c) { r_ = c.r_; g_ = c.g_; b_ = c.b_; a_ = c.a_; return this; }
    }
}
