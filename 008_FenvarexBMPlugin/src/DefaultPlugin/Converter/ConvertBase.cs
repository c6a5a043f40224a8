/*
 * Base for converter steps that run an external command-line tool. A subclass keeps the
 * ConverterArgs from the constructor in m_args and implements Execute, and it may call the
 * protected Execute overload to launch the tool with no window, wait for it and echo its standard
 * output to the console. That overload's result tells only whether launching threw, not what the
 * tool produced.
 */
using System;
using System.Diagnostics;
using Fenvarex.BM.Plugin.Converter;

namespace Fenvarex.BM.Plugin.DefaultPlugin.Converter
{
    //コンバーター変換処理用ベースクラス(プラグイン用抽象クラス)
    public abstract class ConvertBase : IDisposable
    {
        #region abstract

        /// <summary>
        /// 実行処理(純粋仮想)
        /// </summary>
        /// <returns></returns>
        public abstract bool Execute();

        #endregion abstract

        #region public

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertBase(ConverterArgs args)
        {
            // Stored as given for subclasses; no null check is made.
            m_args = args;
        }

        /// <summary>
        /// 明示的に破棄
        /// </summary>
        public virtual void Dispose()
        {
            
        }

        #endregion public

        #region protected

        /// <summary>
        /// 引数付き実行
        /// </summary>
        /// <param name="command">実行</param>
        /// <param name="arguments">引数出力フォルダを設定</param>
        /// <param name="workFolder">ワーキングフォルダ</param>
        /// <returns></returns>
        protected bool Execute(string command, string arguments, string workFolder)
        {
            // rc turns false only when an exception is caught; if Start returns false no exception
            // occurs and the method still returns true.
            bool rc = true;

            //プロセス定義
            using (Process process = new Process())
            {
                ProcessStartInfo psInfo = new ProcessStartInfo();
                // A relative command is resolved against the current directory of this process,
                // not against workFolder.
                psInfo.FileName = System.IO.Path.GetFullPath(command);
                psInfo.Arguments = arguments;
                psInfo.CreateNoWindow = true;
                psInfo.RedirectStandardError = false;
                // Only standard output is redirected, so it can be read back after the tool ends;
                // standard error is not captured here.
                psInfo.RedirectStandardOutput = true;
                psInfo.UseShellExecute = false;
                psInfo.WindowStyle = ProcessWindowStyle.Hidden;
                psInfo.WorkingDirectory = workFolder;

                process.StartInfo = psInfo;

                string execResult = string.Empty;

                //プロセス開始
                try
                {
                    if (process.Start())
                    {
                        //終了まで待機
                        process.WaitForExit(process.Id);
                        //出力取得
                        execResult = process.StandardOutput.ReadToEnd();
                    }
                }
                catch (Exception ex)
                {
                    // The failure text goes to standard output, not standard error.
                    Console.WriteLine("ERROR :" + ex.Message);
                    rc = false;
                }

                //出力があれば表示
                if (execResult.Length != 0)
                {
                    // Collapses doubled carriage returns, e.g. "a\r\r\nb" becomes "a\nb".
                    execResult = execResult.Replace("\r\r\n", "\n");

                    using (System.IO.StringReader reader = new System.IO.StringReader(execResult))
                    {
                        Console.WriteLine(reader.ReadToEnd());
                    }
                }

                //リソースの開放
                process.Refresh();
            }

            return rc;
        }
        #endregion protected

        #region protected attribute

        /// <summary>
        /// コンバート引数
        /// </summary>
        protected ConverterArgs m_args;
        #endregion protected attribute
    }
}
