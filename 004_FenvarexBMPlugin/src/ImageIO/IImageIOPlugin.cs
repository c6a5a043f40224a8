using System;
using System.Drawing;

namespace Fenvarex.BM.Plugin.ImageIO
{
    /// <summary>
    /// イメージIOプラグインインターフェイス
    /// <para>イメージを取り込む拡張モジュール</para>
    /// </summary>
    public interface IImageIOPlugin : IDisposable, IPlugin
    {
        /// <summary>
        /// ファイルの読み込み許可
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>読み込む対象ならTrue</returns>
        bool IsAccept(System.Uri filePath);


        /// <summary>
        /// ファイルの拡張子
        /// </summary>
        string FileExt { get; }


        /// <summary>
        /// ファイルの拡張子フィルター
        /// </summary>
        string FileExtFillter { get; }


        /// <summary>
        /// イメージエクスポートの対応状況
        /// </summary>
        bool EnableExporter { get; }


        /// <summary>
        /// イメージインポートの対応状況
        /// </summary>
        bool EnableImporter { get; }


        /// <summary>
        /// ファイルをエクスポートする
        /// </summary>
        /// <param name="outFilePath">出力ファイルパス</param>
        /// <param name="image">画像</param>
        /// <returns>成功したらTrue</returns>
        bool ImageExporter(System.Uri outFilePath, System.Drawing.Image image);


        /// <summary>
        /// imageファイルからバイトバッファを取得する
        /// </summary>
        /// <param name="inFilePath">imageファイル</param>
        /// <returns>プレビュー用のImageクラス</returns>
        System.Drawing.Image ImageImporter(System.Uri inFilePath);
    } // interface IImageIOPlugin
}
