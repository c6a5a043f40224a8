/*
 * Provides the shared run sequence for export builders that step the scene view through frames and
 * write files. Execute stops playback, turns off the view's fit, grid and profiler toggles,
 * disables the main form and shows a wait cursor. It then calls the subclass's Begin, DoExecute
 * and End in that order. The finally block restores the three toggles, the title, the form's
 * enabled state and the cursor even when a step throws. Helpers let subclasses run an external
 * console program and delete temporary files by wildcard.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Builderの基本クラス
    /// IMovieBuilder,IPictureBuilders等を実装する際にこのクラスを継承して実装する。
    /// </summary>
    public abstract class BaseBuilder : IMovieBuilder
    {
        protected SceneView view;
        /// <summary>
        /// Set by WaitCursor and read by RestoreCursor, so it only holds a meaningful value after
        /// WaitCursor has run.
        /// </summary>
        private Cursor cursor;

        public BaseBuilder(SceneView view)
        {
            this.view = view;
        }

        #region IMovieBuilder メンバ
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// 実行。実行前と実行後の設定はこのメソッド内で実行する。
        /// 具体的な処理は継承先で実装
        /// </summary>
        /// <returns></returns>
        public bool Execute()
        {
            // Holds DoExecute's value; if a step throws, the exception leaves after the finally
            // block and nothing is returned.
            bool result = true;

            //再生中の場合は止めます。
            PlayManager.Instance.IsPlaying = false;

            //ビューの設定が変更されてしまうので
            //こちらで保持しておく
            bool isFit = view.CheckFitButton;
            bool isGrid = view.CheckGridButton;
            bool isProf = view.CheckProfilerButton;
            view.CheckFitButton = false;
            view.CheckGridButton = false;
            view.CheckProfilerButton = false;

            // Disabling the form blocks user input while subclasses pump messages with
            // Application.DoEvents inside their frame loops.
            ApplicationManager.Instance.MainForm.Enabled = false;
            Application.DoEvents();

            //実行
            WaitCursor();
            try
            {
                // If Begin or DoExecute throws, End is skipped.
                Begin();
                result = DoExecute();
                End();
            }
            finally
            {
                //設定を復元
                view.CheckFitButton = isFit;
                view.CheckGridButton = isGrid;
                view.CheckProfilerButton = isProf;

                // UpdateTitle replaces the per-frame progress text that subclasses write into the
                // main form's title.
                ApplicationManager.Instance.MainForm.UpdateTitle();
                ApplicationManager.Instance.MainForm.Enabled = true;
                RestoreCursor();
            }

            return result;
        }
        #endregion

        #region IMovieBuilder メンバ
        public abstract void Begin();
        public abstract bool DoExecute();
        public abstract void End();
        #endregion

        #region カーソル
        protected void WaitCursor()
        {
            cursor = ApplicationManager.Instance.MainForm.Cursor;
            ApplicationManager.Instance.MainForm.Cursor = Cursors.WaitCursor;
        }

        protected void RestoreCursor()
        {
            ApplicationManager.Instance.MainForm.Cursor = cursor;
        }
        #endregion

        #region protected メソッド
        protected string DoubleQuotation(string name)
        {
            return "\"" + name + "\"";
        }

        protected string Execute(string command, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo();

            info.FileName = command;
            info.Arguments = arguments;
            info.CreateNoWindow = true; //コンソールウィンドウを表示しない
            info.UseShellExecute = false;   //シェル機能を使用しない
            info.RedirectStandardOutput = true; //コンソールアウトプットをリダイレクトするかどうか

            Process process = Process.Start(info);

            // Standard output is read to the end before WaitForExit, so a child that fills the
            // redirected pipe is not left blocked while this thread waits for it to exit.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            return output;
        }

        //ワイルドカードに一致するファイルを削除する
        protected void DeleteFiles(string pattern)
        {
            // Example: C:\tmp\foo*.png searches C:\tmp for foo*.png, while a bare foo*.png has no
            // directory part and searches the current directory.
            string dir = Path.GetDirectoryName(pattern);
            if (string.IsNullOrEmpty(dir))
            {
                dir = ".";
            }
            if (!Directory.Exists(dir))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(dir, Path.GetFileName(pattern)))
            {
                // A locked or access-denied file is skipped so the remaining matches are still
                // deleted.
                try
                {
                    File.Delete(file);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
        #endregion
    }
}
