using System;

namespace Fenvarex.Math
{
    /// <summary>
    /// 4x4 matrix for row vectors (v' = v x M), stored row by row; the translation is in row 3.
    /// A new matrix is the identity.
    /// </summary>
    [Serializable]
    public class Matrix44
    {
        public float[] m_ = new float[16];

        public Matrix44() { set_unit(); }

        public float this[int row, int col]
        {
            get { return m_[row * 4 + col]; }
            set { m_[row * 4 + col] = value; }
        }

        /// <summary>The 16 floats, row by row, as the render device takes them.</summary>
        public static implicit operator float[](Matrix44 m)
        {
            return (float[])m.m_.Clone();
        }

        public Matrix44 set_unit()
        {
            Array.Clear(m_, 0, 16);
            m_[0] = m_[5] = m_[10] = m_[15] = 1.0f;
            return this;
        }

        /// <summary>Overwrites the diagonal scale elements only.</summary>
        public Matrix44 set_scale(float x, float y, float z)
        {
            m_[0] = x; m_[5] = y; m_[10] = z;
            return this;
        }

        /// <summary>Overwrites the x and y translation only.</summary>
        public Matrix44 set_translate(float x, float y)
        {
            m_[12] = x; m_[13] = y;
            return this;
        }

        public Matrix44 set_translate(float x, float y, float z)
        {
            m_[12] = x; m_[13] = y; m_[14] = z;
            return this;
        }

        public Matrix44 set_translate(Vector3 v)
        {
            return set_translate(v.x_, v.y_, v.z_);
        }

        public Vector3 translate()
        {
            return new Vector3(m_[12], m_[13], m_[14]);
        }

        /// <summary>this = this x m.</summary>
        public Matrix44 mul(Matrix44 m)
        {
            float[] r = new float[16];
            for (int i = 0; i < 4; ++i)
                for (int j = 0; j < 4; ++j)
                    r[i * 4 + j] = m_[i * 4] * m.m_[j] + m_[i * 4 + 1] * m.m_[4 + j] + m_[i * 4 + 2] * m.m_[8 + j] + m_[i * 4 + 3] * m.m_[12 + j];
            m_ = r;
            return this;
        }

        /// <summary>this = this x Rz x Rx x Ry (radians): rotates about Z first, then X, then Y.</summary>
        public Matrix44 mul_rot_zxy(float x, float y, float z)
        {
            Matrix44 r = new Matrix44();
            r.rot_z = z; mul(r);
            r.rot_x = x; mul(r);
            r.rot_y = y; mul(r);
            return this;
        }

        /// <summary>Makes this a rotation about X by the angle in radians.</summary>
        public float rot_x
        {
            set
            {
                float c = (float)System.Math.Cos(value), s = (float)System.Math.Sin(value);
                set_unit();
                m_[5] = c; m_[6] = s; m_[9] = -s; m_[10] = c;
            }
        }

        /// <summary>Makes this a rotation about Y by the angle in radians.</summary>
        public float rot_y
        {
            set
            {
                float c = (float)System.Math.Cos(value), s = (float)System.Math.Sin(value);
                set_unit();
                m_[0] = c; m_[2] = -s; m_[8] = s; m_[10] = c;
            }
        }

        /// <summary>Makes this a rotation about Z by the angle in radians.</summary>
        public float rot_z
        {
            set
            {
                float c = (float)System.Math.Cos(value), s = (float)System.Math.Sin(value);
                set_unit();
                m_[0] = c; m_[1] = s; m_[4] = -s; m_[5] = c;
            }
        }

        /// <summary>A new matrix holding the inverse (cofactor expansion); a singular matrix gives the identity.</summary>
        public Matrix44 inverse()
        {
            float[] a = m_, inv = new float[16];
            inv[0] = a[5] * a[10] * a[15] - a[5] * a[11] * a[14] - a[9] * a[6] * a[15] + a[9] * a[7] * a[14] + a[13] * a[6] * a[11] - a[13] * a[7] * a[10];
            inv[4] = -a[4] * a[10] * a[15] + a[4] * a[11] * a[14] + a[8] * a[6] * a[15] - a[8] * a[7] * a[14] - a[12] * a[6] * a[11] + a[12] * a[7] * a[10];
            inv[8] = a[4] * a[9] * a[15] - a[4] * a[11] * a[13] - a[8] * a[5] * a[15] + a[8] * a[7] * a[13] + a[12] * a[5] * a[11] - a[12] * a[7] * a[9];
            inv[12] = -a[4] * a[9] * a[14] + a[4] * a[10] * a[13] + a[8] * a[5] * a[14] - a[8] * a[6] * a[13] - a[12] * a[5] * a[10] + a[12] * a[6] * a[9];
            inv[1] = -a[1] * a[10] * a[15] + a[1] * a[11] * a[14] + a[9] * a[2] * a[15] - a[9] * a[3] * a[14] - a[13] * a[2] * a[11] + a[13] * a[3] * a[10];
            inv[5] = a[0] * a[10] * a[15] - a[0] * a[11] * a[14] - a[8] * a[2] * a[15] + a[8] * a[3] * a[14] + a[12] * a[2] * a[11] - a[12] * a[3] * a[10];
            inv[9] = -a[0] * a[9] * a[15] + a[0] * a[11] * a[13] + a[8] * a[1] * a[15] - a[8] * a[3] * a[13] - a[12] * a[1] * a[11] + a[12] * a[3] * a[9];
            inv[13] = a[0] * a[9] * a[14] - a[0] * a[10] * a[13] - a[8] * a[1] * a[14] + a[8] * a[2] * a[13] + a[12] * a[1] * a[10] - a[12] * a[2] * a[9];
            inv[2] = a[1] * a[6] * a[15] - a[1] * a[7] * a[14] - a[5] * a[2] * a[15] + a[5] * a[3] * a[14] + a[13] * a[2] * a[7] - a[13] * a[3] * a[6];
            inv[6] = -a[0] * a[6] * a[15] + a[0] * a[7] * a[14] + a[4] * a[2] * a[15] - a[4] * a[3] * a[14] - a[12] * a[2] * a[7] + a[12] * a[3] * a[6];
            inv[10] = a[0] * a[5] * a[15] - a[0] * a[7] * a[13] - a[4] * a[1] * a[15] + a[4] * a[3] * a[13] + a[12] * a[1] * a[7] - a[12] * a[3] * a[5];
            inv[14] = -a[0] * a[5] * a[14] + a[0] * a[6] * a[13] + a[4] * a[1] * a[14] - a[4] * a[2] * a[13] - a[12] * a[1] * a[6] + a[12] * a[2] * a[5];
            inv[3] = -a[1] * a[6] * a[11] + a[1] * a[7] * a[10] + a[5] * a[2] * a[11] - a[5] * a[3] * a[10] - a[9] * a[2] * a[7] + a[9] * a[3] * a[6];
            inv[7] = a[0] * a[6] * a[11] - a[0] * a[7] * a[10] - a[4] * a[2] * a[11] + a[4] * a[3] * a[10] + a[8] * a[2] * a[7] - a[8] * a[3] * a[6];
            inv[11] = -a[0] * a[5] * a[11] + a[0] * a[7] * a[9] + a[4] * a[1] * a[11] - a[4] * a[3] * a[9] - a[8] * a[1] * a[7] + a[8] * a[3] * a[5];
            inv[15] = a[0] * a[5] * a[10] - a[0] * a[6] * a[9] - a[4] * a[1] * a[10] + a[4] * a[2] * a[9] + a[8] * a[1] * a[6] - a[8] * a[2] * a[5];

            Matrix44 result = new Matrix44();
            float det = a[0] * inv[0] + a[1] * inv[4] + a[2] * inv[8] + a[3] * inv[12];
            if (det == 0.0f) return result;
            for (int i = 0; i < 16; ++i) result.m_[i] = inv[i] / det;
            return result;
        }

        /// <summary>Right-handed orthographic projection of a w x h view.</summary>
        public Matrix44 orthographic_r(float w, float h, float zn, float zf)
        {
            set_unit();
            m_[0] = 2.0f / w;
            m_[5] = 2.0f / h;
            m_[10] = 1.0f / (zn - zf);
            m_[14] = zn / (zn - zf);
            return this;
        }

        /// <summary>Right-handed perspective projection; fovy in radians.</summary>
        public Matrix44 perspectivefov_r(float fovy, float aspect, float zn, float zf)
        {
            float ys = 1.0f / (float)System.Math.Tan(fovy / 2.0f);
            Array.Clear(m_, 0, 16);
            m_[0] = ys / aspect;
            m_[5] = ys;
            m_[10] = zf / (zn - zf);
            m_[11] = -1.0f;
            m_[14] = zn * zf / (zn - zf);
            return this;
        }

        /// <summary>Writes the 16 floats into dst (a new array when dst is null).</summary>
        public void Load(ref float[] dst)
        {
            if (dst == null) dst = new float[16];
            Array.Copy(m_, dst, 16);
        }

        public Matrix44 Set(float[] src)
        {
            Array.Copy(src, m_, 16);
            return this;
        }

        /// <summary>Copies this matrix into dst.</summary>
        public Matrix44 copy(Matrix44 dst)
        {
            Array.Copy(m_, dst.m_, 16);
            return dst;
        }
    }
}
