using System;
using System.Windows.Forms;

namespace Fenvarex.BM.Plugin.GUIControl
{
    #region プラグイン基本インタフェース
    /// <summary>
    /// 追加GUIプラグインインターフェイス
    /// <para>追加GUIを行うためのプラグイン</para>
    /// </summary>
    public interface IGUIControlPlugin : IPlugin, IDisposable
    {
        /// <summary>
        /// 取込むデータ情報
        /// <para>外部パラメータ設定時に呼ばれる</para>
        /// </summary>
        IGUIControlPluginParameter PluginParameter { set;}

        /// <summary>
        /// GUIコントロールを取得
        /// </summary>
        UserControl Control { get; }

        /// <summary>
        /// 表示処理
        /// </summary>
        void OnShow();

        /// <summary>
        /// パラメータ変更
        /// </summary>
        void OnParameterChange();
    }
    #endregion


    /// <summary>
    /// プラグインパラメータ
    /// <para>UI側からプラグインに渡されるパラメータ</para>
    /// </summary>
    public interface IGUIControlPluginParameter
    {
        /// <summary>
        /// プロジェクト名<para>BMSLNファイル検索時に使用</para>
        /// </summary>
        string BmslnFileName { get; }


        /// <summary>
        /// データベースフォルダ<para>テクスチャやメッシュ等のファイル検索時に使用</para>
        /// </summary>
        string DatabaseFolder { get; }


        /// <summary>
        /// exeパス<para>exe直下のファイル検索時に使用</para>
        /// </summary>
        string ExecutablePath { get; }
    }
}
