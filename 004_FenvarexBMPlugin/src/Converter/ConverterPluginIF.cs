using System;
using System.Collections.Generic;

namespace Fenvarex.BM.Plugin.Converter
{
    /// <summary>
    /// 変換時に途中経過を報告するハンドラー
    /// </summary>
    public delegate void ConverterReportHandler(object sender, ConverterArgs args,float progressRate);

    /// <summary>
    /// コンバータプラグインインターフェイス
    /// </summary>
    public interface IConverterPlugin : IPlugin, IDisposable
    {
        /// <summary>
        /// 同時コンバートを許可するかどうか
        /// </summary>
        bool EnableMultiThread { get; }

        /// <summary>
        /// BMB形式のファイルに変換する
        /// <para>同時コンバートを許可する場合は変換中に直列化される場合がある</para>
        /// </summary>
        /// <param name="args">変換時に使うパラメータ</param>
        bool ConvertToBMB(ConverterArgs args);

        /// <summary>
        /// M3R形式のファイルに変換する
        /// <para>同時コンバートを許可する場合は変換中に直列化される場合がある</para>
        /// </summary>
        /// <param name="args">変換時に使うパラメータ</param>
        bool ConvertToM3R(ConverterArgs args);

        /// <summary>
        /// コンバート後のM3Rファイルからテクスチャ一覧を取得する
        /// </summary>
        /// <param name="args">変換時に使ったパラメータ</param>
        /// <returns>テクスチャ情報のリスト</returns>
        List<string> GetModelTextureListFromM3R(ConverterArgs args);
    } // interface IConverterPlugin
} // namespace Fenvarex.BM.Plugin.Converter
