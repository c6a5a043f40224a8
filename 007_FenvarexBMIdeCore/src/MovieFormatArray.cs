/*
 * Pairs a Constant.MovieIndexType with an extension string and a filter string; the constructor
 * copies its three arguments into the public fields unchanged.
 */
using System;

namespace Fenvarex.BM.IdeCore
{
    // <MovieFormatArray>
    public struct MovieFormatArray
    {
        public Constant.MovieIndexType Type;
        public string DotExt;
        public string Fillter;

        public MovieFormatArray(Constant.MovieIndexType type, string dotExt, string filter)
        {
            this.Type = type;
            this.DotExt = dotExt;
            this.Fillter = filter;
        }
    };

    // </MovieFormatArray>
}
