/*
 * Fixed-size float values that all expose their components through the same
 * IFixedCollection<float> indexer, with Count giving how many slots a caller may walk from 0.
 * Vector1 and Vector2 only hold and index components. Vector3 adds arithmetic that mostly changes
 * the vector in place and returns it, so calls chain. Its mul33 reads a Matrix44 through that
 * class's row and column indexer.
 */
using System;
using System.Xml.Serialization;

namespace Fenvarex.Math
{
    /// <summary>
    /// One-component value, the key type of single-float curves.
    /// </summary>
    [Serializable]
    public class Vector1 : IFixedCollection<float>
    {
        public float x_;

        public Vector1() { }
        public Vector1(float x) { x_ = x; }

        public float this[int index]
        {
            // Any index other than 0 throws, so loops from 0 to Count - 1 never reach the throw.
            get { if (index != 0) throw new IndexOutOfRangeException(); return x_; }
            set { if (index != 0) throw new IndexOutOfRangeException(); x_ = value; }
        }

        public int Count { get { return 1; } }
    }

    /// <summary>
    /// Two-component value, the key type of 2D curves.
    /// </summary>
    [Serializable]
    public class Vector2 : IFixedCollection<float>
    {
        public float x_;
        public float y_;

        public Vector2() { }

        public float this[int index]
        {
            get
            {
                // A valid index returns from inside the switch; any other value falls through to
                // the throw.
                switch (index) { case 0: return x_; case 1: return y_; }
                throw new IndexOutOfRangeException();
            }
            set
            {
                switch (index) { case 0: x_ = value; return; case 1: y_ = value; return; }
                throw new IndexOutOfRangeException();
            }
        }

        public int Count { get { return 2; } }
    }

    /// <summary>
    /// Three-component vector. The methods change this vector and return it, so calls chain.
    /// </summary>
    [Serializable]
    public class Vector3 : IFixedCollection<float>
    {
        public float x_;
        public float y_;
        public float z_;

        public Vector3() { }
        public Vector3(float x, float y, float z) { x_ = x; y_ = y; z_ = z; }

        public float this[int index]
        {
            get
            {
                switch (index) { case 0: return x_; case 1: return y_; case 2: return z_; }
                throw new IndexOutOfRangeException();
            }
            set
            {
                switch (index) { case 0: x_ = value; return; case 1: y_ = value; return; case 2: z_ = value; return; }
                throw new IndexOutOfRangeException();
            }
        }

        public int Count { get { return 3; } }

        /// <summary>
        /// These properties are XmlIgnore, so XML serialisation writes each component once, through
        /// its public field.
        /// </summary>
        [XmlIgnore] public float X { get { return x_; } set { x_ = value; } }
        [XmlIgnore] public float Y { get { return y_; } set { y_ = value; } }
        [XmlIgnore] public float Z { get { return z_; } set { z_ = value; } }

        public Vector3 Set(Vector3 v) { x_ = v.x_; y_ = v.y_; z_ = v.z_; return this; }

        public Vector3 clone() { return new Vector3(x_, y_, z_); }

        /// <summary>Copies this vector into dst.</summary>
        public Vector3 copy(Vector3 dst) { dst.Set(this); return dst; }

        public Vector3 add(Vector3 v) { x_ += v.x_; y_ += v.y_; z_ += v.z_; return this; }

        /// <summary>
        /// a or b may be this vector itself, because each component reads only its own pair before
        /// it is written.
        /// </summary>
        public Vector3 add(Vector3 a, Vector3 b) { x_ = a.x_ + b.x_; y_ = a.y_ + b.y_; z_ = a.z_ + b.z_; return this; }

        public Vector3 sub(Vector3 a, Vector3 b) { x_ = a.x_ - b.x_; y_ = a.y_ - b.y_; z_ = a.z_ - b.z_; return this; }

        public Vector3 mul(float s) { x_ *= s; y_ *= s; z_ *= s; return this; }

        /// <summary>Row vector times the upper 3x3 of m (rotation and scale, no translation).</summary>
        public Vector3 mul33(Matrix44 m)
        {
            // Works on a row vector, so each result is a column of m; row 3 (translation) is never
            // read. With m set by rot_z to angle a, x becomes x cos a - y sin a.
            float x = x_ * m[0, 0] + y_ * m[1, 0] + z_ * m[2, 0];
            float y = x_ * m[0, 1] + y_ * m[1, 1] + z_ * m[2, 1];
            float z = x_ * m[0, 2] + y_ * m[1, 2] + z_ * m[2, 2];
            // All three results are computed before any field is written; writing x_ early would
            // give y and z a changed input.
            x_ = x; y_ = y; z_ = z;
            return this;
        }

        /// <summary>A new vector holding these degrees in radians.</summary>
        public Vector3 to_radian()
        {
            // k is pi / 180, so 90 degrees becomes about 1.5708. Unlike the other methods, this
            // vector is left unchanged.
            float k = (float)(System.Math.PI / 180.0);
            return new Vector3(x_ * k, y_ * k, z_ * k);
        }

        /// <summary>Scales to length 1; a zero vector stays as it is.</summary>
        public Vector3 normalize()
        {
            float len = (float)System.Math.Sqrt(x_ * x_ + y_ * y_ + z_ * z_);
            // A zero length skips the division, so (0, 0, 0) stays as it is instead of turning
            // into NaN.
            if (len > 0.0f) mul(1.0f / len);
            return this;
        }
    }
}
