/*
 * Lists the three direction choices, with XY combining X and Y.
 */
using System.Xml.Serialization;

namespace Fenvarex.BM.Texgen.Filter
{
    /// <summary>
    /// ぼかしフィルタ方向タイプ
    /// </summary>
    public enum DirType
    {
        X,
        Y,
        XY
    }
}
