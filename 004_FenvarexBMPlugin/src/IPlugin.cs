using System;
using System.Drawing;

namespace Fenvarex.BM.Plugin
{
    #region プラグイン基本インタフェース

    /// <summary>
    /// プラグインインターフェイス
    /// </summary>
    public interface IPlugin : IDisposable
    {
        /// <summary>
        /// このプラグインを使うかどうか
        /// </summary>
        bool Enable { get; set; }

        /// <summary>
        /// このプラグインのID
        /// </summary>
        string ID { get; }

        /// <summary>
        /// このプラグインの表示名
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// バージョン
        /// </summary>
        string PluginVersion { get; }

        /// <summary>
        /// 説明文
        /// </summary>
        string Description { get; }

        /// <summary>
        /// アイコン
        /// </summary>
        Image Image { get; }

        /// <summary>
        /// 設定ダイアログを持っているか
        /// </summary>
        bool HasConfigDialog { get; }


        /// <summary>
        /// ダイアログ
        /// </summary>
        void ShowConfigDialog();


        /// <summary>
        /// 初期化。
        /// <para>この関数はアプリケーションの起動時に１回だけ呼ばれる。</para>
        /// <para> falseが返ってきたら，そのpluginは以降利用されない。</para>
        /// </summary>
        bool Initialize();
    } // interface IPlugin
    #endregion

} // namespace Fenvarex.BM.Plugin
