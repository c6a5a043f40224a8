namespace Fenvarex.BM.Texgen
{
    /// <summary>
    /// 画像サイズタイプ
    /// </summary>
    public enum ImageSizeType
    {
        /// <summary>
        /// Members are ordered smallest to largest; the leading underscore is needed because
        /// identifiers cannot start with a digit.
        /// </summary>
        _32x32,
        _64x64,
        _128x128,
        _256x256,
        _512x512
    }
    /// <summary>
    /// 出力画像フォーマットタイプ
    /// </summary>
    public enum ImageFormatType 
    { 
        PNG 
    }
}
