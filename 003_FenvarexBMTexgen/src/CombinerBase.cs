/*
 * Base class for two-input nodes. It caches the last result in Image and re-runs the subclass's
 * three-image Execute only when the node is dirty or execution is forced. Otherwise it copies the
 * cached result into the caller's destination.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Fenvarex.BM.Texgen
{
    [Serializable]
    public abstract class CombinerBase : ElementBase
    {
        /// <summary>
        /// Being static, one brush is shared by the headers of every combiner.
        /// </summary>
        static private Brush header_brush_ = new SolidBrush(Color.FromArgb(255, 183, 71, 44));

        public CombinerBase()
        {
        }

        override public Brush HeaderBrush
        {
            get { return header_brush_; }
        }

        [Browsable(false)]
        override public int MaxInputCount
        {
            get { return 2; }
        }

        public abstract void Execute(Image dst, Image src0, Image src1);

        public override bool Execute(Image dst, Node[] in_list, bool is_force_execute)
        {
            bool is_execute = IsDirty;

            // 実行コスト削減のためis_force or is_execのときしか実行しない
            if (is_execute || is_force_execute)
            {
                // Both inputs must be connected. If either is null, nothing is combined, yet
                // whatever dst already holds is still cached below.
                if (in_list[0] != null && in_list[1] != null)
                {
                    Execute(dst, in_list[0].Image, in_list[1].Image);
                    dst.UpdateBitmap();
                }
                // Caches the new result so that a later clean pass can copy it back out without
                // recomputing.
                Image.Instance.Copy(dst.Instance);
                Image.UpdateBitmap();
            }
            else
            {
                dst.Instance.Copy(Image.Instance);
            }

            ResetDirty();

            // 戻り値 = 元から実行しているかどうか
            return is_execute ? true : is_force_execute;
        }
    }
}
