/*
 * Converts a .bmsln file to .bmb by running bmconv.exe through ConvertBase, after checking that
 * the tool and the input exist and creating the output folder if needed.
 */
using System;
using System.IO;

namespace Fenvarex.BM.Plugin.DefaultPlugin.Converter
{
    //bmslnから変換するクラス
    public class ConvertBmslnToBMB : ConvertBase
    {
        #region public

        /// <summary>
        /// A relative path, so File.Exists and the launch both resolve it against the current
        /// directory of the process.
        /// </summary>
        const string convExe = "./bmconv.exe";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertBmslnToBMB(Fenvarex.BM.Plugin.Converter.ConverterArgs args)
            : base(args)
        {
            // With an empty OutPath the output sits beside the input, e.g. C:\work\stage.bmsln
            // gives C:\work\stage.bmb; Replace swaps every occurrence of ".bmsln" in the path, and
            // a null InPath makes it throw.
            m_inFile = args.InPath;
            m_outFile = args.OutPath;
            m_option = args.Option;

            //保存先ファイル名が決められていなかったら拡張子をbmbに置き換える
            m_outFile = !string.IsNullOrEmpty(m_outFile) ? m_outFile : m_inFile.Replace(".bmsln", ".bmb");
            
            //出力を指定されていなくても同一フォルダに作成される
            m_outFolder = Path.GetDirectoryName(m_outFile);
        }

        /// <summary>
        /// 明示的に破棄
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// 実行処理
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            // The command line is the option text, then quoted --input and --output paths, e.g.
            // Option "X" gives X --input="C:\work\stage.bmsln" --output="C:\work\stage.bmb"; the
            // tool runs with the input's folder as working directory.
            string message;

            //バイナリコンバーターをexeの相対パスから取得(変更禁止)
            if (!File.Exists(convExe))
            {
                message = string.Format(Resources.GlobalStrings.MSG_NotFoundFile, convExe);
                Console.Error.WriteLine(message);
                return false;
            }

            //変換元ファイルがなかったら返す
            if (!File.Exists(m_inFile))
            {
                message = string.Format(Resources.GlobalStrings.MSG_NotFoundFile, m_inFile);
                Console.Error.WriteLine(message);
                return false;
            }

            //保存先フォルダが存在しなかったら先に作っておく
            if (!string.IsNullOrEmpty(m_outFolder) && !Directory.Exists(m_outFolder))
            {
                // Done before launch so the tool has a folder to write into; skipped when the
                // output path has no directory part.
                Directory.CreateDirectory(m_outFolder);
            }

            //実行オプションと入出力パス
            string arbument = m_option + " --input=\"" + m_inFile + "\" --output=\"" + m_outFile + "\"";

            //実行
            // True means the converter was launched, not that it wrote the output file.
            return Execute(convExe, arbument, Path.GetDirectoryName(m_inFile));
        }

        #endregion public

        #region private attribute

        /// <summary>
        /// 入力元ファイルパス
        /// </summary>
        private string m_inFile;

        /// <summary>
        /// 出力先ファイルパス
        /// </summary>
        private string m_outFile;

        /// <summary>
        /// Placed first on the command line as is; a null option adds nothing before the leading
        /// space.
        /// </summary>
        private string m_option;

        /// <summary>
        /// 出力先フォルダパス
        /// </summary>
        private string m_outFolder;

        #endregion private attribute
    }
}
