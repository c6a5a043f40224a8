/*
 * Runs bmconv.exe on an input file and turns each line the tool prints to standard output into one
 * list entry. CreateModelTextureList does the work: it checks that the tool and input exist,
 * launches the tool with the option text and a quoted --input path, waits, reads all output and
 * splits it into lines. Missing files and errors while launching or reading give an empty or
 * partial list, with a message written to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace Fenvarex.BM.Plugin.DefaultPlugin.Converter
{
    //Ｍ３Ｒを読み込むクラス
    public class ModelTextureListGetter : ConvertBase
    {
        /// <summary>
        /// The same relative path as the .bmb converter, resolved against the process's current
        /// directory.
        /// </summary>
        const string m3rconv = "./bmconv.exe";

        #region public

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ModelTextureListGetter(Fenvarex.BM.Plugin.Converter.ConverterArgs args)
            : base(args)
        {
            // InPath must be non-null, since the constructor calls Replace on it.
            m_inFile = args.InPath;
            m_option = args.Option;

            //保存先ファイル名が決められていなかったら拡張子をm3rに置き換える
            m_outFile = !string.IsNullOrEmpty(m_outFile) ? m_outFile : m_inFile.Replace(".dae", ".m3r");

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
            return false;
        }

        /// <summary>
        /// Returns a new list on each call; an empty list means the tool or input was missing, the
        /// launch failed, or the tool printed nothing.
        /// </summary>
        public List<string> CreateModelTextureList()
        {
            List<string> modelTexList = new List<string>();

            string message;

            //バイナリコンバーターをexeの相対パスから取得(変更禁止)
            if (!File.Exists(m3rconv))
            {
                message = string.Format(Resources.GlobalStrings.MSG_NotFoundFile, m3rconv);
                Console.Error.WriteLine(message);
                // Returns the empty list after reporting to standard error, without launching
                // anything.
                return modelTexList;
            }

            //変換元ファイルがなかったら返す
            if (!File.Exists(m_inFile))
            {
                message = string.Format(Resources.GlobalStrings.MSG_NotFoundFile, m_inFile);
                Console.Error.WriteLine(message);
                return modelTexList;
            }
            
            //実行オプションと入力パス
            string arbument = m_option + " --input=\"" + m_inFile + "\"";

            //プロセス定義
            using (Process process = new Process())
            {
                ProcessStartInfo psInfo = new ProcessStartInfo();
                // Full path computed from the current directory, so it matches the File.Exists
                // check above.
                psInfo.FileName = Path.GetFullPath(m3rconv);
                psInfo.Arguments = arbument;
                psInfo.CreateNoWindow = true;
                psInfo.RedirectStandardError = false;
                psInfo.RedirectStandardOutput = true;
                psInfo.UseShellExecute = false;
                psInfo.WindowStyle = ProcessWindowStyle.Minimized;
                psInfo.WorkingDirectory = Path.GetDirectoryName(m_inFile);

                process.StartInfo = psInfo; 
                
                string execResult = string.Empty;

                //プロセス開始
                try
                {
                    // Unlike ConvertBase, the bool from Start is ignored; any exception from
                    // starting, waiting or reading lands in the catch below and leaves execResult
                    // empty.
                    process.Start();

                    //終了まで待機
                    process.WaitForExit(process.Id);
                    //出力取得
                    execResult = process.StandardOutput.ReadToEnd();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("ERROR :" + ex.Message);
                }

                //出力があれば一行ずつ取得
                if (execResult.Length != 0)
                {
                    // Without this, ReadLine would split "a\r\r\nb" at the first \r and then read
                    // an empty line, giving "a", "", "b"; after the replace it gives "a" and "b".
                    execResult = execResult.Replace("\r\r\n", "\n");
                    if (!string.IsNullOrEmpty(execResult)) {
                        try 
                        {
                            using (StringReader reader = new StringReader(execResult))
                            {
                                // Peek returns -1 at the end, so output "x\ny\n" yields exactly
                                // two entries; blank lines in the middle are kept as empty
                                // strings.
                                while (reader.Peek() > -1)
                                {
                                    string str = reader.ReadLine();
                                    // Lines are added unchanged, without trimming or removing
                                    // duplicates.
                                    modelTexList.Add(str);
                                }
                            }
                        }
                        catch (Exception) {
                        }
                    }
                }

                //リソースの開放
                process.Refresh();
            }
            
            return modelTexList;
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

        private string m_option;

        /// <summary>
        /// 出力先フォルダパス
        /// </summary>
        private string m_outFolder;

        #endregion private attribute
    }
}
