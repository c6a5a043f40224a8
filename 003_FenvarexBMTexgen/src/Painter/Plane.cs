/*
 * Fills the destination with one colour, white by default. Color is the only setting; setting it
 * calls SetDirty, and Execute passes its value straight to Engine.Painter.Plane with no percentage
 * conversion.
 */
using System;
using System.ComponentModel;
using Fenvarex.BM.Texgen.Engine;

namespace Fenvarex.BM.Texgen.Painter
{
    using Engine = Fenvarex.BM.Texgen.Engine;

    [Serializable]
    public class Plane : PainterBase
    {
        /////////////////////////////////////////////////
        // メンバ変数

        private ColorType Color_ = new ColorType(System.Drawing.Color.White);

        /////////////////////////////////////////////////
        // プロパティ

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get
            {
                return Resources.String.Plane;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string HeaderCaption
        {
            get
            {
                return "" + Name;
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("Color")]
        public ColorType Color
        {
            get
            {
                return this.Color_;
            }
            set
            {
                this.Color_ = value;
                SetDirty();
            }
        }
 
        /////////////////////////////////////////////////
        // メソッド

        public Plane()
        {
        }

        public override void Execute(Image dst)
        {
            // Only the target image and the colour are passed, so the output does not depend on
            // any size or position setting.
            Engine.Painter.Plane(dst.Instance, this.Color_.Value);
        }
    }
}
