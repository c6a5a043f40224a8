/*
 * Exposes a camera animation importer to the plugin host by passing every call straight to
 * ToolRuntimeDLL, so the loaded file, the camera list and the active camera are held behind those
 * calls, not in this class, which has no fields. Import hands a file to the runtime, IsLoaded
 * reports whether one is loaded, GetCount and GetName list cameras by index, SetActive picks one
 * by name, and Update returns the CameraParam for a given frame.
 */
using System.Drawing;
using Fenvarex.BM.Plugin.Animation;

namespace Fenvarex.BM.Plugin.DefaultPlugin.Animation
{

    /// カメラアニメーション処理用プラグイン
    public class CameraAnimationPlugin : BasePlugin, ICameraAnimationPlugin
    {
        #region IPlugin メンバ

        public override string ID
        {
            get { return "CameraAnimationPlugin"; }
        }

        public override string DisplayName
        {
            get { return "Camera Animation Plugin"; }
        }

        public override string Description
        {
            get { return "Import for CameraAnimation File"; }
        }

        public override bool HasConfigDialog
        {
            get { return false; }
        }

        public override void ShowConfigDialog()
        {
            // 特に無し
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override bool Initialize()
        {
            base.Initialize();
            return true;
        }

        /// <summary>
        /// The native camera release runs on every Dispose call, while the base Dispose, which sets
        /// HasFinished, runs only on the first, so repeated disposal still reaches ToolRuntimeDLL
        /// each time.
        /// </summary>
        public override void Dispose()
        {
            ToolRuntimeDLL.CS_Camera_Release();
            if (!this.HasFinished) 
            {
                base.Dispose();
            }
        }

        #endregion

        #region ICameraAnimationPlugin メンバ

        /// ファイル拡張子
        public string FileExt
        {
            get 
            {
                return ".fbx;*.dae";
            }
        }

        /// ファイル拡張子のフィルター
        public string FileExtFillter
        {
            // Pairs of display text and pattern separated by '|', giving two choices, FBX and DAE;
            // the DAE label warns that Collada is not recommended.
            get 
            {
                return "*.fbx|*.fbx|*.dae（Colladaは非推奨です）|*.dae";
            }
        }

        /// ファイルの読み込み
        public Image Import(System.Uri inFilePath)
        {
            // The Uri is passed in its ToString form rather than as a local file path.
            ToolRuntimeDLL.CS_Camera_Load(inFilePath.ToString());

            return null;
        }

        /// アニメーションの更新
        public Fenvarex.BM.Plugin.Animation.CameraParam Update(float frame)
        {
            return ToolRuntimeDLL.CS_Camera_Update(frame);
        }

        /// ファイルの読み込み済み
        public bool IsLoaded()
        {
            return ToolRuntimeDLL.CS_Camera_IsLoaded();
        }

        /// カメラ数取得
        public int GetCount()
        {
            return ToolRuntimeDLL.CS_Camera_GetCount();
        }

        /// カメラ名取得
        public string GetName(int index)
        {
            return ToolRuntimeDLL.CS_Camera_GetName(index);
        }

        /// カメラの設定
        public void SetActive(string name)
        {
            ToolRuntimeDLL.CS_Camera_SetActive(name);
        }

        #endregion
    }
}
