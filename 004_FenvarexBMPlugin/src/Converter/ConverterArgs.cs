using System;

namespace Fenvarex.BM.Plugin.Converter
{
    /// <summary>
    /// ConverterReportHandlerのイベント
    /// </summary>
    public class ConverterArgs : EventArgs
    {
        /// <summary>
        /// 入力ファイルのパス
        /// </summary>
        public string InPath;

        /// <summary>
        /// 出力ファイルのパス
        /// </summary>
        public string OutPath;

        /// <summary>
        /// コンバートオプション
        /// </summary>
        public string Option;

        /// <summary>
        /// テンポラリ用フォルダのパス
        /// </summary>
        public string TempFolderPath;

        /// <summary>
        /// コンバート結果(TRUEが成功）
        /// </summary>
        public bool Result;

        /// <summary>
        /// コンバートのエラー情報
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// 空のインスタンスを作る
        /// </summary>
        public ConverterArgs()
        {
            // A default instance reports success with no error text, so a converter only needs to
            // set these on failure.
            ErrorMessage = string.Empty;
            Result = true;
        }

        /// <summary>
        /// インスタンスを作る
        /// </summary>
        /// <param name="inPath">入力ファイルのパス</param>
        /// <param name="outPath">出力ファイルのパス</param>
        /// <param name="option">コンバ―トオプション</param>
        /// <param name="tempFolder">テンポラリ用フォルダのパス</param>
        public ConverterArgs(string inPath, string outPath, string option, string tempFolder)
            : this()
        {
            // Chains to the parameterless constructor first, so Result and ErrorMessage start at
            // their defaults before the paths are set.
            Set(inPath, outPath, option, tempFolder);
        }

        /// <summary>
        /// コンバート要求情報を設定して、コンバート要求を出す前に使われる
        /// </summary>
        /// <param name="inPath">入力ファイルのパス</param>
        /// <param name="outPath">出力ファイルのパス</param>
        /// <param name="option">コンバ―トオプション</param>
        /// <param name="tempFolder">テンポラリ用フォルダのパス</param>
        public void Set(string inPath, string outPath, string option, string tempFolder)
        {
            // Only overwrites the four request fields; Result and ErrorMessage keep whatever a
            // previous conversion left in them.
            InPath = inPath;
            OutPath = outPath;
            Option = option;
            TempFolderPath = tempFolder;
        }
    } // class ConverterArgs
}
