using System;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// An object the renderers draw, placed by its world matrix (16 floats, row by row, identity at first).
    /// </summary>
    public abstract class DrawObjectInterface : IDisposable
    {
        protected float[] Matrix = new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };

        public void SetMatrix(Matrix44 matrix)
        {
            Array.Copy(matrix.m_, Matrix, 16);
        }

        public abstract void Draw();

        public abstract void Dispose();
    }
}
