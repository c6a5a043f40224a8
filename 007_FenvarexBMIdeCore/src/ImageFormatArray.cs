/*
 * Groups one image format's type, an extension string, a System.Drawing.Imaging ImageFormat and a
 * filter string into one value; the constructor copies its four arguments into the public fields
 * in that order.
 */
using System;
using System.Drawing.Imaging;

namespace Fenvarex.BM.IdeCore
{
    // <ImageFormatArray>
    public struct ImageFormatArray
    {
        public ImageFormatType Type;
        public string DotExt;
        public ImageFormat Format;
        public string Fillter;

        public ImageFormatArray(ImageFormatType type, string dotExt, ImageFormat format, string filter)
        {
            this.Type = type;
            this.DotExt = dotExt;
            this.Format = format;
            this.Fillter = filter;
        }
    };

    // </ImageFormatArray>
}
