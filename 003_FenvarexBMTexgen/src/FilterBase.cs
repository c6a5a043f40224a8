/*
 * Base class for one-input nodes that mirrors CombinerBase. It runs the subclass Execute only when
 * the node is dirty or forced, caches the result in Image, and otherwise hands back the cached
 * image.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Fenvarex.BM.Texgen
{
    [Serializable]
    public abstract class FilterBase : ElementBase
    {
        /// <summary>
        /// Being static, one brush is shared by the headers of every filter.
        /// </summary>
        static private Brush header_brush_ = new SolidBrush(Color.FromArgb(255, 72, 158, 53));

        public FilterBase()
        {
        }

        override public Brush HeaderBrush
        {
            get { return header_brush_; }
        }

        [Browsable(false)]
        override public int MaxInputCount
        {
            get { return 1; }
        }

        public abstract void Execute(Image dst, Image src);

        public override bool Execute(Image dst, Node[] in_list, bool is_force_execute)
        {
            bool is_execute = IsDirty;

            // 実行コスト削減のためis_force or is_execのときしか実行しない
            if (is_execute || is_force_execute)
            {
                // With no input connected, the filter is skipped and dst's existing contents are
                // cached. Unlike CombinerBase, this path does not refresh dst's bitmap.
                if (in_list[0] != null)
                {
                    Execute(dst, in_list[0].Image);
                }
                Image.Instance.Copy(dst.Instance);
                Image.UpdateBitmap();
            }
            else
            {
                // When the node is clean and not forced, the cached result stands in for a
                // recompute.
                dst.Instance.Copy(Image.Instance);
            }

            ResetDirty();

            // 戻り値 = 元から実行しているかどうか
            return is_execute ? true : is_force_execute;
        }
    }
}
